/*
 * A one-shot countdown that the caller drives. Start arms it, and each Update(deltaTime) adds to
 * the elapsed time. Once that passes the trigger time, it disarms and raises tick once. Stop and
 * Continue pause and resume without clearing the elapsed time, and Restart zeroes it.
 */
using System;
using UnityEngine;

public class Timer
{
    public delegate void EventHandler();

    private bool b_Tricking;

    private float f_CurTime;
    private float f_TriggerTime;

    public Timer(float second)
    {
        f_CurTime = 0;
        f_TriggerTime = second;
    }

    public event EventHandler tick;

    public void Start()
    {
        b_Tricking = true;
    }

    public void Update(float deltaTime)
    {
        if (b_Tricking)
        {
            f_CurTime += deltaTime;

            // The comparison is strict: Timer(1) updated in steps of 0.5 reaches exactly 1.0
            // without firing and fires at 1.5.
            if (f_CurTime > f_TriggerTime)
            {
                b_Tricking = false;

                if (tick != null)
                {
                    tick();
                }
            }
        }
    }

    public void Stop()
    {
        b_Tricking = false;
    }

    public void Continue()
    {
        b_Tricking = true;
    }

    public void Restart()
    {
        b_Tricking = true;
        f_CurTime = 0;
    }

    /// <summary>
    /// Elapsed time is kept, so a new trigger time below it fires on the next armed Update.
    /// </summary>
    public void ResetTriggerTime(float second)
    {
        f_TriggerTime = second;
    }
}
