/*
 * Runs the small-fish stage as a timed care loop with four actions: Talk, Feed, Grass and Clean.
 * Each click adds one to feed, hides the buttons, plays a panel and caption on an Invoke schedule
 * and brings the buttons back after six seconds. Show and Hide reach panels, captions and buttons
 * through SendMessage, so any component on them with those methods, such as Alpha, does the
 * fading. Once the buttons return with feed at 10 or more, the eat-or-not dialog replaces them.
 * Eating then loads EatLittleFish, and refusing loads MiddleFish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackLittle : MonoBehaviour
{   
    /// <summary>
    /// Picks the Talk line, and at 10 or more makes buttonshow open the eating choice.
    /// </summary>
    int feed=0;//玩家对鱼的操作总次数
    /// <summary>
    /// Counts Choosetext clicks. Clicks 1 and 2 bring a new line, and click 3 brings the eat and no
    /// buttons.
    /// </summary>
    int choose=0;//选择的次数
    public GameObject food;//玩家投食
    public GameObject grass;//玩家添加水草
    public GameObject clean;//玩家换水
    public GameObject foodbutton;
    public GameObject glassbutton;
    public GameObject cleanbutton;
    public GameObject talkbutton;
    public GameObject choosebutton;//是否要吃鱼
    public GameObject image;
    public GameObject eat;//选择是否要吃鱼
    public GameObject no;//选择是否要吃鱼
    public GameObject black;
    public GameObject pink;
    private GameObject text;
    private GameObject show;
    /// <summary>
    /// Assigned in the scene here, so Talk only changes its wording.
    /// </summary>
    public Text talktext;
    public Text choosetext;
    public Text noeatfish;
    // Start is called before the first frame update
    void Start()
    {   
        // This stage has no intro, so the action buttons appear almost at once.
        Invoke("buttonshow",0.15f);
    }

    // Update is called once per frame
    void Update()
    {   
        
    }
    /// <summary>
    /// The line is picked by feed after the increment: the first Talk shows case 1, and from 11 on
    /// the default line repeats. Feed, Grass and Clean clicks also move the count, so they skip
    /// talk lines.
    /// </summary>
    public void Talk(){
        feed++;//feed关联很多地方
        buttonhind();
        text=GameObject.Find("answertext");
        switch(feed){
            case 1:
                talktext.text="小鱼啊小鱼，今天你好不好啊？";
                break;
            case 2:
                talktext.text="你的名字叫鱼悠悠哦。";
                break;
            case 3:
                talktext.text="隔壁的猫咪想吃你。";
                break;
            case 4:
                talktext.text="你怎么总是吐泡泡……";
                break;
            case 5:
                talktext.text="天王盖地虎！";
                break;
            case 6:
                talktext.text="叫声妈妈来听听？";
                break;
            case 7:
                talktext.text="今晚的晚饭是红烧鱼头";
                break;
            case 8:
                talktext.text="听说鱼的记忆只有7秒钟，真的吗？";
                break;
            case 9:
                talktext.text="你是一条很沉默的鱼……";
                break;
            case 10:
                talktext.text="唉，最近的电视越来越难看了";
                break;
            default:
                talktext.text="我养的每条鱼最后都死了，你也不例外吧……";
                break;
        }
        // The player line shows from 1.15 to 2.5 s and the answer from 3.85 to 5 s. The buttons
        // come back at 6 s.
        Invoke("talkshow",1.15f);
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
        Invoke("textshow",3.5f);//show是展示框，text是文字框
        Invoke("texthide",5);
        Invoke("buttonshow",6);
    }
    /// <summary>
    /// Sets text and show before flow because its delayed steps read them.
    /// </summary>
    public void Grass(){//加水草
        feed++;
        text=GameObject.Find("grasstext");
        show=GameObject.Find("grass");//基本同上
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
    
    public void buttonhind(){//把按钮都关掉
        foodbutton.SendMessage("Hide");
        glassbutton.SendMessage("Hide");
        cleanbutton.SendMessage("Hide");
        talkbutton.SendMessage("Hide");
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
        // Checked each time the buttons return. Example: the tenth action brings the buttons back
        // at 6 s, and NewChoose hides them at once to open the dialog.
        if(feed>=10){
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
    public void NewChoose(){//选择是否要吃鱼出现的对话，有三个函数组成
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
    public void Showchoosebutton(){//此按键是选择是否要吃鱼的按键
        eat.SendMessage("Show");
        no.SendMessage("Show");
        choosebutton.SendMessage("Hide");
        image.SendMessage("Hide");
    }
    /// <summary>
    /// Only two scripted lines here, so the third click matches no case and shows the eat and no
    /// buttons 0.5 s later.
    /// </summary>
    public void whatchoose(){//选择要不要吃鱼的对话，与以上函数组成一套
        switch(choose){
            case 1:
                choosetext.text="现在是需要做抉择的时候了。";   
                Invoke("NewChoose",0.5f);    
                break;
             case 2:
                choosetext.text="你想要把鱼悠悠汤了吃吗？";       
                Invoke("NewChoose",0.5f);     
                break;
            default:
                Invoke("Showchoosebutton",0.5f);
                break;
        }
    }
    /// <summary>
    /// Refusal goes straight to the ending: noeatfish shows, the pink cover appears at 1.5 s, and
    /// MiddleFish loads at 2.5 s.
    /// </summary>
    public void noeat(){//拒绝吃鱼，出现了拒绝吃鱼的对话和与之配合的事件
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        image.SendMessage("Show");
        noeatfish.SendMessage("Show");
        Invoke("minddlefish",1.5f);
        Invoke("middlee",2.5f);
    }
    /// <summary>
    /// The black cover gets 1.75 s before eateat loads EatLittleFish.
    /// </summary>
    public void eatfish(){//吃鱼
        eat.SendMessage("Hide");
        no.SendMessage("Hide");
        black.SendMessage("Show");
        Invoke("eateat",1.75f);
    }
    private void minddlefish(){//吃完后拒绝选择刷新会有剧情
        image.SendMessage("Hide");
        noeatfish.SendMessage("Hide");
        pink.SendMessage("Show");
    }
    public void eateat(){
        SceneManager.LoadScene("EatLittleFish");//这两个函数 eat... 判定是否吃鱼
    }




    /// <summary>
    /// Adds 9, so from a fresh start one more action reaches the 10 that buttonshow checks.
    /// </summary>
    public void test(){//用G测试
        feed+=9;
    }
    private void middlee(){
        SceneManager.LoadScene("MiddleFish");//剧情下的结局
    }
}
