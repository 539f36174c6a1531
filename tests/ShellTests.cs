using System.IO;
using UnityEngine;
using Xunit;

public class ShellTests : EngineTest
{
    [Fact]
    public void TimerFiresOnceAfterItsTimeAndStopsContinuesRestarts()
    {
        var t = new Timer(1f);
        int fired = 0;
        t.tick += () => fired++;
        t.Update(2f);
        Assert.Equal(0, fired);
        t.Start();
        t.Update(0.5f);
        t.Stop();
        t.Update(5f);
        Assert.Equal(0, fired);
        t.Continue();
        t.Update(0.6f);
        Assert.Equal(1, fired);
        t.Update(5f);
        Assert.Equal(1, fired);
        t.Restart();
        t.ResetTriggerTime(0.1f);
        t.Update(0.2f);
        Assert.Equal(2, fired);
    }

    [Fact]
    public void LogFileIsNewEachLaunchAndGetsEveryLine()
    {
        string path = Path.Combine(Application.persistentDataPath, "outLog.txt");
        File.WriteAllText(path, "old run\n");
        new GameObject("log").AddComponent<LogManager>();
        Frames(1);
        Debug.Log("hello");
        Debug.LogError("bad");
        Assert.Equal(new[] { "hello", "bad" }, File.ReadAllLines(path));
    }

    [Fact]
    public void BackKeyQuitsOnRelease()
    {
        new GameObject("index").AddComponent<Myindex>();
        Frames(1);
        EngineHost.KeyDown(KeyCode.Escape);
        Frames(1);
        Assert.False(EngineHost.quitRequested);
        EngineHost.KeyUp(KeyCode.Escape);
        Frames(1);
        Assert.True(EngineHost.quitRequested);
    }
}
