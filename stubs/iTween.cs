// Stand-in for the iTween asset: MoveTo, ScaleTo and Hash, moving or scaling the object evenly
// over the time, one step each frame; a new tween of the same kind replaces the running one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private bool scale;
    private bool local;
    private float time;
    private float elapsed;
    private Vector3 from;
    private Vector3 to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (var i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        // Unlike iTween, which eases with easeOutExpo and defaults to one second, this stub moves
        // linearly and throws when "time" is missing.
        Launch(target, false, args["islocal"] is true, (Vector3)args["position"], (float)args["time"]);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, true, true, scale, time);
    }

    private static void Launch(GameObject target, bool scale, bool local, Vector3 to, float time)
    {
        foreach (var running in target.components.OfType<iTween>().Where(t => t.scale == scale).ToList())
        {
            Destroy(running);
        }
        var tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.local = local;
        tween.to = to;
        tween.time = time;
    }

    private Vector3 Value
    {
        get { return scale ? transform.localScale : local ? transform.localPosition : transform.position; }
        set
        {
            if (scale)
                transform.localScale = value;
            else if (local)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    private void Start()
    {
        from = Value;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        var t = Math.Min(1, elapsed / time);
        Value = from + (to - from) * t;
        if (t >= 1)
        {
            Destroy(this);
        }
    }
}
