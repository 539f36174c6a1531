/*
 * When the animator enters the state carrying this behaviour, its four inspector flags are copied
 * one to one into Config.lizi1 through lizi4, and exiting the state changes nothing.
 */
using UnityEngine;

public class atexiao : StateMachineBehaviour
{
    public bool isxianshi1;
    public bool isxianshi2;
    public bool isxianshi3;
    public bool isxianshi4;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Each flag is written whether it is true or false, so entering overwrites any value an
        // earlier state left in Config.
        if (isxianshi1)
        {
            Config.lizi1 = true;
        }
        else
        {
            Config.lizi1 = false;
        }
        if (isxianshi2)
        {
            Config.lizi2 = true;
        }
        else
        {
            Config.lizi2 = false;
        }
        if (isxianshi3)
        {
            Config.lizi3 = true;
        }
        else
        {
            Config.lizi3 = false;
        }
        if (isxianshi4)
        {
            Config.lizi4 = true;
        }
        else
        {
            Config.lizi4 = false;
        }
    }
    //动画结束的时候会调用这个方法
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }
}
