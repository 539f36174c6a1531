using UnityEngine;

/// <summary>
/// The question of a quiz ("game" page). When it shows, Mo brings it in front of the camera; a
/// tapped answer (a collider named str1..str4) is judged by Mo, which plays the answer's clip and
/// shows the answer right or wrong.
/// </summary>
public class Gametitle : MonoBehaviour {
    public string str1, str2, str3, str4;
    public bool istrue1, istrue2, istrue3, istrue4;
    public AudioClip musicok1, musicok2, musicok3, musicok4;
    public AudioClip musicerror1, musicerror2, musicerror3, musicerror4;

    private bool isgame = false;

    void Start()
    {
        Mo.Instance.tgameFoo();
        isgame = true;
    }

    void Update()
    {
        if (!isgame)
        {
            return;
        }
        RaycastHit hit = new RaycastHit();
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                string name = hit.transform.name;
                if (name.Equals(str1) || name.Equals(str2) || name.Equals(str3) || name.Equals(str4))
                {
                    Mo.Instance.gameFoo(name, hit.transform.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Called by Mo just before the question is destroyed: it takes no more answers.
    /// </summary>
    public void delobjFoo()
    {
        isgame = false;
    }
}
