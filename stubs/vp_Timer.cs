// Plain stand-in for the vp_Timer plug-in: a callback runs once after that many seconds of game
// time, driven by the engine's frame loop.
using UnityEngine;

public class vp_Timer
{
    public delegate void Callback();

    public class Handle { }

    public static void In(float delay, Callback callback, Handle timerHandle = null)
    {
        Engine.Schedule(delay, null, null, callback.Invoke);
    }
}
