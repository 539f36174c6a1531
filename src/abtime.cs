using UnityEngine;
public class abtime : StateMachineBehaviour
{
	public string mytime;
	private float currenttime;
	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// This counts frames, not seconds: at 60 fps the parameter reads 60 after one second.
		currenttime++;
		animator.SetFloat(mytime, currenttime);
	}

	// OnStateExit is called when transitioning from this state and before any StateExit callbacks
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Resetting on exit makes every visit to the state count up again from zero.
		currenttime = 0;
		animator.SetFloat(mytime, 0);
	}

}
