using UnityEngine;
/// <summary>
/// This raises the animator bool named mybool when the object named hitname is clicked during this
/// state.
/// </summary>
public class abtuse : StateMachineBehaviour
{
	public string mybool;
	public string hitname;
	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		RaycastHit hit = new RaycastHit();
		if (Input.GetMouseButtonDown(0))
		{
			Ray rayfoo = Camera.main.ScreenPointToRay(Input.mousePosition);
			//射出射线，如果射线碰到对象hit
			if (Physics.Raycast(rayfoo, out hit))
			{
				if (hit.transform.gameObject.name == hitname)
				{
					// The bool stays true until the state is left, so a transition can use it as a
					// latched click.
					animator.SetBool(mybool, true);
				}
			}
		}
	}

	// OnStateExit is called when transitioning from this state and before any StateExit callbacks
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Clearing it on exit keeps a stale click from firing again the next time the state is
		// entered.
		animator.SetBool(mybool, false);
	}
}
