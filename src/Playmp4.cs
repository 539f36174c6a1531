using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the downloaded parts of a video full screen, one after another, then lets page events
/// through again.
/// </summary>
public class Playmp4 : MonoBehaviour {

    /// <summary>
    /// mp4name is "m-a-b-...": part curr up to part alls are played from persistentDataPath.
    /// </summary>
    public void loadFoo(string mp4name, int alls, int curr)
    {
        StartCoroutine(playFoo(mp4name, alls, curr));
    }

    IEnumerator playFoo(string mp4name, int alls, int curr)
    {
        string[] aa = mp4name.Split('-');
        Handheld.PlayFullScreenMovie(Application.persistentDataPath + "/" + aa[curr] + ".mp4");
        yield return new WaitForEndOfFrame();
        if (alls == curr)
        {
            ModelsManager.tuokaboo = false;
        }
        else {
            curr++;
            loadFoo(mp4name, alls, curr);
        }
    }
}
