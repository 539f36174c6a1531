using UnityEngine;

/// <summary>
/// The bridge to the phone's native side: a scanned or typed book code, and the phone number
/// handed over for the device's id.
/// </summary>
public class erweima : MonoBehaviour {

    public void saomiaoFoo(string book)
    {
        CamFoo.Instance.bookFoo(book);
    }

    public void sendPhoneNum()
    {
        string phonenum = PlayerPrefs.GetString("iphone");
        string uuid = SystemInfo.deviceUniqueIdentifier;
        PlayerPrefs.SetString("phonenum", phonenum);
        PlayerPrefs.SetString("uuid", uuid);
    }
}
