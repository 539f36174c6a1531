using UnityEngine;

public class erweima : MonoBehaviour {
    public void saomiaoFoo(string book) { }
    public void sendPhoneNum() { }
}
