/*
 * Drives a story scene through timed steps: public methods act as button handlers, show or hide
 * scene objects through SendMessage, and schedule the next step with Invoke by method name, so
 * renaming a scheduled method breaks its chain without a compile error. Start shows the black
 * panel and opens the choice prompt 1 s later, so free play is skipped and feed stays zero unless
 * an action handler runs. Three prompt clicks lead to the game-over panel, whose six clicks step
 * through its narration and then load EnddingStart. eat, no and the again buttons load EatBigFish
 * or HugeFish instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/*
 * 肥鱼关卡控制器
 * 控制剧情走向
 */
public class HugeFishDieControler : MonoBehaviour
{
    //计数器
    private int feed, choose, entrance, gameovercount;

    public GameObject food, grass, clean;//实验用
    public GameObject foodbutton, glassbutton, cleanbutton, talkbutton, touchbutton, paperbutton, choosebutton, entrancebutton,
        image, eat, no, black;//界面UI元素
    /// <summary>
    /// text and show are rebound by each action and read later by that action's scheduled steps.
    /// </summary>
    private GameObject text, show, againtext, gameoverbutton;//文字内容

    /// <summary>
    /// gameovertext is set only in gameovershow, which must run before gameovertextMove.
    /// </summary>
    private Text talktext, dolltext, Sextext, gameovertext;//文字内容
    public Text choosetext, noeatfish, entrancetext;//文字内容

    /// <summary>
    /// ads is started by gameover only when it is not already playing; nothing here stops it.
    /// </summary>
    public AudioSource ads;//音乐

