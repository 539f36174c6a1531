using UnityEngine;
/// <summary>
/// While this state runs, a left click on the object named hitname copies the four inspector flags
/// into Config, both true and false values. A click that misses or hits another object leaves
/// Config unchanged.
/// </summary>
public class ablizi : StateMachineBehaviour
{
	public bool lizi1;
	public bool lizi2;
	public bool lizi3;
	public bool lizi4;
	public string hitname;
	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// The hit is only read after Raycast returns true.
		RaycastHit hit = new RaycastHit();
		if (Input.GetMouseButtonDown(0))
		{
			Ray rayfoo = Camera.main.ScreenPointToRay(Input.mousePosition);
			//射出射线，如果射线碰到对象hit
			if (Physics.Raycast(rayfoo, out hit))
			{
				
				// This is an exact name match, so renamed or duplicated scene objects change which
				// one responds.
				if (hit.transform.gameObject.name ==hitname)
				{
					if (lizi1)
					{
						Config.lizi1 = true;
					}
					else
					{
						Config.lizi1 = false;
					}
					if (lizi2)
					{
						Config.lizi2 = true;
					}
					else
					{
						Config.lizi2 = false;
					}
					if (lizi3)
					{
						Config.lizi3 = true;
					}
					else
					{
						Config.lizi3 = false;
					}
					if (lizi4)
					{
						Config.lizi4 = true;
					}
					else
					{
						Config.lizi4 = false;
					}
				}
			}
		}
	}

	// OnStateExit is called when transitioning from this state and before any StateExit callbacks
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		
	}


}
