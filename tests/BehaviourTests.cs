/*
 * Four animator state behaviours are checked by giving a model a single idle state that holds
 * them. A main camera sits at the origin and a unit cube named flower sits ten units straight
 * ahead; frames are stepped and clicks are then made on screen.
 */
using UnityEngine;
using Xunit;

public class BehaviourTests : EngineTest
{
    static GameObject Box(string name, Vector3 at)
    {
        GameObject g = GameObject.CreatePrimitive(PrimitiveType.Cube);
        g.name = name;
        g.transform.position = at;
        return g;
    }

    static GameObject Camera0()
    {
        var cam = new GameObject("cam") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        return cam;
    }

    static Animator Animated(params StateMachineBehaviour[] behaviours)
    {
        var a = new GameObject("model").AddComponent<Animator>();
        var s = new AnimatorState { name = "idle" };
        s.behaviours.AddRange(behaviours);
        a.states.Add(s);
        return a;
    }

    [Fact]
    public void AnimatorBehavioursSetFlagsCountFramesAndLatchClicks()
    {
        Camera0();
        Box("flower", new Vector3(0, 0, 10));
        var lizi = ScriptableObject.CreateInstance<ablizi>();
        lizi.hitname = "flower";
        lizi.lizi2 = true;
        var time = ScriptableObject.CreateInstance<abtime>();
        time.mytime = "t";
        var tuse = ScriptableObject.CreateInstance<abtuse>();
        tuse.mybool = "clicked";
        tuse.hitname = "flower";
        var xiao = ScriptableObject.CreateInstance<atexiao>();
        xiao.isxianshi3 = true;
        Config.lizi1 = true;
        Animator a = Animated(lizi, time, tuse, xiao);
        // Four frames are enough for the flags to flip and for abtime to have written 3 into the
        // float t.
        Frames(4);
        Assert.False(Config.lizi1);
        Assert.True(Config.lizi3);
        Assert.Equal(3f, a.GetFloat("t"));
        // A click 5 pixels from the bottom-right corner misses the cube, so neither the flag nor
        // the bool changes.
        Click(new Vector3(Screen.width - 5, 5, 0));
        Assert.False(Config.lizi2);
        Assert.False(a.GetBool("clicked"));
        // The ray through the screen centre runs along the camera's forward axis and hits the cube
        // ten units ahead.
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Assert.True(Config.lizi2);
        Assert.True(a.GetBool("clicked"));
    }
}
