/*
 * Runs the middle-fish care screen: an entrance dialogue, six action buttons that each play a
 * timed show-and-hide sequence, and a final choice that loads one of two scenes. Each action adds
 * one to feed, which selects the Talk line and, once it is 11 or more when buttonshow runs, swaps
 * the buttons for the choice dialogue. The sequences are Invoke chains whose callbacks read the
 * shared text, show, talktext, writetext and Sextext fields when they fire, so each action sets
 * those fields first and hides the buttons until buttonshow ends the chain.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiddleFishControler : MonoBehaviour
{
    /// <summary>
    /// Count of actions taken, raised by all six actions; Talk picks its line from it and
    /// buttonshow compares it against 11.
    /// </summary>
    private int feed = 0;
    /// <summary>
    /// Number of Choosetext clicks; whatchoose maps 1 and 2 to new texts and 3 or more to the eat
    /// and no buttons.
    /// </summary>
    private int choose = 0;
    /// <summary>
    /// Entrance dialogue step, raised by EntranceMove and read by EntranceShow.
    /// </summary>
    private int entrance = 0;
    public GameObject food;
    public GameObject grass;
    public GameObject clean;
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject writebutton;
    public GameObject sexbutton;
    public GameObject choosebutton;
    public GameObject entrancebutton;
    public GameObject image;
    public GameObject eat;
    public GameObject no;
    public GameObject black;
    /// <summary>
    /// Assigned by an action before its Invoke chain and read later by textshow, texthide,
    /// answershow, answerhide and sexShow.
    /// </summary>
    private GameObject text;
    /// <summary>
    /// Object sent Show by showimage and Hide by anythinghide in the Feed, Grass, Clean and Sex
    /// sequences.
    /// </summary>
    private GameObject show;

    private Text talktext;
    private Text writetext;
    private Text Sextext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;
    public AudioSource ads;

    void Start()
    {
        Invoke("entranceText", 1.0f);
    }

    void Update()
    {

    }
    public void Talk()
    {
        feed += 1;
        talktext = GameObject.Find("talktext").GetComponent<Text>();
        buttonhind();
        text = GameObject.Find("answertext");
        // Because feed is shared by all actions, the line depends on what came before: after Feed,
        // Feed, Talk feed is 3 and the case 3 line is used; from 12 on the default line is used.
        switch (feed)
        {
            case 1:
                talktext.text = "中鱼悠悠啊，今天你好不好啊。";
                break;
            case 2:
                talktext.text = "你看起来越来越漂亮了呢。";
                break;
            case 3:
                talktext.text = "我们见面有一个月了吧？是不是该庆祝一下？";
                break;
            case 4:
                talktext.text = "你的鱼鳞稍微有点丑";
                break;
            case 5:
                talktext.text = "我猜你根本不知道你自己是什么品种的。\n虽然我也不知道……";
                break;
            case 6:
                talktext.text = "在水下面可以听清我说的话吗？";
                break;
            case 7:
                talktext.text = "你是只能吃的宠物。";
                break;
            case 8:
                talktext.text = "你知道你天生的使命吗？也许是被人吃掉……";
                break;
            case 9:
                talktext.text = "你知道我的生日在什么时候吗？\n就在你生日的一周后哦。好巧呢是不是。";
                break;
            case 10:
                talktext.text = "你是个笨蛋吧。我叫你你没听见么";
                break;
            case 11:
                talktext.text = "如果你能学说话，我要在你面前打lol";
                break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }
        // Timeline from the click: talk line shown at 1.15 s, hidden at 2.5 s, answer shown at
        // 3.85 s and hidden at 5.0 s, buttons back at 6.0 s.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    public void Feed()
    {
        feed += 1;
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");
        buttonhind();
        // Same schedule as flow: picture at 1.45 s, hidden at 2.5 s, text with backdrop from 3.5 s
        // to 5.0 s, buttons at 6.0 s.
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    public void Grass()
    {
        feed += 1;
        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");
        // flow runs the Feed timeline with the text and show assigned just above, so they must be
        // set before this call.
        flow();
    }

    public void Clean()
    {
        feed += 1;
        text = GameObject.Find("cleantext");
        show = GameObject.Find("clean");
        buttonhind();
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    public void Write()
    {
        buttonhind();
        feed += 1;
        writetext = GameObject.Find("writetext").GetComponent<Text>();
        // One Text carries both lines: fishow overwrites this at 3.85 s, so the second line
        // replaces the first in the same element.
        writetext.text = "你给我写日记。";
        Invoke("writeshow", 1.15f);
        Invoke("writehide", 2.5f);
        Invoke("fishow", 3.85f);
        Invoke("fishhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    void writeshow()
    {
        image.SendMessage("Show");
        writetext.SendMessage("Show");
    }
    void writehide()
    {
        writetext.SendMessage("Hide");
    }
    void fishow()
    {
        writetext.text = "鱼悠悠鄙视的翻了个白眼。";
        writetext.SendMessage("Show");
    }
    void fishhide()
    {
        writetext.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    public void Sex()
    {
        buttonhind();
        feed += 1;
        text = GameObject.Find("sextext");
        Sextext = text.GetComponent<Text>();
        Sextext.text = "尝试配种……\n配种失败";
        show = GameObject.Find("sex");
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5.0f);
        // sexShow rewrites the same Text at 6.0 s after the first texthide at 5.0 s, and the
        // second texthide at 7.5 s closes it, so buttons return at 8.5 s instead of 6.0 s.
        Invoke("sexShow", 6.0f);
        Invoke("texthide", 7.5f);
        Invoke("buttonshow", 8.5f);
        
    }
    void sexShow()
    {
        Sextext.text = "此鱼看起来好像性冷淡";
        text.SendMessage("Show");
        image.SendMessage("Show");
    }

    /// <summary>
    /// Sends Hide to the six action buttons; each action calls it before scheduling its callbacks.
    /// </summary>
    public void buttonhind()
    {
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
        writebutton.SendMessage("Hide");
        sexbutton.SendMessage("Hide");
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
        writebutton.SendMessage("Show");
        sexbutton.SendMessage("Show");
        // At 11 or more the buttons just shown are hidden again by NewChoose; for example test
        // followed by one action gives 10 + 1 = 11.
        if (feed >= 11)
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
        Invoke("texthide", 5.0f);
        Invoke("buttonshow", 6.0f);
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
    /// <summary>
    /// Opens the choice dialogue and stops ads; whatchoose calls it again after each of the first
    /// two clicks.
    /// </summary>
    public void NewChoose()
    {
        buttonhind();
        ads.Stop();
        image.SendMessage("Show");
       choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");
    }
    /// <summary>
    /// Hides the dialogue, counts the click in choose and picks the next step 0.95 s later.
    /// </summary>
    public void Choosetext()
    {
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");
        choose += 1;
        Invoke("whatchoose", 0.95f);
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
        // Clicks 1 and 2 set a new choosetext and reopen the dialogue after 0.5 s; the third click
        // and any later one bring up the eat and no buttons.
        switch (choose) {
            case 1:
                choosetext.text = "当然不是有意在比对，但除了奇怪的触须之外，\n鱼悠悠跟他们真的没什么不同。";
                Invoke("NewChoose", 0.5f);
                break;
            case 2:
                choosetext.text = "你要吃了它么？";
                Invoke("NewChoose", 0.5f);
                break;
            default:
                Invoke("Showchoosebutton", 0.5f);
                break;

        }

    }
    /// <summary>
    /// Shows noeatfish, then at 1.5 s hides it and shows black, and at 2.5 s loads the BigFish
    /// scene.
    /// </summary>
    public void noeat()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        Invoke("minddlefish", 1.5f);
        Invoke("middlee", 2.5f);
    }
    /// <summary>
    /// Shows black and loads the EatMiddleFish scene after 1.75 s.
    /// </summary>
    public void eatfish()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        Invoke("eateat", 1.75f);
    }
    void eateat()
    {
        SceneManager.LoadScene("EatMiddleFish");
    }
    public void minddlefish()
    {
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    void middlee()
    {
        SceneManager.LoadScene("BigFish");
    }
    /// <summary>
    /// Adds 10 to feed so the next action brings it to the threshold of 11.
    /// </summary>
    public void test()
    {
        feed += 10;
    }
    void entranceText()
    {
        image.SendMessage("Show");
       entrancetext.SendMessage("Show");
       entrancebutton.SendMessage("Show");
    }
    /// <summary>
    /// Hides the entrance text and button; 1.25 s later EntranceShow shows whatever the new count
    /// selects.
    /// </summary>
    public void EntranceMove()
    {
        entrance++;
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow", 1.25f);
    }
    void EntranceShow()
    {
        // Steps 1 and 2 change the text and show it again; step 3 closes the backdrop and brings
        // up the action buttons 0.15 s later; counts past 3 match no case.
        switch (entrance)
        {
            case 1:
                entrancetext.text = "而且它已经不是小鱼了，\n感觉可以对它做一些奇♂怪的事情了~";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text = "接下来该做什么呢？";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 3:
                image.SendMessage("Hide");
                Invoke("buttonshow", 0.15f);
                break;
        }
    }
}
