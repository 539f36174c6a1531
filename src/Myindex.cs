/*
 * Quits the application when the Escape key is released; the other methods are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Myindex : MonoBehaviour
{
	public int doubleClickStart;
	public int doubleClickTime;

	void Start ()
	{

	}
		
	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape))  
		{  
			Application.Quit();  
		}  
	}

	public void ButtonFoo()
	{
	}
}
