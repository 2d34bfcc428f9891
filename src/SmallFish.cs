/*
 * Runs a small pet-fish scene in which the player talks, sings, feeds and cleans through buttons,
 * and after enough actions is asked whether to eat the fish, which loads one of two scenes. Every
 * step is a delayed Invoke of a method by name, and every UI change is a SendMessage of Show or
 * Hide to a scene object. Each action raises the shared counter feed and stores the objects to
 * animate in text, show or talktext. It then hides the buttons and schedules steps that read those
 * fields, ending with buttonshow. Separate counters drive the opening text and the final choice,
 * each advanced by a button and read by a delayed switch.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class SmallFish : MonoBehaviour
{
    /// <summary>
    /// Counts every care action. It picks the Talk and Sing lines, and at 15 or more it makes
    /// buttonshow start the choice dialogue.
    /// </summary>
    int feed;
    /// <summary>
    /// Step counter for the choice dialogue, raised by Choosetext and read by whatchoose.
    /// </summary>
    int choose;
    /// <summary>
    /// Step counter for the opening text, raised by EntranceMove and read by EntranceShow.
    /// </summary>
    int entrance;
    //图片
    public GameObject food;
    public GameObject grass;
    public GameObject clean;
    //UI即按钮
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

    /// <summary>
    /// Set by each action to its reply or caption object. The delayed callbacks read whatever the
    /// most recent action stored here.
    /// </summary>
    GameObject text;
    /// <summary>
    /// Set by Feed, Clean, Grass and Sugar to the picture object that showimage and anythinghide
    /// toggle.
    /// </summary>
    GameObject show;

    /// <summary>
    /// Set by Talk or Sing to the line that talkshow and talkhide toggle.
    /// </summary>
    Text talktext;
    public Text choosetext;
    public Text noeatfish;
    public Text entrancetext;

    public AudioSource ads;

    void Start()
    {
        // The opening text appears one second after the scene starts.
        Invoke("entranceText", 1f);
    }

    void Update()
    {

    }

    public void Talk()
    {
        feed++;
        // GameObject.Find returns only active objects, so talktext and answertext must be active
        // in the hierarchy when Talk runs.
        talktext = GameObject.Find("talktext").GetComponent<Text>();
        buttonhind();//按钮隐藏
        text = GameObject.Find("answertext");
        // feed has just been raised and is shared with every other action, so the line depends on
        // the total count. For example, after three feeds the first Talk shows case 4, and from 16
        // on the default line repeats.
        switch (feed)
        {
            case 1: talktext.text = "稍小鱼悠悠啊，今天你好不好啊？"; break;
            case 2: talktext.text = "跟我一起做运动，脖子扭扭屁股扭扭。\n鱼鳍扭扭，鱼头扭扭"; break;
            case 3: talktext.text = "鱼悠悠呀，你觉得自己怎么煮会比较好吃呢？"; break;
            case 4: talktext.text = "如果今年有厄尔尼诺现象，那就是清蒸鱼的好年份"; break;
            case 5: talktext.text = "再吐泡泡我打你哦。"; break;
            case 6: talktext.text = "你看看人家的鱼，哪有像你这样天天吐泡泡的？"; break;
            case 7: talktext.text = "哎……为什么没有人喜欢我。"; break;
            case 8: talktext.text = "鱼悠悠，你想快点长大的话，就要喝成长快乐。"; break;
            case 9: talktext.text = "我的唱歌很好听对不对？"; break;
            case 10: talktext.text = "今天我心情好差啊……鱼悠悠陪陪我吧。"; break;
            case 11: talktext.text = "喜欢的电影被禁了，怎么办好呢。"; break;
            case 12: talktext.text = "你作为鱼类，有一个优点，永远都不会忘了喝水。"; break;
            case 13: talktext.text = "我肯定不是一个好主人，但我会是一个好厨师\n……你会相信我的吧？"; break;
            case 14: talktext.text = "如果有一天，我老无所依。\n请把我埋在，在那公墓里。"; break;
            case 15: talktext.text = "哎……如果你是一条大鱼就好了。"; break;
            default: talktext.text = "我养的每条鱼最后都死了，你也不例外吧……";break;
        }
        //调用
        Invoke("talkshow", 1.15f);
        // With the talkshow call above, this is the timeline: the line shows at 1.15 s, hides at
        // 2.5 s, the reply shows at 3.85 s, the reply and backdrop hide at 5 s, and the buttons
        // return at 6 s. Invoke names its callbacks as strings, so renaming one breaks it without
        // a compile error.
        Invoke("talkhide", 2.50f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5f);
        Invoke("buttonshow", 6.00f);
    }

    public void Sing()
    {
        feed++;
        // Sing reuses the talktext field and the talkshow and talkhide callbacks, pointing them at
        // singtext and happytext instead.
        talktext = GameObject.Find("singtext").GetComponent<Text>();
        buttonhind();
        text = GameObject.Find("happytext");
        switch (feed)
        {
            case 1:talktext.text = "你唱了一曲青藏高原"; break;
            case 2: talktext.text = "你唱了一曲我爱北京天安门"; break;
            case 3: talktext.text = "你唱了一曲小苹果"; break;
            case 4:talktext.text = "你唱了一曲爱要坦荡荡"; break;
            case 5:talktext.text = "你唱了一曲最炫民族风"; break;
            case 6:talktext.text = "你唱了一曲夕阳红"; break;
            case 7:talktext.text = "你唱了一曲两只蝴蝶"; break;
            case 8:talktext.text = "你唱了一曲青春修炼手册"; break;
            case 9:talktext.text = "你唱了一曲白月光"; break;
            case 10:talktext.text = "你唱了一曲进击的巨人主题曲 \n红莲的……唱到一半忘词了"; break;
            case 11:talktext.text = "你唱了一曲这里的山路十八弯"; break;
            case 12:talktext.text = "你唱了一曲美丽新世界"; break;
            case 13:talktext.text = "你唱了一曲不知名的英文歌"; break;
            case 14:talktext.text = "你唱了一曲那些年"; break;
            case 15:talktext.text = "你胡乱唱了一曲@#￥%#……%￥#……&"; break;
            default: talktext.text = "我养的每条鱼最后都死了，你也不例外吧……"; break;
        }
        Invoke("talkshow", 1.15f);
        Invoke("talkhide", 2.50f);
        Invoke("answershow", 3.85f);
        Invoke("answerhide", 5f);
        Invoke("buttonshow", 6.00f);
    }

    public void Feed()
    {
        feed++;
        text = GameObject.Find("feedtext");
        show = GameObject.Find("feed");
        buttonhind();
        // The picture shows at 1.45 s and hides at 2.5 s. The caption and backdrop show at 3.5 s
        // and hide at 5 s, and the buttons return at 6 s.
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.50f);
        Invoke("textshow", 3.50f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6.00f);
    }

    public void Grass()
    {
        feed++;
        text = GameObject.Find("grasstext");
        show = GameObject.Find("grass");
        // Grass and Sugar run the same timed sequence through flow, which Feed and Clean write out
        // inline.
        flow();
    }

    public void Clean()
    {
        feed++;
        text = GameObject.Find("cleantext");
        show = GameObject.Find("clean");
        buttonhind();
        Invoke("showimage", 1.45f);
        Invoke("anythinghide", 2.50f);
        Invoke("textshow", 3.50f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6.00f);
    }

    public void Sugar()
    {
        feed++;
        text = GameObject.Find("sugartext");
        show = GameObject.Find("sugar");
        flow();
    }

    //隐藏组
    public void buttonhind()
    {
        // SendMessage calls a Hide method on the target's components and, by default, logs an
        // error if none exists.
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

    //显示
    public void buttonshow()
    {
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        singbutton.SendMessage("Show");
        sugarbutton.SendMessage("Show");
        // This check runs at the end of every action's sequence. From 15 actions on, NewChoose
        // hides the buttons that were just shown and opens the choice dialogue.
        if(feed >= 15)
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
        Invoke("anythinghide", 2.50f);
        Invoke("textshow", 3.50f);
        Invoke("texthide", 5f);
        Invoke("buttonshow", 6.00f);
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

    //选择
    public void NewChoose()
    {
        // The background audio stops before the choice dialogue begins.
        ads.Stop();
        buttonhind();
        image.SendMessage("Show");
        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");
    }

    public void Choosetext()
    {
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");
        choose++;
        // The counter is raised before the delay, so whatchoose sees the new value. The first
        // press gives 1 and the opening thought, the second gives 2 and the question, and the
        // third gives 3 and the answer buttons.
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
        switch (choose)
        {
            case 1:
                choosetext.text = "你每天被自己的某种想法困扰着。\n就在今天，你觉得应该做出一个决定了。就是现在……";
                Invoke("NewChoose", 0.5f);
                break;
            case 2:
                choosetext.text = "你要把鱼悠悠杀来吃吗？";
                Invoke("NewChoose", 0.5f);
                break;
            // From the third press on, the dialogue ends with the eat and no buttons instead of
            // another prompt.
            default:
                Invoke("Showchoosebutton", 0.5f);
                break;
        }
    }

    public void noeat()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        // The message shows for 1.5 s, then the screen goes black, and one second later the next
        // scene loads.
        Invoke("minddlefish", 1.5f);
        Invoke("middlee", 2.5f);
    }

    public void eatfish()
    {
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        // The black cover shows for 1.75 s before eateat loads the next scene.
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

    public void test()
    {
        // Brings the count to where the next action reaches 15. From 0 it goes to 14, one Feed
        // then makes 15, and that Feed's buttonshow at 6 s opens the choice dialogue.
        feed += 14;
    }

    //入口处的文字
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
        // EntranceShow reads the counter 1.25 s later. Steps 1 and 2 show the next opening line
        // with its button again, and step 3 hides the backdrop and brings up the action buttons.
        Invoke("EntranceShow", 1.25f);
    }

    void EntranceShow()
    {
        switch (entrance)
        {
            case 1:
                entrancetext.text = "看着小鱼慢慢长大，还是蛮有成就感的。\n养鱼的乐趣大概就是如此吧。。";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text = "你想要做什么？";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 3:
                image.SendMessage("Hide");
                // This goes through buttonshow, so if feed is already 15 or more the choice
                // dialogue opens at once.
                Invoke("buttonshow", 0.15f);
                break;
            default:
                break;
        }
    }
}
