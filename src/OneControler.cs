/*
 * Shows text1 and the button half a second after start, swaps to text2 on the first TextMove, and
 * loads the LittleFish scene one second after a later TextMove once text2 is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OneControler : MonoBehaviour
{
    int im;
    public GameObject button;
    public GameObject text1;
    public GameObject text2;
    private float time;

    // Start is called before the first frame update
    void Start()
    {
        im = 0;
        time = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        float now_time = Time.time;
        // Runs each frame from 0.5 s on until the first TextMove raises im above zero, so Show is
        // sent repeatedly in that span.
        if (now_time > time + 0.5f && im<=0)
        {
             text1.SendMessage("Show");
             button.SendMessage("Show");
        }
    }

    public void TextMove()
    {

        im++;
        text1.SendMessage("Hide");
        Invoke("TestFunc", 1.0f);
        if (text2.activeSelf == true && im >= 2)
        {
            text2.SendMessage("Hide");
            button.SendMessage("Hide");
            Invoke("little", 1.0f);
        }

    }

    void TestFunc()
    {
        text2.SendMessage("Show");
    }
    void little()
    {
        SceneManager.LoadScene("LittleFish");
    }
}
