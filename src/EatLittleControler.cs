/*
 * Plays the ending after the small fish is eaten. One tap on the first button shows a line, then
 * an image with audio, then a second text. One tap on that text starts the close, which reuses
 * texthide and canvasshow on new objects and loads the Start little scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EatLittleControler : MonoBehaviour
{
    public GameObject startbutton;
    public Text starttext;

    public GameObject canvas;

    public GameObject image;
    public GameObject button2;
    public Text text2;

    public AudioSource ads;


    void Start()
    {
        startbutton.SendMessage("Show");
        starttext.SendMessage("Show");
    }

    void Update()
    {

    }

    public void TextMove()
    {
        starttext.SendMessage("Hide");
        startbutton.SendMessage("Hide");
        Invoke("Textshow",1.25f);
        Invoke("texthide",3f);
        Invoke("canvasshow",4.5f);
        Invoke("eattextshow",6f);
    }

    void Textshow()
    {
        starttext.text = "于是你把鱼悠悠拎了起来，下了锅。";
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
        // Skips Play when the clip is already running from the first canvasshow call.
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
        text2.SendMessage("Hide");
        button2.SendMessage("Hide");

        // Redirects texthide to the second text and canvasshow to the object named RawImage (3)
        // before they run at 3 s and 4.5 s.
        starttext = text2;
        canvas = GameObject.Find("RawImage (3)");
        Invoke("Textshow2", 1.25f);
        Invoke("texthide", 3f);
        Invoke("canvasshow", 4.5f);
        Invoke("BackStart", 6f);
  
    }

    void Textshow2()
    {

        text2.text = "你吃完之后。虽然没有饱。\n"+"但今天夜色很好不是吗。";
        text2.SendMessage("Show");

    }

    void BackStart()
    {
        SceneManager.LoadScene("Start little");
    }
}
