/*
 * Runs a menu that alternates between two button sets on timers. Five feed buttons appear at 2.2
 * seconds and an eat button at 7. Pressing eat swaps them for five eat buttons and a no-eat
 * button, and no-eat swaps them back. Each set is looked up by exact name with GameObject.Find
 * whenever it is shown or hidden, then sent Show or Hide messages. The public load methods each
 * open one scene by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnddingStartControler : MonoBehaviour
{
    GameObject startbutton1;
    GameObject startbutton2;
    GameObject startbutton3;
    GameObject startbutton4;
    GameObject startbutton5;
    GameObject eatbutton;
    GameObject eatbutton1;
    GameObject eatbutton2;
    GameObject eatbutton3;
    GameObject eatbutton4;
    GameObject eatbutton5;
    GameObject noeatbutton;
    // Start is called before the first frame update
    void Start()
    {
        // Both delays count from Start, so the eat button follows the feed buttons by 4.8 seconds.
        Invoke("buttonshow",2.2f);
        Invoke("eatbuttonshow",7f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void buttonshow() 
    {
        // GameObject.Find returns only active objects matching the exact name, so each of these
        // names must exist and be active in the scene when this runs.
        startbutton1 = GameObject.Find("startbutton");
        startbutton2 = GameObject.Find("startbutton (1)");
        startbutton3 = GameObject.Find("startbutton (2)");
        startbutton4 = GameObject.Find("startbutton (3)");
        startbutton5 = GameObject.Find("startbutton (4)");
        startbutton1.SendMessage("Show");
        startbutton2.SendMessage("Show");
        startbutton3.SendMessage("Show");
        startbutton4.SendMessage("Show");
        startbutton5.SendMessage("Show");
    }
    
    /// <summary>
    /// eatbutton is assigned only in eatbuttonshow, so this expects that call to have happened
    /// before the final Hide.
    /// </summary>
    void buttonhide() 
    {
        startbutton1 = GameObject.Find("startbutton");
        startbutton2 = GameObject.Find("startbutton (1)");
        startbutton3 = GameObject.Find("startbutton (2)");
        startbutton4 = GameObject.Find("startbutton (3)");
        startbutton5 = GameObject.Find("startbutton (4)");
        startbutton1.SendMessage("Hide");
        startbutton2.SendMessage("Hide");
        startbutton3.SendMessage("Hide");
        startbutton4.SendMessage("Hide");
        startbutton5.SendMessage("Hide");
        eatbutton.SendMessage("Hide");
    }

    void eatbuttonshow() 
    {
        eatbutton = GameObject.Find("eatbutton");
        eatbutton.SendMessage("Show");
    }
    public void startagain() 
    {
        SceneManager.LoadScene("FeedLittleFish");
    }
    public void feedsmallfish() 
    {
        SceneManager.LoadScene("MiddleFish");
    }
    public void feedmiddlefish() 
    {
        SceneManager.LoadScene("RealMiddleFish");
    }
    public void feedbigfish() 
    {
        SceneManager.LoadScene("BigFish");
    }
    public void feedhugfish() 
    {
        SceneManager.LoadScene("HugeFish");
    }
    public void toucheatbutton() 
    {
        // buttonhide runs at once, while the eat buttons and the no-eat button are shown 1.5 and 7
        // seconds after this press.
        buttonhide();
        Invoke("evereatbuttonshow",1.5f);
        Invoke("noeatbuttonshow",7f);
    }
    void evereatbuttonshow() 
    {
        eatbutton1 = GameObject.Find("eatfishbutton");
        eatbutton2 = GameObject.Find("eatfishbutton (1)");
        eatbutton3 = GameObject.Find("eatfishbutton (2)");
        eatbutton4 = GameObject.Find("eatfishbutton (3)");
        eatbutton5 = GameObject.Find("eatfishbutton (4)");
        eatbutton1.SendMessage("Show");
        eatbutton2.SendMessage("Show");
        eatbutton3.SendMessage("Show");
        eatbutton4.SendMessage("Show");
        eatbutton5.SendMessage("Show");
    }
    void noeatbuttonshow() 
    {
        // The found object is kept in noeatbutton because eatbuttonhide sends it Hide later
        // without looking it up again.
        noeatbutton = GameObject.Find("noeatbutton");
        noeatbutton.SendMessage("Show");
    }
    public void eatlittlefish() 
    {
        SceneManager.LoadScene("EatLittleFish");
    }
    public void eatsmallfish() 
    {
        // The scene name includes the suffix " 1", so it must match the scene's name in the build
        // settings exactly.
        SceneManager.LoadScene("EatSmallFish 1");
    }
    public void eatmiddlefish() 
    {
        SceneManager.LoadScene("EatMiddleFish");
    }
    public void eatbigfish() 
    {
        SceneManager.LoadScene("EatBigFish");
    }
    public void hugefishdie() 
    {
        SceneManager.LoadScene("HugeFishdie");
    }
    /// <summary>
    /// Mirrors toucheatbutton: the eat set is hidden now, the feed buttons return after 1 second
    /// and the eat button after 7.
    /// </summary>
    public void noeatfish() 
    {
       eatbuttonhide();
       Invoke("buttonshow",1f);
       Invoke("eatbuttonshow",7f);
    }
    void eatbuttonhide() 
    {
        eatbutton1 = GameObject.Find("eatfishbutton");
        eatbutton2 = GameObject.Find("eatfishbutton (1)");
        eatbutton3 = GameObject.Find("eatfishbutton (2)");
        eatbutton4 = GameObject.Find("eatfishbutton (3)");
        eatbutton5 = GameObject.Find("eatfishbutton (4)");
        eatbutton1.SendMessage("Hide");
        eatbutton2.SendMessage("Hide");
        eatbutton3.SendMessage("Hide");
        eatbutton4.SendMessage("Hide");
        eatbutton5.SendMessage("Hide");
        noeatbutton.SendMessage("Hide");
    }
}