    private void Start()
    {
        // Black goes up first, and the choice prompt follows 1 s later.
        black.SendMessage("Show");
        Invoke("NewChoose", 1.0f);//实验用：换场景的时候开始被换出来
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
        // feed is shared by all six actions, so the case below reflects their total count; it
        // stays zero until some action handler runs.
        feed++;//用于判断遇到的次数
        talktext = GameObject.Find("talktext").GetComponent<Text>();

        // Hidden buttons keep another action from rebinding text and talktext mid-sequence.
        buttonhind();
        text = GameObject.Find("answertext");
        // Counts above 13 fall to the default line.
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
                talktext.text = "不如以后我给你写信吧。\n好就吐泡泡。"; break;
            default:
                talktext.text = "我养的每条鱼最后都死了，你也不例外吧……"; break;
        }
        // Bubble in at 1.15 s, out at 2.5 s, reply in at 3.85 s, out at 5.0 s, and buttons back at
        // 6.0 s, when the feed threshold is checked.
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.5f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5.0f);
        Invoke("buttonshow", 6.0f);
    }
    public void Paper()
    {
        feed++;//用于判断遇到的次数
        // The paper bubble is bound to talktext so that talkshow and talkhide serve Paper as well.
        talktext = GameObject.Find("papertext").GetComponent<Text>();

        buttonhind();
        text = GameObject.Find("happytext");
        // Counts above 15 show the default line.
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
        // Only the bound caption and picture differ between Feed, Clean, Grass and touch; the
        // timing matches flow.
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");

        buttonhind();
        // The picture shows at 1.45 s and hides at 2.5 s, the caption shows at 3.5 s and hides at
        // 5.0 s, and the buttons return at 6.0 s.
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
        // Only the six action buttons; the prompt, eat, no and again buttons are untouched.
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
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }
    //按键显示
    //若次数过多则开始走事件，隐藏按键
    public void buttonshow()
    {
        // All six are shown before the check below, which may hide them again within the same
        // call.
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        touchbutton.SendMessage("Show");
        paperbutton.SendMessage("Show");
        // Example: the eleventh action leaves feed at 11 and play continues; the twelfth makes
        // feed 12, and this branch shows black and reopens the prompt after 1.5 s.
        if (feed >= 12)
        {
            buttonhind();
            black.SendMessage("Show");
            Invoke("NewChoose", 1.5f);
        }
    }
    public void anythinghide()
    {
        // show is bound only by Feed, Grass, Clean and touch.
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
        // Callers must bind text and show before calling, because every step below reads those
        // fields.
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
        // text is answertext after Talk or happytext after Paper.
        text.SendMessage("Show");
    }
    public void answerhide()
    {
        text.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    public void NewChoose()
    {
        // The action buttons are hidden again here in case the prompt opens while they are
        // visible.
        buttonhind();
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
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");//显示结合随后出现的基本是开始剧情发展了
        choose++;
        // The button stays hidden until whatchoose reopens the prompt, so each click raises choose
        // by one.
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
        // choose 1 and 2 set a line and reopen the prompt after 0.5 s; the third click, or any
        // later one, hides it and starts gameover 1 s later.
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
        // The isPlaying check stops a repeated call from restarting the track.
        if (!ads.isPlaying)
            ads.Play();
        gameover.SendMessage("Show");
        // gameovershow both binds gameovertext and shows the button that drives gameovertextMove.
        Invoke("gameovershow", 2.0f);
    }

    //结束事件
    //与普通事件不同的是gameovertext是为了在气泡里滚动文字的方法
    private void gameovershow()
    {
        // These lookups repeat on each call, so the objects must be findable every time the bubble
        // is re-shown.
        gameovertext = GameObject.Find("gameovertext").GetComponent<Text>();
        gameoverbutton = GameObject.Find("gameoverbutton");
        // From here on, image means newimage for every later Show or Hide in this instance.
        image = GameObject.Find("newimage");

        image.SendMessage("Show");
        gameovertext.SendMessage("Show");
        gameoverbutton.SendMessage("Show");
    }
    public void gameovertextMove()
    {
        // Each click on gameoverbutton counts once; the text changes 0.95 s later, while the
        // bubble is hidden.
        gameovercount++;
        gameovertext.SendMessage("Hide");
        gameoverbutton.SendMessage("Hide");
        Invoke("gameovertextmonve", 0.95f);
    }
    private void gameovertextmonve()
    {
        // Clicks 1 to 4 re-show after 0.5 s and click 5 after 1.5 s; the sixth click clears the
        // panel and loads EnddingStart 1.5 s later.
        switch (gameovercount)
        {
            case 1: gameovertext.text = "死在了满地玻璃渣之中"; Invoke("gameovershow", 0.5f); break;
            case 2: gameovertext.text = "不管相处了多久。"; Invoke("gameovershow", 0.5f); break;
            case 3: gameovertext.text = "鱼总有一死。"; Invoke("gameovershow", 0.5f); break;
            case 4: gameovertext.text = "这一天总算是来了。"; Invoke("gameovershow", 0.5f); break;
            case 5: gameovertext.text = "你也不要太悲伤了。"; Invoke("gameovershow", 1.5f); break;
            default:
                image.SendMessage("Hide"); choosetext.SendMessage("Hide"); choosebutton.SendMessage("Hide");
                GameObject.Find("gameover").SendMessage("Hide");
                Invoke("toStart", 1.5f);break;
        }
    }
    //切换场景
    private void toStart()
    {
        // The scene must be in the build's scene list for loading by name.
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
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        // Explanation at 1.15 s, hidden at 2.5 s, again buttons shown at 3.85 s.
        Invoke("againshow", 1.15f);
        Invoke("againhide", 2.5f);
        Invoke("againchooseshow", 3.85f);
    }
    private void againshow()
    {
        // Found by the name choosetext each time and kept so that againhide can hide it.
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
        // The second pair of buttons is found by name and must be active.
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Show");
        againnot.SendMessage("Show");
    }
    public void noeat()
    {
        // Found again by name, since againchooseshow held them only as locals.
        GameObject againeat = GameObject.Find("againeat");
        GameObject againnot = GameObject.Find("againnot");
        againeat.SendMessage("Hide");
        againnot.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        // Black appears at 1.5 s, and HugeFish loads at 2.5 s.
        Invoke("minddlefish", 1.5f);
        Invoke("middlee", 2.5f);
    }
    public void eatfish()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        // EatBigFish loads 1.75 s after black is shown.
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
        // Adds 11, so one more action raises feed to 12 or more and triggers the prompt in
        // buttonshow.
        feed = feed + 11;
    }
    /*
     * entranceText（） 游玩过程提问的文本
     * EntranceMove() 按键触发下一个文本
     * EntranceShow() 根据遇到的次数进行变化
     */
    private void entranceText()
    {
        // Shows the first intro panel; EntranceMove steps through the rest.
        image.SendMessage("Show");
        entrancetext.SendMessage("Show");
        entrancebutton.SendMessage("Show");
    }
    public void EntranceMove()
    {
        // Hiding the button until EntranceShow restores it makes each click advance one step.
        entrance++;
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow", 1.25f);
    }
    private void EntranceShow()
    {
        // Steps 1 to 6 set a line and re-show text and button; step 7 hides the image and
        // schedules buttonshow after 0.15 s, leaving entrancebutton hidden so the intro ends
        // there.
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
