using UnityEngine;

/// <summary>
/// Swaps the material on this object's Renderer in response to commands.
/// </summary>
public class changes : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	 /// <summary>
	 /// A value of 1 selects Main.Instance.huihui; every other value, including 0 and negatives,
	 /// selects heihei.
	 /// </summary>
	 public void changeFoo(int myint)
    {
		  if (myint==1){
            // Assigning Renderer.material gives this object its own material instance, so other
            // objects that share the asset are not affected.
            gameObject.GetComponent<Renderer>().material = Main.Instance.huihui;
        }else{
            gameObject.GetComponent<Renderer>().material = Main.Instance.heihei;
        }
    }
	 public void changeccFoo(Material mymat)
    {
			  gameObject.GetComponent<Renderer>().material = mymat;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
