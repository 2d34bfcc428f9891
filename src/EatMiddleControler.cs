/*
 * Plays the ending after the middle fish is eaten. One tap leads from an opening line to an image
 * with audio and then a second text. That text is tapped three times before the scene returns to
 * StartMiddle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EatMiddleControler : MonoBehaviour
{
    public GameObject startbutton;
    public Text starttext;

    public GameObject canvas;

    public GameObject image;
    public GameObject button2;
    public Text text2;
     
    /// <summary>
    /// Taps on the second button; Textshow2 reads this count to choose its text.
    /// </summary>
    int eat = 0;
    public AudioSource ads;

    void Start()
    {
        startbutton.SendMessage("Show");
        starttext.SendMessage("Show");
    }

    void Update()
    {

    }

    public void TextMove()//第一处点击
    {
        starttext.SendMessage("Hide");
        startbutton.SendMessage("Hide");
        Invoke("Textshow", 1.25f);
        Invoke("texthide", 3f);
        Invoke("canvasshow", 4.5f);
        Invoke("eattextshow", 6f);
    }

    void Textshow()
    {
        starttext.text = "你把鱼悠悠扔进了蒸锅里，蒸锅恰好放的满满当当\n"+"不一会就蒸好了。";
        starttext.SendMessage("Show");
    }

    void texthide()//帮助场景转换
    {
        starttext.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    void canvasshow()
    {
        canvas.SendMessage("Show");
        // Calling Play only when nothing is playing keeps the second canvasshow call from
        // restarting the clip.
        if (!ads.isPlaying)
        {
            ads.Play();
        }
    }

    void eattextshow()
    {
        image.SendMessage("Show");
        text2.SendMessage("Show");
        button2.SendMessage("Show");
    }

    public void TextMove2()
    {
        eat++;
        text2.SendMessage("Hide");
        button2.SendMessage("Hide");

        // Redirects texthide to the second text and canvasshow to RawImage (3), the objects it
        // acts on when this stage closes.
        starttext = text2;
        canvas = GameObject.Find("RawImage (3)");
        Invoke("Textshow2", 1.25f);
        // Taps 1 and 2 bring the button back. On tap 3 the last text shows without it, and the
        // scene hides it at 3 s, shows the new image at 4.5 s, and loads StartMiddle at 6 s.
        if (eat >= 3)
        {
            Invoke("texthide", 3f);
            Invoke("canvasshow", 4.5f);
            Invoke("BackStart", 6f);
        }
    }

    void Textshow2()
    {
        switch (eat)
        {
            case 1:
                text2.text = "香味扑鼻中，葱花充斥在鱼身周围。\n"+"辅以姜和辣椒，色彩鲜艳。让人食指大动。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 2:
                text2.text = "恰到好处的调味汁，鲜嫩洁白的鱼肉\n"+"和蔓延在厨房里的香味，简直让人沉醉。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 3:
                text2.text = "你吃完了清蒸鱼之后，打了个饱嗝。\n"+"清洗了碗筷和空鱼缸之后，就回到了房间。";
                text2.SendMessage("Show");
                break;
        }
    }

    void BackStart()
    {
        SceneManager.LoadScene("StartMiddle");
    }

}
