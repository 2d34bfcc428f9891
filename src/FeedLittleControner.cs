/*
 * Drives the fish-keeping scene in three stages: an intro dialog advanced by EntranceMove, then
 * four care actions that each run a fixed timed sequence, then a choice dialog that ends in one of
 * two scene loads. Each care action increments one shared counter and stores, in text and show,
 * the objects its delayed steps will read. It also hides the action buttons until buttonshow runs
 * six seconds later. Once the counter reaches ten, buttonshow hands over to the choice dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FeedLittleControner : MonoBehaviour
{
    /// <summary>
    /// Counts every care action, Talk included, so Talk picks its line from the total. For example,
    /// after one Feed, a first Talk gets feed 2 and the second line. From 11 on, Talk uses its
    /// default line.
    /// </summary>
    int feed=0;
    /// <summary>
    /// Counts presses of the choice button; whatchoose shows the eat and no buttons on the third.
    /// </summary>
    int choose=0;
    int entrance = 0;
    public GameObject food;
    public GameObject grass;
    public GameObject clean;
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject choosebutton;
    public GameObject image;
    public GameObject eat;
    public GameObject no;
    public GameObject black;
    public GameObject black2;
    /// <summary>
    /// Each action sets this before its Invoke calls and the delayed steps read it, so it must stay
    /// unchanged until that action's buttonshow runs.
    /// </summary>
    GameObject text;
    GameObject show;
    public Text talktext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;
    public GameObject entrancebutton;
    public AudioSource ads;
    // Start is called before the first frame update
    void Start()
    {
      black2.SendMessage("Show");
      Invoke("entranceText",0.15f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Talk() 
    {
        feed++;
        buttonhind();
        text = GameObject.Find("answertext");
        switch (feed)
        {
            case 1:talktext.text = "小鱼啊小鱼，今天你好不好啊？";break;
            case 2:talktext.text = "你的名字叫鱼悠悠哦。";break;
            case 3:talktext.text= "隔壁的猫咪想吃你。"; break;
            case 4:talktext.text = "你怎么总是吐泡泡……";break;
            case 5:talktext.text = "天王盖地虎！";break;
            case 6:talktext.text = "叫声妈妈来听听？";break;
            case 7:talktext.text = "今晚的晚饭是红烧鱼头"; break;
            case 8:talktext.text = "听说鱼的记忆只有7秒钟，真的吗？";break;
            case 9:talktext.text = "你是一条很沉默的鱼……";break;
            case 10:talktext.text = "唉，最近的电视越来越难看了";break;
            default: talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";break;
      }
        // Delays count from this call, so the question shows at 1.15 s, the answer from answertext
        // at 3.85 s, and the buttons return at 6 s.
        Invoke("talkshow",1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide",5f);
        Invoke("buttonshow",6f);
    }

    public void Feed() 
    {
        feed++;
        // GameObject.Find returns only active objects with the exact name, so feedtext and feed
        // must be active when Feed is pressed.
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");
        buttonhind();
        // Same timeline as flow(): picture at 1.45 s, hidden at 2.5 s, caption from 3.5 to 5 s,
        // buttons at 6 s.
        Invoke("showimage",1.45f);
        Invoke("anythinghide",2.5f);
        Invoke("textshow",3.5f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6f);
    }

    public void Grass() 
    {
        feed++;
        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");
        flow();
    }
    public void Clean()
    {
        feed++;
        text = GameObject.Find("cleantext");
        show = GameObject.Find("clean");
        buttonhind();
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6f);
    }
    
    public void buttonhind() 
    {
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
    }
    public void texthide() 
    {
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }
  
    public void buttonshow() 
    {
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        // This is checked after the buttons are shown, so at ten or more actions NewChoose
        // immediately sends Hide to them again.
        if (feed >= 10) 
        {
          NewChoose();
        }
    }

    public void nothing() 
    {

    }
    public void anythinghide() 
    {
        show.SendMessage("Hide");
    }
    public void showimage() 
    {
        show.SendMessage("Show");
    }
    public void textshow() 
    {
        image.SendMessage("Show");
        text.SendMessage("Show");
    }

    public void flow() 
    {
        buttonhind();
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6f);
    }

    public void talkshow() 
    {
        image.SendMessage("Show");
        talktext.SendMessage("Show");
    }

    public void talkhide() 
    {
        talktext.SendMessage("Hide");
    }

    public void answershow() 
    {
        text.SendMessage("Show");
    }
    
    public void answerhide() 
    {
        text.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    public void NewChoose() 
    {
        buttonhind();
        ads.Stop();
        image.SendMessage("Show");
        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");
    }
    /// <summary>
    /// Each press hides the dialog. After 0.95 s, whatchoose either sets the next line and reopens
    /// the dialog or moves on.
    /// </summary>
    public void Choosetext() 
    {
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");
        choose++;
        Invoke("whatchoose",0.95f);
    }
    
    public void Showchoosebutton() 
    {
        eat.SendMessage("Show");
        no.SendMessage("Show");
        choosebutton.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    public void whatchoose() 
    {
        // With choose at 1 or 2, the text is set before NewChoose shows it 0.5 s later; from 3 on,
        // the eat and no buttons appear instead.
        switch (choose) 
        {
            case 1:
                choosetext.text = "现在是需要做抉择的时候了。";
                Invoke("NewChoose",0.5f);
                break;
            case 2:
                choosetext.text = "你想要把鱼悠悠汤了吃吗？";
                Invoke("NewChoose", 0.5f);
                break;
            default:
                Invoke("Showchoosebutton",0.5f);
                break;
        }
    }
    
    public void noeat() 
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        // Both delays count from this call: the black overlay appears at 1.5 s and MiddleFish
        // loads at 2.5 s.
        Invoke("minddlefish",1.5f);
        Invoke("middlee",2.5f);
    }
    public void eatfish() 
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        Invoke("eateat",1.75f);
    }

    public void minddlefish() 
    {
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    void middlee() 
    {
     SceneManager.LoadScene("MiddleFish");
    }

    public void eateat() {
        SceneManager.LoadScene("EatLittleFish");
    }

    public void test() 
    {
        // Adding 9 means the next care action brings feed to at least 10, so its closing
        // buttonshow opens the choice.
        feed += 9;
    }
    

    void entranceText() 
    {
        image.SendMessage("Show");
        entrancetext.SendMessage("Show");
        entrancebutton.SendMessage("Show");
    }

   public void EntranceMove() 
    {
        entrance++;
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow",1.25f);
    }
    
    /// <summary>
    /// entrance counts EntranceMove presses; case 0 does not occur here, because EntranceMove
    /// increments the counter before scheduling this.
    /// </summary>
    void EntranceShow() 
    {
        switch (entrance) 
        {
            case 0:break;
            case 1:
                entrancetext.text = "鱼缸很干净，像是没用过一样。\n于是某天回家的路上，你顺手买了一条鱼。放了进去。";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                image.SendMessage("Hide");
                break;
            case 2:
                image.SendMessage("Hide");
                black2.SendMessage("Hide");
                Invoke("entranceText",1.5f);
                // The fields are swapped to talktext and entrancebutton (1) before the
                // entranceText call scheduled above fires, so that call shows the new pair.
                entrancetext = GameObject.Find("talktext").GetComponent<Text>();
                entrancebutton= GameObject.Find("entrancebutton (1)");
                ads.Play();
                entrancetext.text = "这条鱼看起来悠然自在的样子，就取名叫鱼悠悠吧";
                break;
            case 3:
                entrancetext.text = "接下来该做什么呢？";
                image.SendMessage("Show");
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 4:
                // The fourth press hands control to the care buttons.
                Invoke("buttonshow",0.15f);
                image.SendMessage("Hide");
                break;
            default: break;
        }
    }

}
