using System.Collections;
using UnityEngine;

public partial class CamFoo : MonoBehaviour {
	public void linecFoo(){
	}
	IEnumerator lineoFoo(){
		yield return null;
	}
	public void bookFooo(string book){
	}
}
