using UnityEngine;

/// <summary>
/// Counts down after Closebtn closes its panel and shows the panel again when the time is up.
/// </summary>
public class TimerManager : MonoBehaviour {
    public static TimerManager Instance;

    public GameObject pl;

    private Timer timer;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (timer != null)
        {
            timer.Update(Time.deltaTime);
        }
    }

    public void settimeFoo(float seconds)
    {
        timer = new Timer(seconds);
        timer.tick += tickFoo;
        timer.Start();
    }

    void tickFoo()
    {
        pl.SetActive(true);
    }
}
