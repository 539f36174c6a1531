using UnityEngine;

/// <summary>
/// Hands each page found or lost (from Mycs) to the scene's controller, Mo. Mo itself reads
/// tuokaboo and ignores page events while a full-screen, dragged or video model is up.
/// </summary>
public class ModelsManager : MonoBehaviour {
    public static ModelsManager Instance;
    public static bool tuokaboo;

    void Awake () {
        Instance = this;
    }

    public void GameStart (string trackableName, Vector3 position) {
        Mo.Instance.ModelStart (trackableName, position);
    }

    public void GameEnd (string trackableName) {
        Mo.Instance.loseFoo (trackableName);
        Mo.Instance.ModelEnd ();
    }
}
