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
        Frames(4);
        Assert.False(Config.lizi1);
        Assert.True(Config.lizi3);
        Assert.Equal(3f, a.GetFloat("t"));
        Click(new Vector3(Screen.width - 5, 5, 0));
        Assert.False(Config.lizi2);
        Assert.False(a.GetBool("clicked"));
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Assert.True(Config.lizi2);
        Assert.True(a.GetBool("clicked"));
    }

    [Fact]
    public void IndexCameraFliesToTheTappedObjectAndSettlesInside()
    {
        GameObject cam = Camera0();
        var myself = new GameObject("index");
        cam.transform.SetParent(myself.transform);
        GameObject house = Box("house", new Vector3(0, 0, 10));
        var door = new GameObject("door");
        door.transform.position = new Vector3(0, 0, 8);
        onlyccc fly = myself.AddComponent<onlyccc>();
        fly.myself = myself;
        fly.camera = cam.GetComponent<Camera>();
        fly.cam = cam;
        fly.obj1 = house;
        fly.obj1p = door;
        fly.objrotation1 = new Vector3(0, 90, 0);
        Frames(1);
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Frames(100);
        Assert.Same(house.transform, cam.transform.parent);
        Assert.True(Vector3.Distance(cam.transform.position, door.transform.position) < 0.01f);
        fly.replayFoo();
        Assert.Same(myself.transform, cam.transform.parent);
        Assert.Equal(Vector3.zero, cam.transform.localPosition);
    }
}
