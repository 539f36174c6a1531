using UnityEngine;

public class ModelsManager : MonoBehaviour {
    public static ModelsManager Instance;
    public static bool tuokaboo;

    public void GameStart(string trackableName, Vector3 position) { }
    public void GameEnd(string trackableName) { }
}
