/*
 * Runs the small-fish care screen: a covered entrance dialogue, six action buttons that each play
 * a timed show-and-hide sequence, and a final choice that loads one of two scenes. Each action
 * adds one to feed, which selects the Talk and Sing lines and, once it is 15 or more when
 * buttonshow runs, swaps the buttons for the choice dialogue. Callbacks scheduled with Invoke read
 * the shared text, show and talktext fields when they fire, so each action assigns them first and
 * hides the buttons until buttonshow at the end of its chain.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewLittleFish : MonoBehaviour
{
    /// <summary>
    /// Count of actions taken, raised by all six actions; Talk and Sing index their lines with it
    /// and buttonshow compares it against 15.
    /// </summary>
    private int feed;
    private int choose;
    private int entrance;
    public GameObject food;
    public GameObject grass;
    public GameObject clean;
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject singbutton;
    public GameObject sugarbutton;
    public GameObject choosebutton;
    public GameObject entrancebutton;
    public GameObject image;
    public GameObject eat;
    public GameObject no;
    public GameObject black;
    private GameObject text;
    private GameObject show;
    /// <summary>
    /// Cover object found by name in Start, shown during the entrance and hidden at entrance step
    /// 2.
    /// </summary>
    private GameObject black2;

    private Text talktext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;

    void Start()
    {
        // Looked up by its scene name, so renaming that object breaks Start and EntranceShow.
        black2 = GameObject.Find("RawImage (2)");
        black2.SendMessage("Show");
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
        // The count includes every kind of action, so the line depends on what came before: Feed
        // then Talk gives feed 2 and the case 2 line.
        switch (feed)
        {
            case 1:
                talktext.text = "稍小鱼悠悠啊，今天你好不好啊？";
                break;
            case 2:
                talktext.text = "跟我一起做运动，脖子扭扭屁股扭扭。\n鱼鳍扭扭，鱼头扭扭";
                break;
            case 3:
                talktext.text = "鱼悠悠呀，你觉得自己怎么煮会比较好吃呢？";
                break;
            case 4:
                talktext.text = "如果今年有厄尔尼诺现象，那就是清蒸鱼的好年份";
                break;
            case 5:
                talktext.text = "再吐泡泡我打你哦。";
                break;
            case 6:
                talktext.text = "你看看人家的鱼，哪有像你这样天天吐泡泡的？";
                break;
            case 7:
                talktext.text = "哎……为什么没有人喜欢我。";
                break;
            case 8:
                talktext.text = "鱼悠悠，你想快点长大的话，就要喝成长快乐。";
                break;
            case 9:
                talktext.text = "我的唱歌很好听对不对？";
                break;
            case 10:
                talktext.text = "今天我心情好差啊……鱼悠悠陪陪我吧。";
                break;
            case 11:
                talktext.text = "喜欢的电影被禁了，怎么办好呢。";
                break;
            case 12:
                talktext.text = "你作为鱼类，有一个优点，永远都不会忘了喝水。";
                break;
            case 13:
                talktext.text = "我肯定不是一个好主人，但我会是一个好厨师\n……你会相信我的吧？";
                break;
            case 14:
                talktext.text = "如果有一天，我老无所依。\n请把我埋在，在那公墓里。";
                break;
            case 15:
                talktext.text = "哎……如果你是一条大鱼就好了。";
                break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }
        // Timeline from the click: line shown at 1.15 s, hidden at 2.5 s, reply shown at 3.85 s
        // and hidden at 5.0 s, buttons back at 6.0 s.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    public void Sing()
    {
        feed += 1;
        // Sing reuses talktext and text for its own objects, so talkshow, talkhide, answershow and
        // answerhide serve both Talk and Sing.
        talktext = GameObject.Find("singtext").GetComponent<Text>();
        buttonhind();
        text = GameObject.Find("happytext");
        // Shares feed with Talk: Talk then Sing gives feed 2 and the case 2 song.
        switch (feed)
        {
            case 1:
                talktext.text = "你唱了一曲青藏高原";
                break;
            case 2:
                talktext.text = "你唱了一曲我爱北京天安门";
                break;
            case 3:
                talktext.text = "你唱了一曲小苹果";
                break;
            case 4:
                talktext.text = "你唱了一曲爱要坦荡荡";
                break;
            case 5:
                talktext.text = "你唱了一曲最炫民族风";
                break;
            case 6:
                talktext.text = "你唱了一曲夕阳红";
                break;
            case 7:
                talktext.text = "你唱了一曲两只蝴蝶";
                break;
            case 8:
                talktext.text = "你唱了一曲青春修炼手册";
                break;
            case 9:
                talktext.text = "你唱了一曲白月光";
                break;
            case 10:
                talktext.text = "你唱了一曲进击的巨人主题曲 \n红莲的……唱到一半忘词了";
                break;
            case 11:
                talktext.text = "你唱了一曲这里的山路十八弯";
                break;
            case 12:
                talktext.text = "你唱了一曲美丽新世界";
                break;
            case 13:
                talktext.text = "你唱了一曲不知名的英文歌";
                break;
            case 14:
                talktext.text = "你唱了一曲那些年";
                break;
            case 15:
                talktext.text = "你胡乱唱了一曲@#￥%#……%￥#……&";
                break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }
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
        // Picture at 1.45 s, hidden at 2.5 s, text with backdrop from 3.5 s to 5.0 s, buttons at
        // 6.0 s; flow uses the same schedule.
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
        // flow reads text and show when its callbacks fire, so both are set before this call.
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

    public void Sugar()
    {
        feed += 1;
        text = GameObject.Find("sugartext");
        show = GameObject.Find("sugar");
        // Same flow timeline as Grass, with the sugar objects.
        flow();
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
        singbutton.SendMessage("Hide");
        sugarbutton.SendMessage("Hide");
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
        singbutton.SendMessage("Show");
        sugarbutton.SendMessage("Show");
        // At 15 or more the buttons just shown are hidden again by NewChoose; for example test
        // followed by one action gives 14 + 1 = 15.
        if (feed >= 15)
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
    /// Opens the choice dialogue; whatchoose calls it again after each of the first two clicks.
    /// </summary>
    public void NewChoose()
    {
        buttonhind();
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
        // and any later one show the eat and no buttons.
        switch (choose) {
            case 1:
                choosetext.text = "你每天被自己的某种想法困扰着。\n就在今天，你觉得应该做出一个决定了。就是现在……";
                Invoke("NewChoose", 0.5f);
                break;
            case 2:
                choosetext.text = "你要把鱼悠悠杀来吃吗？";
                Invoke("NewChoose", 0.5f);
                break;
            default:
                Invoke("Showchoosebutton", 0.5f);
                break;

        }

    }
    /// <summary>
    /// Shows noeatfish, then at 1.5 s hides it and shows black, and at 2.5 s loads the
    /// RealMiddleFish scene.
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
    /// Shows black and loads the EatSmallFish 1 scene after 1.75 s.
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
        SceneManager.LoadScene("EatSmallFish 1");
    }
    public void minddlefish()
    {
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    void middlee()
    {
        SceneManager.LoadScene("RealMiddleFish");
    }
    /// <summary>
    /// Adds 14 to feed so the next action brings it to the threshold of 15.
    /// </summary>
    public void test()
    {
        feed += 14;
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
        // Step 1 changes the text and shows it again; step 2 hides the backdrop and black2 and
        // brings up the action buttons 0.15 s later; counts past 2 match no case.
        switch (entrance)
        {
            case 1:
                entrancetext.text = "鱼缸很干净，像是没用过一样。\n于是某天回家的路上，你顺手买了一条鱼。放了进去。";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                image.SendMessage("Hide");
                black2.SendMessage("Hide");
                Invoke("buttonshow", 0.15f);
                break;
        }
    }
}
