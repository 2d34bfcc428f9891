/*
 * Drives the big-fish care scene with the same structure as the small-fish scene: a narration, six
 * care actions sharing one counter, then a choice chain. Here the choice starts once feed reaches
 * 13, and the prompt shows three texts before the eat and no buttons appear. Declining goes
 * through a second eat/no confirmation before the next scene loads. The Sex action runs a longer
 * two-part timeline, and entering the choice stops the ads audio source.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BigFishControler : MonoBehaviour
{
    int feed = 0;//按钮次数判断
    int choose = 0;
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
    public GameObject dollbutton;
    public GameObject sexbutton;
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
    /// Looked up by againshow and kept here so againhide can hide the same object.
    /// </summary>
    GameObject againtext;

    Text talktext;
    Text dolltext;
    /// <summary>
    /// Caption of the Sex action; it is cached because sexShow rewrites it after the first part of
    /// the timeline.
    /// </summary>
    Text Sextext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;


    /// <summary>
    /// NewChoose stops this source each time the choice prompt is shown.
    /// </summary>
    public AudioSource ads;

    void Start()
    {
        // As in BackSmall, the scene opens with the narration, whose last step calls buttonshow.
        Invoke("entranceText",1f);
    }

    void Update()
    {

    }

    /// <summary>
    /// The line comes from the shared feed count: counts 1 to 13 have their own lines, and anything
    /// higher falls through to the default.
    /// </summary>
    public void Talk()//按钮一
    {
        feed++;
        talktext = GameObject.Find("talktext").GetComponent<Text>();

        buttonhind();

        text = GameObject.Find("answertext");

        switch (feed)
        {
            case 1:
                talktext.text = "大鱼悠悠啊，今天你好不好啊。";
                break;
            case 2:
                talktext.text = "哎。为什么你是一只鱼";
                break;
            case 3:
                talktext.text = "你怎么长出了胡子啊……难道是龙种？";
                break;
            case 4:
                talktext.text = "看什么看，再看我吃了你。";
                break;
            case 5:
                talktext.text = "鱼缸都快要装不下你了……";
                break;
            case 6:
                talktext.text = "我明明都有加水草，水草怎么一直没多？\n是不是你偷吃了？";
                break;
            case 7:
                talktext.text = "家里没有鱼食了。\n"+"才不是觉得狗粮更适合你呢。";
                break;
            case 8:
                talktext.text = "你越长越帅气了，你知道么？";
                break;
            case 9:
                talktext.text = "笑什么？我很好笑么？";
                break;
            case 10:
                talktext.text = "你能不能不悠悠的吐三个泡泡？\n比如快快的吐三个泡？";
                break;
            case 11:
                talktext.text = "我们已经认识那么久了。你说你，\n"+"一百块都不给我。像话么。";
                break;
            case 12:
                talktext.text = "give me five。give me six！\n"+"唉。忘了你是鱼";
                break;
            case 13:
                talktext.text = "不如以后我给你写信吧。\n"+"好就吐泡泡。";
                break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }//处理不同的点击对话文本

        // Uses the same timing as the small-fish Talk: the panel and line appear at 1.15 s, the
        // line hides at 2.5, the reply shows at 3.85, the reply and panel hide at 5, and the
        // buttons return at 6.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5f);
        Invoke("buttonshow", 6f);
    }

    /// <summary>
    /// The picture appears at 1.45 s and hides at 2.5, the panel and caption appear at 3.5 and hide
    /// at 5, and the buttons return at 6. Grass and Doll get the same schedule through flow.
    /// </summary>
    public void Feed()//按钮二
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

    public void Grass()//按钮三
    {
        feed++;
        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");

        flow();
    }

    public void Clean()//按钮四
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
    /// Assigns its caption and picture before flow, since flow's delayed calls read text and show.
    /// </summary>
    public void Doll()//按钮五
    {
        feed++;
        text = GameObject.Find("dolltext");
        show = GameObject.Find("doll");
        flow();
    }

    /// <summary>
    /// Runs the usual picture-and-caption timeline, then a second caption. At 6 s sexShow swaps the
    /// text and shows it with the panel, at 7.5 texthide hides them, and the buttons return at 8.5
    /// rather than 6.
    /// </summary>
    public void Sex()//按钮六
    {
        buttonhind();
        feed++;
        text = GameObject.Find("sextext");
        // Sextext refers to the same object as text, so texthide and sexShow both act on this
        // caption.
        Sextext = text.GetComponent<Text>();
        Sextext.text  = "尝试配种……\n配种失败";
        show = GameObject.Find("sex");

        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5f);

        Invoke("sexShow", 6f);
        Invoke("texthide", 7.5f);
        Invoke("buttonshow", 8.5f);
    }

    /// <summary>
    /// Works through the text and Sextext values that Sex assigned, both of which point to the same
    /// caption object.
    /// </summary>
    void sexShow()
    {
        Sextext.text = "鱼悠悠已经太大了，把其他鱼都吓跑了";
        text.SendMessage("Show");
        image.SendMessage("Show");
    }

    public void buttonhind()//按钮隐藏
    {
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
        dollbutton.SendMessage("Hide");
        sexbutton.SendMessage("Hide");
    }

    public void texthide()//隐藏文本
    {
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }

    public void buttonshow()//按钮和文字恢复
    {
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        dollbutton.SendMessage("Show");
        sexbutton.SendMessage("Show");

        // The threshold here is 13: the 13th action's timeline ends in NewChoose, which hides the
        // freshly shown buttons again. test adds 12, so one more action reaches it.
        if(feed >= 13)
        {
            NewChoose();
        }
    }

    public void nothing()
    {

    }

    public void anythinghide()//图片隐藏
    {
        show.SendMessage("Hide");
    }

    public void showimage()//图片恢复
    {
        show.SendMessage("Show");
    }

    public void textshow()//初始文本
    {
        image.SendMessage("Show");
        text.SendMessage("Show");
    }

    public void flow()//复合方法
    {
        buttonhind();

        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6f);
    }

    public void talkshow()//回复文本
    {
        image.SendMessage("Show");
        talktext.SendMessage("Show");
    }

    public void talkhide()//回复文本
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
    }//回复文本显示隐藏

    /// <summary>
    /// Entered from buttonshow and again after each of the first three prompt taps, and it stops
    /// ads on every run.
    /// </summary>
    public void NewChoose()
    {
        buttonhind();
        ads.Stop();
        image.SendMessage("Show");

        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");

    }//按钮隐藏，出现选择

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

    /// <summary>
    /// Taps 1 to 3 each set a new prompt text and bring the prompt back through NewChoose; the
    /// fourth tap shows eat and no instead.
    /// </summary>
    public void whatchoose()//选择
    {
        switch (choose)
        {
            case 1:
                choosetext.text = "想想确实蛮有成就感。但它现在的食量实在是惊人\n感觉逐渐变成一个负担了。";
                Invoke("NewChoose", 0.5f);
                break;
            case 2:
                choosetext.text = "而且个头也超过了菜市场里所有的鱼……\n让人好奇味道是否也是……";
                Invoke("NewChoose", 0.5f);
                break;
            case 3:
                choosetext.text = "要不要吃了它呢？";
                Invoke("NewChoose", 0.5f);
                break;
            default:
                Invoke("Showchoosebutton", 0.5f);
                break;
        }
    }

    /// <summary>
    /// Declining the first time leads here rather than straight to noeat. The eat and no buttons
    /// hide, the againtext message shows from 1.15 s to 2.5 s, and at 3.85 s the againeat and
    /// againnot buttons appear.
    /// </summary>
    public void chooseagain()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");

        Invoke("againshow",1.15f);
        Invoke("againhide",2.5f);
        Invoke("againchooseshow",3.85f);
    }

    void againshow()
    {
        // Found by name when it is shown, and stored in againtext for againhide.
        againtext = GameObject.Find("againtext");
        image.SendMessage("Show");
        againtext.SendMessage("Show");
    }

    void againhide()
    {
        image.SendMessage("Hide");
        againtext.SendMessage("Hide");
    }

    /// <summary>
    /// These are local lookups, so noeat finds the same two objects by name again in order to hide
    /// them.
    /// </summary>
    void againchooseshow()
    {
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Show");
        againnot.SendMessage("Show");
    }

    /// <summary>
    /// Final decline: hides the second pair of buttons, shows the text for 1.5 s, covers the screen
    /// with black, and loads HugeFish at 2.5 s.
    /// </summary>
    public void noeat()//直接显示文本，不在让你选
    {
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Hide");
        againnot.SendMessage("Hide");

        image.SendMessage("Show");
        noeatfish.SendMessage("Show");

        Invoke("minddlefish", 1.5f);
        Invoke("middlee",2.5f);
    }

    /// <summary>
    /// Hides only the first eat/no pair, shows the black cover, and loads EatBigFish after 1.75 s.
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
        SceneManager.LoadScene("EatBigFish");
    }

    public void minddlefish()//失落场景的文本和切换
    {
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    void middlee()
    {
        SceneManager.LoadScene("HugeFish");
    }

    public void test()//方便测试最后一幕
    {
        feed += 12;
    }

    void entranceText()
    {
        image.SendMessage("Show");
        entrancetext.SendMessage("Show");
        entrancebutton.SendMessage("Show");
    }//进入游戏的第一幕

    /// <summary>
    /// Each tap advances entrance, and EntranceShow acts 1.25 s later. Taps 1 to 3 show new text
    /// along with the button, and the fourth hides the panel and shows the action buttons after
    /// 0.15 s.
    /// </summary>
    public void EntranceMove()//进入游戏的方法
    {
        entrance++;
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow", 1.25f);
    }

    void EntranceShow()//文本处理
    {
        switch (entrance)
        {
            case 1:
                entrancetext.text = "它已经长得很大了，身上冒出了奇怪的胡须和鱼鳍\n"+"现在它在鱼缸里的游动变得有些困难了";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text = "而你懒得去给它买个大点的新鱼缸\n"+"所谓感情啊……也就是这么一回事吧";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 3:
                entrancetext.text = "你有什么想做的事情么？";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 4:
                image.SendMessage("Hide");
                Invoke("buttonshow",0.15f);
                break;
        }
    }

}
