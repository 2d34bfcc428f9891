/*
 * Runs the grown-fish stage. An entrance dialog moves one line per click until the six action
 * buttons appear. Each action then adds one to feed, hides the buttons, plays a panel and caption
 * on an Invoke schedule and brings the buttons back. Panels, captions and buttons are shown or
 * hidden through SendMessage, so any component on them with Show and Hide methods, such as Alpha,
 * does the fading. The text and show fields carry the current caption and panel from an action to
 * its delayed steps. When the buttons return with feed at 13 or more, the eat-or-not dialog
 * starts, and it ends by loading one of two scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackBigControler : MonoBehaviour
{   
    /// <summary>
    /// Picks the Talk line, and at 13 or more makes buttonshow open the eating choice. Every action
    /// raises it, not only Talk.
    /// </summary>
    int feed=0;//玩家对鱼的操作总次数
    /// <summary>
    /// Counts Choosetext clicks. Clicks 1 to 3 bring a new line in whatchoose, and click 4 brings
    /// the eat and no buttons.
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
    public GameObject dollbutton;//玩家玩玩具
    public GameObject sexbutton;//玩家尝试配种
    public GameObject choosebutton;//是否要吃鱼
    public GameObject entrancebutton;//看他长大后的变化
    public GameObject image;
    public GameObject eat;//是否要吃鱼
    public GameObject no;//是否要吃鱼
    public GameObject black;//黑屏遮罩
    private GameObject text;//文字显示框
    private GameObject show;//展示框，与玩家操作相关
    private GameObject againtext;//拒绝吃鱼
    private Text talktext;//玩家说的话
    private Text dolltext;//玩玩具
    private Text Sextext;//配种文字
    public Text choosetext;
    public Text noeatfish;//拒绝吃鱼的对话
    public Text entrancetext;//先前过场动画的对话
    
    // Start is called before the first frame update
    void Start()
    {   
        // Opens the entrance dialog after one second; the action buttons appear only through
        // EntranceMove clicks.
        Invoke("entranceText",1);
    }

    // Update is called once per frame
    void Update()
    {   
        
    }
    /// <summary>
    /// The line is chosen by feed after the increment, so the first Talk shows case 1 and any count
    /// past 13 shows the default line. Feed, Grass, Clean, Doll and Sex clicks also move the count
    /// on, so they skip talk lines.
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
                talktext.text="大鱼悠悠啊，今天你好不好啊。";
                break;
            case 2:
                talktext.text="哎。为什么你是一只鱼";
                break;
            case 3:
                talktext.text="你怎么长出了胡子啊……难道是龙种？";
                break;    
            case 4:
                talktext.text="看什么看，再看我吃了你。";
                break;
            case 5:
                talktext.text="鱼缸都快要装不下你了……";
                break;
            case 6:
                talktext.text="我明明都有加水草，水草怎么一直没多？\n是不是你偷吃了？";
                break;
            case 7:
                talktext.text="家里没有鱼食了。\n才不是觉得狗粮更适合你呢。";
                break;
            case 8:
                talktext.text="你越长越帅气了，你知道么？";
                break;
            case 9:
                talktext.text="笑什么？我很好笑么？";
                break;
            case 10:
                talktext.text="你能不能不悠悠的吐三个泡泡？\n比如快快的吐三个泡？";
                break;
            case 11:
                talktext.text="我们已经认识那么久了。你说你，\n一百块都不给我。像话么。";
                break;
            case 12:
                talktext.text="give me five。give me six！\n唉。忘了你是鱼";
                break;
            case 13:
                talktext.text="不如以后我给你写信吧。\n好就吐泡泡。";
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
        Invoke("answerhide",5f);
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
    /// text and show are set before flow because its delayed steps read them.
    /// </summary>
    public void Grass(){//加水草
        feed++;
        text=GameObject.Find("grasstext");
        show=GameObject.Find("grass");
        flow();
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
    /// Same as Grass, with the toy panel and caption.
    /// </summary>
    public void Doll(){
        feed++;
        text=GameObject.Find("dolltext");
        show=GameObject.Find("doll");
        flow();
    }
    /// <summary>
    /// Follows the flow schedule, then rewrites the same caption for a second attempt. That caption
    /// shows at 6 s and hides at 7.5 s, and the buttons return at 8.5 s, 2.5 s later than for the
    /// other actions.
    /// </summary>
    public void Sex(){
        buttonhind();
        feed++;
        text=GameObject.Find("sextext");
        Sextext=text.GetComponent<Text>();
        // The first wording is set on every call because sexShow replaces it on the shared Text.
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
        Sextext.text="鱼悠悠已经太大了，把其他鱼都吓跑了";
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
        dollbutton.SendMessage("Hide");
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
        dollbutton.SendMessage("Show");
        sexbutton.SendMessage("Show");
        // Checked each time the buttons come back. So the action that lifts feed to 13 ends with
        // the buttons shown and then hidden again at once by NewChoose.
        if(feed>=13){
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
    /// Shared schedule: buttons hidden at 0 s, panel from 1.45 to 2.5 s, caption over the image
    /// backdrop from 3.5 to 5 s, buttons back at 6 s.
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
    /// The first call shows whatever wording choosetext has in the scene. Later calls show the line
    /// whatchoose has just set.
    /// </summary>
    public void NewChoose(){//选择要不要吃鱼的选项出现的对话，和以下三个函数组成一套
        buttonhind();
        image.SendMessage("Show");
        choosetext.SendMessage("Show");
        choosebutton.SendMessage("Show");
    }
    /// <summary>
    /// Hides the line at once, and whatchoose reads the new count 0.95 s later.
    /// </summary>
    public void Choosetext(){//点击选择要不要吃鱼后做的事情，和以下三个函数组成一套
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
    /// Example: the first click sets the first scripted line and reopens the dialog 0.5 s later.
    /// The fourth click matches no case and shows the eat and no buttons instead.
    /// </summary>
    public void whatchoose(){//选择要不要吃鱼的对话
        switch(choose){
            case 1:
                choosetext.text="想想确实蛮有成就感。但它现在的食量实在是惊人\n感觉逐渐变成一个负担了。";   
                Invoke("NewChoose",0.5f);    
                break;
             case 2:
                choosetext.text="而且个头也超过了菜市场里所有的鱼……\n让人好奇味道是否也是……";       
                Invoke("NewChoose",0.5f);     
                break;
            case 3:
                choosetext.text="要不要吃了它呢？";  
                Invoke("NewChoose",0.5f);       
                break;
            default:
                Invoke("Showchoosebutton",0.5f);
                break;
        }
    }
    /// <summary>
    /// Hides eat and no, and shows againtext from 1.15 to 2.5 s. It then offers the againeat and
    /// againnot buttons at 3.85 s.
    /// </summary>
    public void chooseagain(){//拒绝吃鱼后的出现的对话，和以下三个函数组成一套
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        Invoke("againshow",1.15f);
        Invoke("againhide",2.5f);
        Invoke("againchooseshow",3.85f);
    }
    private void againshow(){
        againtext=GameObject.Find("againtext");
        image.SendMessage("Show");
        againtext.SendMessage("Show");
    }
    private void againhide(){
        image.SendMessage("Hide");
        againtext.SendMessage("Hide");
    }
    private void againchooseshow(){
        GameObject againeat=GameObject.Find("againeat");
        GameObject againnot=GameObject.Find("againnot");
        againeat.SendMessage("Show");
        againnot.SendMessage("Show");
    }
    /// <summary>
    /// Hides the second pair of buttons and shows noeatfish. It covers the screen at 1.5 s and
    /// loads HugeFish at 2.5 s.
    /// </summary>
    public void noeat(){
        GameObject againeat=GameObject.Find("againeat");
        GameObject againnot=GameObject.Find("againnot");
        againeat.SendMessage("Hide");
        againnot.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        Invoke("minddlefish",1.5f);
        Invoke("middlee",2.5f);
    }
    /// <summary>
    /// The black cover gets 1.75 s before eateat loads EatBigFish.
    /// </summary>
    public void eatfish(){//吃鱼
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        Invoke("eateat",1.75f);
    }
    private void eateat(){
        SceneManager.LoadScene("EatBigFish");//判定是否吃鱼
    }
    public void minddlefish(){//吃完后拒绝选择刷新会有剧情
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        black.SendMessage("Show");
    }
    private void middlee(){
        SceneManager.LoadScene("HugeFish");//结局
    }
    /// <summary>
    /// Adds 12, so from a fresh start one more action reaches the 13 that buttonshow checks.
    /// </summary>
    public void test(){//用G测试
        feed+=12;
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
    /// Clicks 1 to 3 set a line and show it again with its button. Click 4 hides the backdrop and
    /// shows the action buttons 0.15 s later. Later clicks match no case and do nothing.
    /// </summary>
    private void EntranceShow(){
        switch(entrance){
            case 1:
                entrancetext.text="它已经长得很大了，身上冒出了奇怪的胡须和鱼鳍\n现在它在鱼缸里的游动变得有些困难了";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 2:
                entrancetext.text="而你懒得去给它买个大点的新鱼缸\n所谓感情啊……也就是这么一回事吧";
                entrancetext.SendMessage("Show");
                entrancebutton.SendMessage("Show");
                break;
            case 3:
                entrancetext.text="你有什么想做的事情么？";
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
