/*
 * Runs the middle-fish stage. A two-line entrance dialog leads to six action buttons. Each action
 * adds one to feed, hides the buttons, plays its panels and captions on an Invoke schedule and
 * restores the buttons, and Sex takes longer than the rest. Panels, captions and buttons are shown
 * or hidden through SendMessage, so any component on them with Show and Hide methods, such as
 * Alpha, does the fading. The text and show fields carry the current caption and panel from an
 * action to its delayed steps. When the buttons return with feed at 11 or more, the eat-or-not
 * dialog opens: eating loads EatMiddleFish, and refusing loads BigFish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackMiddle : MonoBehaviour
{   
    /// <summary>
    /// Picks the Talk line, and at 11 or more makes buttonshow open the eating choice. Write and
    /// Sex raise it too.
    /// </summary>
    int feed=0;//玩家对鱼的操作总次数
    /// <summary>
    /// Counts Choosetext clicks. Clicks 1 and 2 bring a new line, and click 3 brings the eat and no
    /// buttons.
    /// </summary>
    int choose=0;//选择的次数
    /// <summary>
    /// Counts EntranceMove clicks and is read by EntranceShow.
    /// </summary>
    int entrance=0;
    public GameObject food;//玩家投食
    public GameObject grass;//玩家添加水草
    public GameObject clean;//玩家换水
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject writebutton;//玩家写信
    public GameObject sexbutton;//玩家尝试配种
    public GameObject choosebutton;//是否要吃鱼
    public GameObject entrancebutton;//看他长大后的变化
    public GameObject image;
    public GameObject eat;//是否要吃鱼
    public GameObject no;//是否要吃鱼
    public GameObject black;//黑屏遮罩
    private GameObject text;//文字显示框
    private GameObject show;//展示框，与玩家操作相关
    private Text talktext;//玩家说的话
    /// <summary>
    /// One Text carries both steps of the Write exchange.
    /// </summary>
    private Text writetext;//写信的文字
    private Text Sextext;//配种文字
    public Text choosetext;
    public Text noeatfish;//拒绝吃鱼的对话
    public Text entrancetext;//先前过场动画的对话
    // Start is called before the first frame update
    void Start()
    {   
        // The action buttons stay hidden until the entrance dialog has been clicked through.
        Invoke("entranceText",1);
    }

    // Update is called once per frame
    void Update()
    {   
        
    }
    /// <summary>
    /// The line is picked by feed after the increment: the first Talk shows case 1, and from 12 on
    /// the default line repeats. Other actions also raise feed, so they skip talk lines.
    /// </summary>
    public void Talk(){
        feed++;
        // GameObject.Find only returns active objects, so talktext and answertext must stay active
        // while faded out.
        talktext=GameObject.Find("talktext").GetComponent<Text>();
        buttonhind();//把按钮都关掉
        text=GameObject.Find("answertext");
        switch(feed){
            case 1:
                talktext.text="中鱼悠悠啊，今天你好不好啊。";
                break;
            case 2:
                talktext.text="你看起来越来越漂亮了呢。";
                break;
            case 3:
                talktext.text="我们见面有一个月了吧？是不是该庆祝一下？";
                break;    
            case 4:
                talktext.text="你的鱼鳞稍微有点丑";
                break;
            case 5:
                talktext.text="我猜你根本不知道你自己是什么品种的。\n虽然我也不知道……";
                break;
            case 6:
                talktext.text="在水下面可以听清我说的话吗？";
                break;
            case 7:
                talktext.text="你是只能吃的宠物。";
                break;
            case 8:
                talktext.text="你知道你天生的使命吗？也许是被人吃掉……";
                break;
            case 9:
                talktext.text="你知道我的生日在什么时候吗？\n就在你生日的一周后哦。好巧呢是不是。";
                break;
            case 10:
                talktext.text="你是个笨蛋吧。我叫你你没听见么";
                break;
            case 11:
                talktext.text="如果你能学说话，我要在你面前打lol";
                break;
            default:
                talktext.text="我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }
        // The player line shows from 1.15 to 2.5 s and the answer from 3.85 to 5 s. The buttons
        // come back at 6 s.
        Invoke("talkshow",1.15f);//说话框出现
        Invoke("talkhide",2.5f);
        Invoke("answershow",3.85f);
        Invoke("answerhide",5);
        Invoke("buttonshow",6);
    }
    /// <summary>
    /// Same steps and times as flow, written out in place.
    /// </summary>
    public void Feed(){//投喂
        feed++;
        text=GameObject.Find("feedtext");
        show=GameObject.Find("feed");
        buttonhind();//把按钮都关掉
        Invoke("showimage",1.45f);
        Invoke("anythinghide",2.5f);
        Invoke("textshow",3.5f);
        Invoke("texthide",5);
        Invoke("buttonshow",6);
    }
    /// <summary>
    /// Sets text and show first because flow's delayed steps read them.
    /// </summary>
    public void Grass(){//加水草
        feed++;
        text=GameObject.Find("grasstext");
        show=GameObject.Find("grass");
        flow();//配置和不同操作一起出现的展示框，并且事件是相同的
    }
    /// <summary>
    /// Repeats the Feed schedule with the cleaning panel and caption.
    /// </summary>
    public void Clean(){//换水
        feed++;
        text=GameObject.Find("cleantext");
        show=GameObject.Find("clean");
        buttonhind();//把按钮都关掉
        Invoke("showimage",1.45f);
        Invoke("anythinghide",2.5f);
        Invoke("textshow",3.5f);
        Invoke("texthide",5);
        Invoke("buttonshow",6);
        
    }
    /// <summary>
    /// Timing matches Talk: the letter line shows from 1.15 to 2.5 s, the fish's reply from 3.85 to
    /// 5 s, and the buttons return at 6 s.
    /// </summary>
    public void Write(){//写信

        buttonhind();
        feed++;
        writetext=GameObject.Find("writetext").GetComponent<Text>();
        // Reset on every call because fishow overwrites the same Text with the reply.
        writetext.text="你给我写日记。";
        Invoke("writeshow",1.15f);
        Invoke("writehide",2.5f);
        Invoke("fishow",3.85f);
        Invoke("fishhide",5);
        Invoke("buttonshow",6);
    }
    private void writeshow(){
        image.SendMessage("Show");
        writetext.SendMessage("Show");
    }
    private void writehide(){
        writetext.SendMessage("Hide");
    }
    /// <summary>
    /// Swaps the wording on the still-hidden Text before showing it again, so the reply fades in
    /// without the letter line.
    /// </summary>
    private void fishow(){
        writetext.text="鱼悠悠鄙视的翻了个白眼。";
        writetext.SendMessage("Show");
    }
    private void fishhide(){
        writetext.SendMessage("Hide");
        image.SendMessage("Hide");
    }
     /// <summary>
     /// Follows the flow schedule, then shows a second caption at 6 s and hides it at 7.5 s. The
     /// buttons return at 8.5 s, 2.5 s later than for the other actions.
     /// </summary>
     public void Sex(){
        buttonhind();
        feed++;
        text=GameObject.Find("sextext");
        Sextext=text.GetComponent<Text>();
        // Set on every call because sexShow replaces the wording on the shared Text.
        Sextext.text="尝试配种……\n配种失败";
        show=GameObject.Find("sex");
        Invoke("showimage",1.45f);
        Invoke("anythinghide",2.5f);
        Invoke("textshow",3.5f);
        Invoke("texthide",5);
        //这是尝试配种两次
        Invoke("sexShow",6);
        Invoke("texthide",7.5f);
        Invoke("buttonshow",8.5f);
    }
    private void sexShow(){
        Sextext.text="此鱼看起来好像性冷淡";
        text.SendMessage("Show");
        image.SendMessage("Show");
    }
    /// <summary>
    /// Runs at the start of each action and in NewChoose.
    /// </summary>
    public void buttonhind(){//把按钮都关掉
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
        writebutton.SendMessage("Hide");
        sexbutton.SendMessage("Hide");
    }
    public void texthide(){//事件说话后的展示框和文字框消失    
        image.SendMessage("Hide");
        text.SendMessage("Hide");
    }
    public void buttonshow(){//开启按钮
        foodbutton.SendMessage("Show");
        glassbutton.SendMessage("Show");
        cleanbutton.SendMessage("Show");
        talkbutton.SendMessage("Show");
        writebutton.SendMessage("Show");
        sexbutton.SendMessage("Show");
        // Checked each time the buttons come back. So the eleventh action ends with the buttons
        // shown and then hidden again at once by NewChoose.
        if(feed>=11){
            NewChoose();
        }
    }
    public void nothing(){//啥也不干，用来form 动画
        
    }
    public void anythinghide(){//关掉展示框
        show.SendMessage("Hide");
    }
    public void showimage(){//和玩家操作一起出现的展示框
        show.SendMessage("Show");

    }
    public void textshow(){
        image.SendMessage("Show");
        text.SendMessage("Show");
    }
    /// <summary>
    /// Buttons hidden at 0 s, panel from 1.45 to 2.5 s, caption over the backdrop from 3.5 to 5 s,
    /// buttons back at 6 s.
    /// </summary>
    public void flow(){//就是这种事件需要用的很多
        buttonhind();//把按钮都关掉
        Invoke("showimage",1.45f);
        Invoke("anythinghide",2.5f);
        Invoke("textshow",3.5f);
        Invoke("texthide",5);
        Invoke("buttonshow",6);
    }
    public void talkshow(){
        image.SendMessage("Show");
        talktext.SendMessage("Show");
    }
    public void talkhide(){
        talktext.SendMessage("Hide");
    }
    public void answershow(){
        text.SendMessage("Show");
    }
    public void answerhide(){
        text.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    /// <summary>
    /// The first call shows the wording choosetext has in the scene. Later calls show the line
    /// whatchoose has just set.
    /// </summary>
    public void NewChoose(){//选择要不要吃鱼的选项出现的对话，有三个函数组成
        buttonhind();
        image.SendMessage("Show");
        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");
    }
    /// <summary>
    /// Hides the line at once, and whatchoose reads the new count 0.95 s later.
    /// </summary>
    public void Choosetext(){//点击选择要不要吃鱼后做的事情
        choosetext.SendMessage("Hide");
        choosebutton.SendMessage("Hide");
        choose++;
        Invoke("whatchoose",0.95f);
    }
    /// <summary>
    /// Hides the backdrop and continue button so only eat and no stay on screen.
    /// </summary>
    public void Showchoosebutton(){//此按键是选择是否要吃鱼的按键
        eat.SendMessage("Show");
        no.SendMessage("Show");
        choosebutton.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    /// <summary>
    /// Clicks 1 and 2 set a line and reopen the dialog after 0.5 s. The third click matches no case
    /// and shows the eat and no buttons.
    /// </summary>
    public void whatchoose(){//选择要不要吃鱼的对话，与以上函数组成一套
        switch(choose){
            case 1:
                choosetext.text="当然不是有意在比对，但除了奇怪的触须之外，\n鱼悠悠跟他们真的没什么不同。";     
                Invoke("NewChoose",0.5f);    
                break;
             case 2:
                choosetext.text="你要吃了它么？";        
                Invoke("NewChoose",0.5f);    
                break;
            default:
                Invoke("Showchoosebutton",0.5f);
                break;
        }
    }
    /// <summary>
    /// Shows noeatfish, covers the screen at 1.5 s and loads BigFish at 2.5 s.
    /// </summary>
    public void noeat(){//拒绝吃鱼，出现了拒绝吃鱼的对话和之后的事件
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        Invoke("minddlefish",1.5f);
        Invoke("middlee",2.5f);
    }
    /// <summary>
    /// The black cover gets 1.75 s before eateat loads EatMiddleFish.
    /// </summary>
    public void eatfish(){//吃鱼
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        Invoke("eateat",1.75f);
    }
    private void eateat(){
        SceneManager.LoadScene("EatMiddleFish");//直接判定是否吃鱼
    }
    public void minddlefish(){//吃完后拒绝选择刷新会有剧情
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    private void middlee(){
        SceneManager.LoadScene("BigFish");//和剧情下的结局；以及进入下一进化阶段
    }
    /// <summary>
    /// Adds 10, so from a fresh start one more action reaches the 11 that buttonshow checks.
    /// </summary>
    public void test(){//用G测试
        feed+=10;
    }
    /// <summary>
    /// Shows the wording entrancetext has in the scene. The scripted lines begin with the first
    /// click.
    /// </summary>
    private void entranceText(){
        image.SendMessage("Show");
        entrancetext.SendMessage("Show");
        entrancebutton.SendMessage("Show");
    }
    public void EntranceMove(){
        entrance++;//进入场景点击时激活的对话
        entrancetext.SendMessage("Hide");
        entrancebutton.SendMessage("Hide");
        Invoke("EntranceShow",1.25f);
    }
    /// <summary>
    /// Clicks 1 and 2 set a line and show it again with its button. Click 3 hides the backdrop and
    /// shows the action buttons 0.15 s later. Later clicks match no case and do nothing.
    /// </summary>
    private void EntranceShow(){
        switch(entrance){
            case 1:
                entrancetext.text="而且它已经不是小鱼了，\n感觉可以对它做一些奇♂怪的事情了~";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text="接下来该做什么呢？";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 3:
                image.SendMessage("Hide");
                Invoke("buttonshow",0.15f);
                break;
        }
    }
}
