using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;
using Xunit.Abstractions;
public class ScanTmpZoom : EngineTest
{
    readonly ITestOutputHelper o;
    public ScanTmpZoom(ITestOutputHelper o) { this.o = o; }
    static void Hold(string button, int n)
    {
        EngineHost.SetMouse(GameObject.Find("Canvas/turnbuttons/" + button).transform.position);
        EngineHost.MouseDown(0); for (int i = 0; i < n; i++) EngineHost.Step(0.02f); EngineHost.MouseUp(0); EngineHost.Step(0.02f);
    }
    [Fact]
    public void All()
    {
        StartApp(); Frames(30);
        Inputwei input = Mo.Instance.inputsc.GetComponent<Inputwei>(); input.inputcode.text = "0001"; input.okFoo(); Frames(150);
        // the book held in front of the camera
        foreach (TrackableBehaviour tb in TrackerManager.Instance.GetStateManager().GetTrackableBehaviours())
            tb.transform.position = new Vector3(0, 0, 10);
        foreach (string p in new[] { "apple", "clock", "duck", "pig", "frog", "tuoji_car", "flower", "tree", "boat", "house", "gif_dance", "sx_2_ball" })
        {
            VuforiaHost.See(p); Frames(130);
            Transform root = VuforiaHost.FindTrackable(p).transform.Find(p);
            Transform m = root.GetChild(0);
            string r = p + ":";
            foreach (string b in new[] { "btnda", "btnxiao", "btnsda", "btnsxiao" }) { float s = m.localScale.x; Hold(b, 10); Frames(30); r += " [" + string.Join(",", m.Cast<Transform>().Select(c => c.name + (c.gameObject.activeSelf ? "+" : "-"))) + "]" + " " + b + " " + s.ToString("0.00") + "->" + m.localScale.x.ToString("0.00"); }
            foreach (string b in new[] { "btn", "btnleft", "btnsleft", "btnsright", "btnsup", "btnsdown" }) { Quaternion q = m.localRotation; Hold(b, 10); Frames(60); r += " " + b + (q.ToString() != m.localRotation.ToString() ? " turns" : " STILL"); }
            o.WriteLine(r);
            VuforiaHost.Lose(p); Frames(5);
        }
    }
}
