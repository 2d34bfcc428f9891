/*
 * Runs a two-step intro before the FeedLittleFish scene: Start sends Show to cave at once and to
 * image, button and text1 after 1.5 s, and each TextMove call advances the text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LittleControler : MonoBehaviour
{
    private float time;
    public GameObject cave;
    public GameObject image;
    public GameObject text1;
    public GameObject text2;
    public GameObject button;

    int im;


    void Start()
    {
        im = 0;
        time = Time.time;
        cave.SendMessage("Show");
        Invoke("StartImage", 1.5f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void TextMove()
    {
       
        im++;
        text1.SendMessage("Hide");
        Invoke("TestFunc",1.0f);
        // The first call only swaps text1 for text2; from the second call on, with text2 active,
        // everything is hidden and the scene loads one second later.
        if (text2.activeSelf == true && im >= 2)
        {
            text2.SendMessage("Hide");
            button.SendMessage("Hide");
            image.SendMessage("Hide");
            Invoke("little", 1.0f);
        }

    }

    void TestFunc()
    {
        text2.SendMessage("Show");
    }
    void little()
    {
        SceneManager.LoadScene("FeedLittleFish");
    }
    void StartImage()
    {
        image.SendMessage("Show");
        button.SendMessage("Show");
        text1.SendMessage("Show");
    }
}
