using UnityEngine;

/// <summary>
/// When the state is entered, this plays one of the two clips, picking by the language flag
/// Config.zhong.
/// </summary>
public class absound : StateMachineBehaviour
{
    public AudioClip music;
    public AudioClip musicy;
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (Config.zhong)
        {
            Modelsound.Instance.PlayFoo(music);
        }
        else
        {
            // When Config.zhong is false, musicy plays, so both clips must be assigned.
            Modelsound.Instance.PlayFoo(musicy);
        }
    }
    //动画结束的时候会调用这个方法
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
       
    }
   
}
