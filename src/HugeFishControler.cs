/*
 * Drives one story scene as a chain of timed steps. Each public method acts as a button handler:
 * it shows or hides scene objects through SendMessage and schedules the next step with Invoke by
 * method name, so renaming a scheduled method breaks its chain without a compile error. One
 * counter, feed, is raised by all six care actions. It picks the line that Talk and Paper show,
 * and once it reaches 12 it ends free play and opens the choice prompt. From there, choose and
 * gameovercount step through narration one click at a time until EnddingStart loads, while eat, no
 * and the again buttons lead to EatBigFish or HugeFish instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/*
 * 肥鱼关卡控制器
 * 控制剧情走向
 * 需要调用公共控制类：EnddingControler（在EnddingScene中调用）
 */
public class HugeFishControler : MonoBehaviour
{
    //计数器
    private int feed, choose, entrance, gameovercount;

    public GameObject food, grass, clean;//实验用
    public GameObject foodbutton, glassbutton, cleanbutton, talkbutton, touchbutton, paperbutton, choosebutton, entrancebutton,
        image, eat, no, black;//界面UI元素
    /// <summary>
    /// text and show are rebound by each action before its Invoke chain starts, so every scheduled
    /// step acts on whichever objects the most recent action looked up.
    /// </summary>
    private GameObject text, show, againtext, gameoverbutton;//文字内容

    /// <summary>
    /// talktext is looked up again in both Talk and Paper, so talkshow and talkhide act on
    /// whichever bubble was bound last; gameovertext is set only in gameovershow.
    /// </summary>
    private Text talktext, dolltext, Sextext, gameovertext;//文字内容
    public Text choosetext, noeatfish,entrancetext;//文字内容

    /// <summary>
    /// ads is stopped whenever the choice prompt opens; ads2 is started at game over only if it is
    /// not already playing.
    /// </summary>
    public AudioSource ads, ads2;//音乐

    private void Start()
    {
        // The action buttons are first shown when the intro reaches its seventh step and schedules
        // buttonshow.
        Invoke("entranceText", 1.0f);//实验用：换场景的时候开始被换出来
    }
    private void Update()
    {
    }


