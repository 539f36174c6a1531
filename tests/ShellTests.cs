/*
 * Checks Timer by feeding Update explicit seconds. Time counts only after Start and is held by
 * Stop, and the timer fires just once.
 */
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
        // After Restart, a trigger time of 0.1 lets 0.2 seconds fire a second time.
        t.ResetTriggerTime(0.1f);
        t.Update(0.2f);
        Assert.Equal(2, fired);
    }
}
