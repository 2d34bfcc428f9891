using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds a flag that gates entry to the endings screen; endding stays 0 until enddingcount runs.
/// </summary>
public class EnddingControler : MonoBehaviour
{
   public int endding;
    public bool start;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void enddingcount() 
    {
        endding = 1;
    }

    public void startchange() 
    {
        // Any value other than 1 leaves the scene unchanged.
        if (endding == 1) 
        {
            SceneManager.LoadScene("EnddingStart");
        }
    }

    public void nostart() 
    {
        start = false;
    }
}