    /*
     * 各按键方法
     * talk说话 
     * paper念书
     * feed吃东西
     * grass换鱼缸
     * clean换水
     * touch摸摸
     * buttonhide按键隐藏
     * texthide文字隐藏
     * buttonshow按键显示
     * 其他都是文字隐藏或者显示或者各种事件发生
     */
    public void Talk()
    {
        // feed is shared by every care action, so the case chosen below reflects the total number
        // of actions so far; e.g. after Feed, Clean and touch, the first Talk sees feed 4 and
        // shows case 4.
        feed++;//用于判断遇到的次数
        // GameObject.Find returns only active objects, so the talk bubble must be active here or
        // GetComponent is called on null.
        talktext = GameObject.Find("talktext").GetComponent<Text>();

        // Hiding the buttons first keeps a second action from rebinding text and talktext while
        // this action's scheduled steps are still pending.
        buttonhind();
        text = GameObject.Find("answertext");
        // Any count above 13 falls through to the default line.
        switch (feed)
        {
            case 1:
                talktext.text = "看看你，怎么肥成这样了。\n什么……鱼食喂多了。怪我咯？"; break;
            case 2:
                talktext.text = "看你这残念的脸……"; break;
            case 3:
                talktext.text = "笑一笑嘛。快点笑"; break;
            case 4:
                talktext.text = "你再大一点，鱼缸就要住不下了，\n怎么办呀？"; break;
            case 5:
                talktext.text = "不是说鱼缸小了鱼会长不大么……\n你是怎么回事？"; break;
            case 6:
                talktext.text = "你倒是游一游啊，老待在一个地方不好。"; break;
            case 7:
                talktext.text = "你把水草挤扁了你造么"; break;
            case 8:
                talktext.text = "大块的鱼食已经撒不进去了。\n只好给你小块的了。"; break;
            case 9:
                talktext.text = "我们认识多久了呢……数一数。\n哎。你记得么？"; break;
            case 10:
                talktext.text = "为什么我怎么吃都不胖，你一吃就这么胖啊？"; break;
            case 11:
                talktext.text = "来看我两眼。两只眼一起看我。\n哎——为什么不理我？"; break;
            case 12:
                talktext.text = "据说鱼是没有眼皮的。那你有眼屎么？"; break;
            case 13:
                talktext.text  = "不如以后我给你写信吧。\n好就吐泡泡。"; break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……"; break;
        }
        // Timings count from this call: bubble shown at 1.15 s, hidden at 2.5 s, reply shown at
        // 3.85 s, hidden at 5.0 s, buttons back at 6.0 s, when buttonshow also checks the feed
        // threshold.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }
    public void Paper()
    {
        feed++;//用于判断遇到的次数
        // Paper reuses talktext for the paper bubble, so the shared talkshow and talkhide steps
        // serve both methods.
        talktext = GameObject.Find("papertext").GetComponent<Text>();

        buttonhind();
        text = GameObject.Find("happytext");
        // Same shared counter as Talk; counts above 15 get the default line.
        switch (feed)
        {
            case 1:
                talktext.text = "你给鱼悠悠念了一篇关于南边洪水的报道"; break;
            case 2:
                talktext.text = "你给鱼悠悠念了一篇关于医药科研获得重大突破的报道"; break;
            case 3:
                talktext.text = "你给鱼悠悠念了一篇关于各地出现食物中毒的报道"; break;
            case 4:
                talktext.text = "你给鱼悠悠念了一篇关于明天有雨的报道"; break;
            case 5:
                talktext.text = "你给鱼悠悠念了一篇关于TFboys巡回演出的报道"; break;
            case 6:
                talktext.text = "你给鱼悠悠念了一篇关于奥斯卡金像奖花落谁家的报道"; break;
            case 7:
                talktext.text = "你给鱼悠悠念了一篇关于明天会有流星雨的报道"; break;
            case 8:
                talktext.text = "你给鱼悠悠念了一篇关于某影星出轨婚姻破裂的报道"; break;
            case 9:
                talktext.text = "你给鱼悠悠念了一篇关于天下安详，世界和平的报道"; break;
            case 10:
                talktext.text = "你给鱼悠悠念了一篇关于股票大跌的报道"; break;
            case 11:
                talktext.text = "你给鱼悠悠念了一篇关于羊毛衫走红的报道"; break;
            case 12:
                talktext.text = "你给鱼悠悠念了一篇关于如何分辨有毒蘑菇的报道"; break;
            case 13:
                talktext.text = "你唱了一曲不知名的英文歌"; break;
            case 14:
                talktext.text = "你唱了一曲那些年"; break;
            case 15:
                talktext.text = "你胡乱唱了一曲@#￥%#……%￥#……&"; break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……"; break;
        }
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }

    public void Feed()
    {
        feed++;//用于判断遇到的次数
        // Feed, Clean, Grass and touch differ only in which caption and picture they bind; the
        // timeline after that is the one in flow.
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");

        buttonhind();
        // The picture shows at 1.45 s and hides at 2.5 s, the caption with image shows at 3.5 s
        // and hides at 5.0 s, and the buttons return at 6.0 s.
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }
    public void Grass()
    {
        feed++;//用于判断遇到的次数

        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");
        //flow为过程合集
        flow();
    }
    public void Clean()
    {
        feed++;//用于判断遇到的次数
        text = GameObject.Find("cleantext");
        show = GameObject.Find("clean");

        buttonhind();
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.5f);
        Invoke("textshow", 3.5f);
        Invoke("texthide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }
    //摸摸
    public void touch()
    {
        feed++;//用于判断遇到的次数

        text = GameObject.Find("touchtext");
        show = GameObject.Find("touch");
        //flow为过程合集
        flow();
    }
    //按键隐藏
    public void buttonhind()
    {
        // Only the six action buttons are hidden; choosebutton, eat, no and the again buttons keep
        // their state.
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
        touchbutton.SendMessage("Hide");
        paperbutton.SendMessage("Hide");
    }
    //文字隐藏
    public void texthide()
    {
        // Reads text at call time, so it hides whatever caption the last action bound.
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }
    //按键显示
    //若次数过多则开始走事件，隐藏按键
    public void buttonshow()
    {
        // The buttons are shown before the threshold check, so at feed 12 or more they are shown
        // and hidden again within this same call.
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        touchbutton.SendMessage("Show");
        paperbutton.SendMessage("Show");
        // Example: eleven actions leave feed at 11 and the buttons come back; the twelfth action
        // makes feed 12, and this branch covers the scene with black and opens the choice prompt
        // 1.5 s later.
        if (feed >= 12)
        {
            buttonhind();
            black.SendMessage("Show");
            Invoke("NewChoose", 1.5f);
        }
    }
    public void anythinghide()
    {
        // show is the picture bound by the last Feed, Grass, Clean or touch; Talk and Paper never
        // set it.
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
        // Grass and touch bind text and show and then call this, so the binding must come before
        // it.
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
        // SendMessage on a Text component reaches every script on that component's GameObject.
        talktext.SendMessage("Show");
    }
    public void talkhide()
    {
        talktext.SendMessage("Hide");
    }
    public void answershow()
    {
        // text here is the reply object bound by Talk (answertext) or Paper (happytext).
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
        // Music stops every time the prompt opens, including each reopening scheduled by
        // whatchoose.
        ads.Stop();
        image.SendMessage("Show");
        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");//显示结合随后出现的基本是开始剧情发展了
    }
    /*
     * 判断选择的过程
     * 主要内容有之前的选择和后续事件（优先度稍低）
     * 调用过程使用gameover()
     * 
     * Choosetext一定义：判断到最后一个选项的时候结束该事件
     * Showchoose 用于判断显示按键的状态
     * whatchoose 判断是发生的剧情，该方法内容主要为剧情发展的中间事件
     */
    public void Choosetext()// 和按钮绑定用的
    {
        // Hiding the button until whatchoose runs means each click advances choose by exactly one.
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");//显示结合随后出现的基本是开始剧情发展了
        choose++;
        Invoke("whatchoose", 0.95f);
    }
    public void Showchoosebutton()
    {
        // Swaps the prompt's button for the eat and no pair and clears the image behind it.
        eat.SendMessage("Show");
        no.SendMessage("Show");
        choosebutton.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    public void whatchoose()
    {
        // Clicks 1 and 2 set the next narration line and reopen the prompt after 0.5 s; the third
        // click and any later one hide the prompt and start gameover 1 s later.
        switch (choose)
        {
            case 1: choosetext.text = "虽然你也感到十分不妙，却因为拖延症的关系。\n你迟迟没有行动。"; Invoke("NewChoose", 0.5f); break;
            case 2: choosetext.text = "于是有一天，你回到家后发现……"; Invoke("NewChoose", 0.5f); break;
            default: image.SendMessage("Hide"); choosetext.SendMessage("Hide"); choosebutton.SendMessage("Hide");
                Invoke("gameover", 1.0f); break;
        }
    }
    //游戏结束，音乐变化
    private void gameover()
    {
        GameObject gameover = GameObject.Find("gameover");
        // The isPlaying check keeps a repeated call from restarting the track.
        if (!ads2.isPlaying)
            ads2.Play();
        gameover.SendMessage("Show");
        // gameovershow is what first binds gameovertext and shows gameoverbutton, so
        // gameovertextMove can only be clicked after it has run.
        Invoke("gameovershow", 2.0f);
    }

    //结束事件
    //与普通事件不同的是gameovertext是为了在气泡里滚动文字的方法
    private void gameovershow()
    {
        // These lookups repeat on every call, including each re-show from gameovertextmonve, so
        // the objects must still be findable each time.
        gameovertext = GameObject.Find("gameovertext").GetComponent<Text>();
        gameoverbutton = GameObject.Find("gameoverbutton");
        // Rebinding image to newimage lasts for the rest of this instance; every later
        // image.SendMessage targets newimage.
        image = GameObject.Find("newimage");

        image.SendMessage("Show");
        gameovertext.SendMessage("Show");
        gameoverbutton.SendMessage("Show");
    }
    public void gameovertextMove()
    {
        // Counts clicks on gameoverbutton; the text changes 0.95 s after each click, while the
        // bubble is hidden.
        gameovercount++;
        gameovertext.SendMessage("Hide");
        gameoverbutton.SendMessage("Hide");
        Invoke("gameovertextmonve", 0.95f);
    }
    private void gameovertextmonve()
    {
        // Clicks 1 to 4 re-show the bubble after 0.5 s and click 5 after 1.5 s; the sixth click
        // hides the panel and leaves the scene 2 s later.
        switch (gameovercount)
        {
            case 1: gameovertext.text = "死在了满地玻璃渣之中"; Invoke("gameovershow", 0.5f); break;
            case 2: gameovertext.text = "不管相处了多久。"; Invoke("gameovershow", 0.5f); break;
            case 3: gameovertext.text = "鱼总有一死。"; Invoke("gameovershow", 0.5f); break;
            case 4: gameovertext.text = "这一天总算是来了。"; Invoke("gameovershow", 0.5f); break;
            case 5: gameovertext.text = "你也不要太悲伤了。"; Invoke("gameovershow", 1.5f); break;
            default:
                // image is newimage at this point, rebound by gameovershow.
                image.SendMessage("Hide"); choosetext.SendMessage("Hide"); choosebutton.SendMessage("Hide");
                GameObject.Find("gameover").SendMessage("Hide");
                Invoke("toStart", 2.0f);break;
        }
    }
    //切换场景（游戏开始唤醒公共控制器的方法）
    private void toStart()
    {
        // An EnddingControler must sit on this same GameObject, or GetComponent yields null and
        // this line throws before the scene loads.
        GetComponent<EnddingControler>().SendMessage("enddingcount");
        // Loading by name needs EnddingStart in the build's scene list.
        SceneManager.LoadScene("EnddingStart");
    }


    /*
     * 如果第一次没有吃它的肉
     * 则再给一次选择
     * 
     * chooseagain()：再给一次选择
     * againshow() 再给一次选择的说明
     * againhide()  
     * againchooseshow() 再次选择按钮显示
     * 
     * noeat 决定不吃拉拉的肉之后的说明
     * minddlefish 说明隐藏
     * middlee() 回到肥鱼场景
     * 
     * eatfish() 吃肉
     * eateat 进入巨鱼场景
     */
    public void chooseagain()
    {
        // Hiding eat and no first leaves no choice button live during the explanation.
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        // The explanation shows at 1.15 s and hides at 2.5 s, and the again buttons appear at 3.85
        // s.
        Invoke("againshow", 1.15f);
        Invoke("againhide", 2.5f);
        Invoke("againchooseshow", 3.85f);
    }
    private void againshow()
    {
        // Looked up by the name choosetext on every call and kept in againtext for againhide.
        againtext = GameObject.Find("choosetext");
        image.SendMessage("Show");
        againtext.SendMessage("Show");
    }
    private void againhide()
    {
        image.SendMessage("Hide");
        againtext.SendMessage("Hide");
    }
    private void againchooseshow()
    {
        // The second pair of buttons is found by name, not set in the Inspector like eat and no.
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Show");
        againnot.SendMessage("Show");
    }
    public void noeat()
    {
        // Looked up again here, because againchooseshow kept them only in locals.
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Hide");
        againnot.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        // Black shows at 1.5 s, and the HugeFish scene loads at 2.5 s.
        Invoke("minddlefish", 1.5f);
        Invoke("middlee", 2.5f);
    }
    public void eatfish()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        // EatBigFish loads 1.75 s after the black panel shows.
        Invoke("eateat", 1.75f);
    }
    private void eateat()
    {
        SceneManager.LoadScene("EatBigFish");
    }
    public void minddlefish()
    {
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    private void middlee()
    {
        SceneManager.LoadScene("HugeFish");
    }
    public void test()
    {
        // Adds 11 so that a single following action raises feed to at least 12 and buttonshow
        // opens the choice prompt.
        feed = feed + 11;
    }
    /*
     * entranceText（） 游玩过程提问的文本
     * EntranceMove() 按键触发下一个文本
     * EntranceShow() 根据遇到的次数进行变化
     */
    private void entranceText()
    {
        // Scheduled by Start; every later intro step comes through EntranceMove.
        image.SendMessage("Show");
        entrancetext.SendMessage("Show");
        entrancebutton.SendMessage("Show");
    }
    public void EntranceMove()
    {
        // The button stays hidden until EntranceShow shows it again, so each click advances
        // exactly one step.
        entrance++;
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow", 1.25f);
    }
    private void EntranceShow()
    {
        // Steps 1 to 6 set the next line and re-show text and button; step 7 hides the image and
        // calls buttonshow 0.15 s later without re-showing entrancebutton, so no further intro
        // click follows.
        switch (entrance)
        {
            case 1: entrancetext.text = "令人吃惊，感叹造物主的神奇。" +
                    "\n又让人有些恐慌，无法预测接下来的发展。"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 2: entrancetext.text = "我依然尽量满足它的食欲，毕竟那是朋友" +
                            "\n对待朋友是要慷慨的。"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 3: entrancetext.text = "而且它要的只是食物而已，" +
                            "\n没有理由不满足，不是吗？"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 4: entrancetext.text = "不过我依旧没有给它换一个新鱼缸。"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 5: entrancetext.text = "曾经有过的闪念，都很快消失在杂事俗务之中。" +
                            "\n毕竟虽然要慷慨，但不至于要给朋友买新房子吧？"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 6: entrancetext.text = "现在要怎么做呢？"; entrancetext.SendMessage("Show"); entrancebutton.SendMessage("Show"); break;
            case 7:
                image.SendMessage("Hide");
                Invoke("buttonshow", 0.15f);
                break;
            default:
                break;
        }
    }

}
