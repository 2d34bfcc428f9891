/*
 * Plays the ending after the big fish is eaten, in two stages of tap-through text. The first
 * button is tapped twice; the second tap hides the text, shows a canvas image with audio, and then
 * opens the second stage. The second stage swaps starttext and canvas for new objects so the same
 * helper methods can close it. After five taps it loads the StartBig scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EatBigFish : MonoBehaviour
{
    public GameObject startbutton;
    public Text starttext;

    public GameObject canvas;

    public GameObject image;
    public GameObject button2;
    public Text text2;

    /// <summary>
    /// Taps in the second stage; Textshow2 picks its text from this count.
    /// </summary>
    int eat = 0;
    int entrance = 0;

    public AudioSource ads;

    void Start()
    {
        startbutton.SendMessage("Show");
        starttext.SendMessage("Show");
    }

    void Update()
    {

    }

    /// <summary>
    /// On the second tap the start button stays hidden, because Textshow case 2 does not show it,
    /// and the scene moves on. The text and panel hide at 3 s, the canvas and audio start at 4.5,
    /// and the second-stage text appears at 6.
    /// </summary>
    public void TextMove()//第一处点击反应
    {
        entrance++;
        starttext.SendMessage("Hide");
        startbutton.SendMessage("Hide");
        Invoke("Textshow", 1.25f);

        if (entrance >= 2)
        {
            Invoke("texthide", 3f);
            Invoke("canvasshow", 4.5f);
            Invoke("eattextshow", 6f);
        }
    }

    void Textshow()//文本处理
    {
        switch (entrance)
        {
            case 1:
                starttext.text = "个头太大，连蒸锅都装不下了呢。\n不过还好，可以煮美味的鱼汤喝。";
                starttext.SendMessage("Show");
                startbutton.SendMessage("Show");
                break;
            case 2:
                starttext.text = "把鱼悠悠煲了鱼汤。\n很快，一锅很大的鱼汤放在你面前。";
                starttext.SendMessage("Show");
                break;
        }
    }

    void texthide()//帮助场景转换
    {
        starttext.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    void canvasshow()//场景切换图片显示
    {
        // The isPlaying check keeps the second call, at the end of the second stage, from
        // restarting a clip that is already playing.
        if (!ads.isPlaying)
        {
            ads.Play();
        }
        canvas.SendMessage("Show");
        
    }

    void eattextshow()
    {
        image.SendMessage("Show");
        text2.SendMessage("Show");
        button2.SendMessage("Show");
    }//第二阶段的文本

    public void TextMove2()//第二阶段点击反应
    {
        eat++;
        text2.SendMessage("Hide");
        button2.SendMessage("Hide");

        // Points texthide at the second-stage text and canvasshow at the object named RawImage
        // (3), so the same helpers close this stage.
        starttext = text2;
        canvas = GameObject.Find("RawImage (3)");
        Invoke("Textshow2", 1.25f);
        // On the fifth tap, Textshow2 case 5 shows its text without the button. The scene then
        // hides it at 3 s, shows the new image at 4.5 s, and loads StartBig at 6 s.
        if (eat>=5)
        {
            Invoke("texthide", 3f);
            Invoke("canvasshow", 4.5f);
            Invoke("BackStart", 6f);
        }
    }

    void Textshow2()//第二阶段文本处理
    {
        switch (eat)
        {
            case 1:
                text2.text = "简单的配料，平凡的工序，\n"+"如何能熬出带有如此香味的鱼汤？让人不敢轻易下口。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 2:
                text2.text = "尝了第一口之后，又无法停歇，\n"+"你无法遏制人性的贪婪，狼吞虎咽的饮用。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 3:
                text2.text = "你如果看到了，会笑吗？\n"+"这已经不是享受能够形容的。这就是天堂。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 4:
                text2.text = "简直不敢想象鱼汤喝完的以后，没有如此美妙的食物\n"+"日子该如何继续。可以肯定的是，你会怀念这一切的。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 5:
                text2.text = "洗锅的水和吃剩的鱼骨，都会珍藏起来。\n"+"……过几天继续拿来煲汤。";
                text2.SendMessage("Show");
                
                break;
        }
    }

    void BackStart()//场景切换
    {
        SceneManager.LoadScene("StartBig");
    }
}
