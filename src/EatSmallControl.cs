/*
 * Plays a timed story sequence: TextMove hides the start prompt and schedules text, image and
 * audio steps with Invoke. TextMove2 then advances a press counter that picks the next caption,
 * and on the second press it schedules a return to the StartSmall scene. Every delayed step is
 * named by a string, so renaming a method silently stops that step from running.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EatSmallControl : MonoBehaviour
{
    public GameObject startbutton;
    public Text starttext;
    public GameObject canvas;
    public GameObject image;
    public GameObject button2;
    public Text text2;
    /// <summary>
    /// Counts presses of the second button. Textshow2 reads it to pick a caption, and TextMove2
    /// schedules the exit to StartSmall once it reaches 2.
    /// </summary>
    int eat=0;
    public AudioSource ads;
    // Start is called before the first frame update
    void Start()
    {
        startbutton.SendMessage("Show");
        starttext.SendMessage("Show");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TextMove() 
    {
        starttext.SendMessage("Hide");
        startbutton.SendMessage("Hide");
        // All four delays count from this call, not from each other, so the steps land at 1.25, 3,
        // 4.5 and 6 seconds.
        Invoke("Textshow",1.25f);
        Invoke("texthide", 3f);
        Invoke("canvasshow", 4.5f);
        Invoke("eattextshow", 6f);
    }
    void Textshow()
    {
        starttext.text = "于是你把洗了洗煎锅，把鱼悠悠下锅煎了";
        starttext.SendMessage("Show");
    }
    void texthide() 
    {
        starttext.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    void canvasshow() 
    {
        canvas.SendMessage("Show");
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
        // Repointing starttext and canvas makes the shared texthide and canvasshow act on text2
        // and the found RawImage (3) when they are scheduled below.
        starttext = text2;
        canvas = GameObject.Find("RawImage (3)");
        Invoke("Textshow2", 1.25f);
        if (eat>=2) 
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
                text2.text = "如果有一个妹子在旁边的话，看到这份煎鱼。\n说不定会忍不住爱上你。";
                text2.SendMessage("Show");
                button2.SendMessage("Show");
                break;
            case 2:
                text2.text = "你吃完了煎鱼之后，就愉悦的去打lol了。\n空留几根鱼刺和鱼逝去的灵魂在桌子上。";
                text2.SendMessage("Show");
                break;
            default:break;
        }
    }
    
    void BackStart() 
    {
        SceneManager.LoadScene("StartSmall");
    }
}
