// Stand-in for the iTween tween helper: only ScaleUpdate, the one member the game's scripts call.
using System;
using UnityEngine;

public static class iTween
{
    /// <summary>
    /// Called every frame: moves target's localScale toward scale by one unit per `time` seconds on
    /// each axis, so a scale of about one gets there in about `time` seconds.
    /// </summary>
    public static void ScaleUpdate(GameObject target, Vector3 scale, float time)
    {
        var step = Time.deltaTime / time;
        var current = target.transform.localScale;
        target.transform.localScale = new Vector3(Toward(current.x, scale.x, step), Toward(current.y, scale.y, step), Toward(current.z, scale.z, step));
    }

    static float Toward(float from, float to, float step) =>
        Math.Abs(to - from) <= step ? to : from + Math.Sign(to - from) * step;
}
