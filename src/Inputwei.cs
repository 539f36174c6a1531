using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed-code panel: the OK button hands the typed product code to Mo.
/// </summary>
public class Inputwei : MonoBehaviour {

    public GameObject error2;
    public InputField inputcode;

    public void okFoo()
    {
        Mo.Instance.inputBookFoo(inputcode.text);
    }
}
