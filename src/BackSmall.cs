/*
 * Drives the small-fish care scene: a short narration, then six care actions, then a chain of
 * choice prompts that ends by loading one of two scenes. Every action adds to one shared counter,
 * feed, and follows the same pattern. It hides the action buttons, schedules show and hide
 * messages with Invoke, and calls buttonshow after six seconds to bring the buttons back. The
 * scheduled methods read the text, show and talktext fields, so each action sets those fields
 * before it schedules anything. Once feed reaches 15, buttonshow hands over to the choice prompts,
 * and taps on them advance choose until the eat and no buttons appear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BackSmall : MonoBehaviour
{
    /// <summary>
    /// Counts every care action, not only Talk, and decides both which dialogue line appears and
    /// when the choice starts.
    /// </summary>
    int feed = 0;//按钮次数判断
    /// <summary>
    /// Number of taps on the choice prompt; whatchoose reads it after each tap.
    /// </summary>
    int choose = 0;
    /// <summary>
    /// Number of taps on the narration button; EntranceShow reads it to pick the next step.
    /// </summary>
    int entrance = 0;
    //显示鱼的不同状态
    public GameObject food;
    public GameObject grass;
    public GameObject clean;
    //按钮的显示和隐藏
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject singbutton;
    public GameObject sugarbutton;
    public GameObject choosebutton;
    public GameObject entrancebutton;
    //显示UI框
    public GameObject image;
    //进入小游戏的选择
    public GameObject eat;
    public GameObject no;
    public GameObject black;
    //选择之后图片文字的显示和隐藏
    GameObject text;
    GameObject show;//决定吃喝喂的图片的显示和隐藏
    /// <summary>
    /// Dialogue text for Talk or Sing, kept in a field so the delayed talkshow and talkhide act on
    /// the same object.
    /// </summary>
    Text talktext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;

    void Start()
    {
        // The narration opens after one second; its last step calls buttonshow.
        Invoke("entranceText", 1f);
        //设置初始页面的文字和按钮隐藏
    }


    void Update()
    {
    }

    /// <summary>
    /// Because feed is shared, the line shown depends on the total number of actions so far:
    /// feeding twice and then talking makes feed 3 and shows the third line.
    /// </summary>
    public void Talk()//按钮一
    {
        feed++;
        // GameObject.Find only returns active objects, so this lookup needs the talktext object to
        // be active when the button is pressed.
        talktext= GameObject.Find("talktext").GetComponent<Text>();

        buttonhind();

        text = GameObject.Find("answertext");

        // Counts 1 to 15 each have their own line, and any count above 15 falls through to the
        // default line.
        switch (feed)
        {
            case 1:
                talktext.text = "稍小鱼悠悠啊，今天你好不好啊？";
                break;
            case 2:
                talktext.text = "跟我一起做运动，脖子扭扭屁股扭扭。\n"+"鱼鳍扭扭，鱼头扭扭";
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
        }//处理不同的点击对话文本

        // Timeline in seconds: at 1.15 the panel and line appear, at 2.5 the line hides, at 3.85
        // the reply shows, at 5 the reply and panel hide, and at 6 the buttons return. The panel
        // stays up from 1.15 to 5 while only the text inside it changes.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5f);
        Invoke("buttonshow", 6f);
    }

    /// <summary>
    /// Runs the same flow as Talk with a different text object and reply, and advances the same
    /// feed counter, so the song shown follows the total action count.
    /// </summary>
    public void Sing()//按钮二
    {
        feed++;
        talktext = GameObject.Find("singtext").GetComponent<Text>();

        buttonhind();

        text = GameObject.Find("happytext");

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
        Invoke("answerhide", 5f);
        Invoke("buttonshow", 6f);
    }

    /// <summary>
    /// Shows a picture and then a caption: the picture appears at 1.45 s and hides at 2.5, the
    /// panel and caption appear at 3.5 and hide at 5, and the buttons return at 6. This is the same
    /// schedule that flow runs.
    /// </summary>
    public void Feed()//按钮三
    {
        feed++;
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");

        buttonhind();

        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6f);
    }

    /// <summary>
    /// Sets the caption and picture first and then hands off to flow; the order matters because
    /// flow's delayed calls read text and show.
    /// </summary>
    public void Grass()//按钮四
    {
        feed++;
        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");
        flow();

    }

    public void Clean()//按钮五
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

    /// <summary>
    /// Assigns its caption and picture before calling flow, in the same way as Grass.
    /// </summary>
    public void Sugar()//按钮六
    {
        feed++;
        text = GameObject.Find("sugartext");
        show = GameObject.Find("sugar");
        flow();
    }

    /// <summary>
    /// Sends Hide to the six action buttons only; choosebutton and entrancebutton are handled
    /// elsewhere.
    /// </summary>
    public void buttonhind()//按钮隐藏
    {
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
        singbutton.SendMessage("Hide");
        sugarbutton.SendMessage("Hide");
    }

    public void texthide()//文字隐藏
    {
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }

    /// <summary>
    /// Runs at the end of every action timeline and at the end of the narration.
    /// </summary>
    public void buttonshow()//按钮和文字恢复
    {
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        singbutton.SendMessage("Show");
        sugarbutton.SendMessage("Show");

        // At 15 or more, the buttons are shown and then hidden again at once by NewChoose, so the
        // 15th action is the last one before the choice. For example, test adds 14, and the next
        // action brings feed to 15.
        if (feed >= 15)
        {
            NewChoose();
        }
    }

    public void nothing()
    {

    }

    public void anythinghide()//鱼的图片处理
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

    /// <summary>
    /// Shared timeline for Grass and Sugar, with the same steps that Feed and Clean schedule
    /// inline.
    /// </summary>
    public void flow()//复合方法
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

    public void talkhide()//对话显示函数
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
    }//回复隐藏显示

    /// <summary>
    /// Called from buttonshow, and again from whatchoose after each of the first two taps, so the
    /// prompt reappears carrying the new text that whatchoose sets.
    /// </summary>
    public void NewChoose()//提示下一个选择
    {
        buttonhind();
        image.SendMessage("Show");

        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");

        
    }

    /// <summary>
    /// Tap handler for the choice prompt: it hides the prompt, counts the tap, and lets whatchoose
    /// decide 0.95 s later what comes next.
    /// </summary>
    public void Choosetext()//选择
    {
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");
        choose++;
        Invoke("whatchoose",0.95f);
    }

    public void Showchoosebutton()//进入小游戏的选择
    {
        eat.SendMessage("Show");
        no.SendMessage("Show");
        choosebutton.SendMessage("Hide");
        image.SendMessage("Hide");
    }

    /// <summary>
    /// Taps 1 and 2 replace the prompt text and show it again. From tap 3 on, the eat and no
    /// buttons appear instead, so the player taps the prompt three times before deciding.
    /// </summary>
    public void whatchoose()
    {
        switch(choose)
        {
            case 1:
                choosetext.text = "你每天被自己的某种想法困扰着。\n就在今天，你觉得应该做出一个决定了。就是现在……";
                Invoke("NewChoose",0.5f);
                break;
            case 2:
                choosetext.text = "你要把鱼悠悠杀来吃吗？";
                Invoke("NewChoose",0.5f);
                break;
            default:
                Invoke("Showchoosebutton",0.5f);
                break;
        }
    }

    /// <summary>
    /// Path for declining: the text stays up for 1.5 s, then minddlefish swaps it for the black
    /// cover, and the RealMiddleFish scene loads one second after that.
    /// </summary>
    public void noeat()//直接显示文本，不在让你选
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");

        image.SendMessage("Show");
        noeatfish.SendMessage("Show");

        Invoke("minddlefish",1.5f);
        Invoke("middlee",2.5f);
    }

    /// <summary>
    /// Path for accepting: shows the black cover and loads the EatSmallFish 1 scene after 1.75 s.
    /// </summary>
    public void eatfish()//开心场景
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

    public void minddlefish()//失落场景的文本和切换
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
    /// Adds 14 to feed so the next action reaches the threshold of 15 and opens the choice.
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
    }//第一句文本的黑幕

    /// <summary>
    /// Each tap advances entrance; EntranceShow replaces the hidden text and shows it again 1.25 s
    /// later.
    /// </summary>
    public void EntranceMove()//文本切换
    {
        entrance++;
        entrancetext.SendMessage("Hide");
        
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow",1.25f);
    }

    void EntranceShow()//文本信息处理
    {
        switch (entrance)
        {
            case 1:
                entrancetext.text = "看着小鱼慢慢长大，还是蛮有成就感的。\n"+"养鱼的乐趣大概就是如此吧。。";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text = "你想要做什么？";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            // The third tap ends the narration: the panel hides and the action buttons appear 0.15
            // s later. Counts above 3 match no case and do nothing.
            case 3:
                image.SendMessage("Hide");
                Invoke("buttonshow",0.15f);
                break;
        }
    }


}
