/*
 * Handles the title and return menus. Each public entry sends Show to the canvas and loads its
 * scene 1.75 seconds later through a private method named by string in Invoke.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameControler : MonoBehaviour
{
    /// <summary>
    /// Every navigation entry sends Show to this object before its delayed load.
    /// </summary>
    public GameObject canvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void StartGame() 
    {
        canvas.SendMessage("Show");
        Invoke("movelittle", 1.75f);
    }
    
    public void ExitGame() 
    {
        // Application.Quit has no effect in the editor, so there the log line is the only sign
        // that exit was pressed.
        Application.Quit();
        Debug.Log("exit!!");
    }

    void movelittle() 
    {
        SceneManager.LoadScene("FeedLittleFish");
    }

    public void BackToLittle() 
    {
        canvas.SendMessage("Show");
        Invoke("backlittle", 1.75f);
    }
    void backlittle() 
    {
        SceneManager.LoadScene("BackLittleFish");
    }
    public void BackToSmall() 
    {
        canvas.SendMessage("Show");
        Invoke("backSmall",1.75f);
    }
    void backSmall() 
    {
        SceneManager.LoadScene("BackSmallFish");
    }
    public void BackToMiddle() 
    {
        canvas.SendMessage("Show");
        Invoke("backMiddle",1.75f);
    }
    void backMiddle()
    {
        SceneManager.LoadScene("BackMiddleFish");
    }
    public void BackToBig() 
    {
        canvas.SendMessage("Show");
        Invoke("backBig",1.75f);
    }
    void backBig() 
    {
        SceneManager.LoadScene("BackBigFish");
    }
}
