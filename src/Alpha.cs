/*
 * Fades the CanvasGroup on this object toward a target opacity each frame, and snaps to it once
 * within 0.01. Show and Hide set the target to 1 or 0 and switch raycast blocking at once.
 */
using UnityEngine;

public class Alpha : MonoBehaviour
{   
    float alpha;
    float alphaSpeed=3f;
    CanvasGroup cg;
    void Start()
    {
        cg=transform.GetComponent<CanvasGroup>();
    }

    // Update is called once per frame
    void Update()
    {
        if(alpha!=cg.alpha){
            cg.alpha =Mathf.Lerp(cg.alpha,alpha,alphaSpeed*Time.deltaTime);
            if(Mathf.Abs(alpha-cg.alpha)<=0.01f){
                cg.alpha=alpha;
            }
        }
    }
    public void Show(){
        alpha=1f;
        cg.blocksRaycasts=true;
    }
    public void Hide(){
        alpha=0f;
        cg.blocksRaycasts=false;
    }
}
