// Small working replacement for the iTween asset (not the asset itself): MoveTo, ScaleTo and
// RotateTo add a tween to the target that brings its position, scale or rotation to the value
// given over "time" seconds along "easetype", ends exactly on it and then removes itself.
// A newer tween of the same kind on the same object takes over from the older one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear, easeOutBounce, easeInOutBounce, easeInQuint
    }

    static readonly Dictionary<(GameObject, string), iTween> latest = new Dictionary<(GameObject, string), iTween>();

    string kind;
    bool isLocal, begun;
    Vector3 from, to;
    float duration, elapsed;
    EaseType easeType;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Add(target, "position", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Add(target, "scale", args);

    public static void RotateTo(GameObject target, Hashtable args) => Add(target, "rotation", args);

    static void Add(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.to = (Vector3)args[kind];
        tween.duration = Convert.ToSingle(args["time"]);
        tween.easeType = (EaseType)args["easetype"];
        tween.isLocal = args["isLocal"] is true;
        latest[(target, kind)] = tween;
    }

    void Update()
    {
        if (latest.TryGetValue((gameObject, kind), out iTween newest) && newest != this)
        {
            Destroy(this);
            return;
        }
        if (!begun)
        {
            begun = true;
            from = Value;
        }
        elapsed += Time.deltaTime;
        if (elapsed >= duration - 1e-4f)
        {
            Value = to;
            latest.Remove((gameObject, kind));
            Destroy(this);
            return;
        }
        Value = from + (to - from) * Ease(elapsed / duration);
    }

    Vector3 Value
    {
        get => kind == "scale" ? transform.localScale : kind == "rotation" ? transform.eulerAngles : isLocal ? transform.localPosition : transform.position;
        set
        {
            if (kind == "scale")
            {
                transform.localScale = value;
            }
            else if (kind == "rotation")
            {
                transform.eulerAngles = value;
            }
            else if (isLocal)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    float Ease(float t)
    {
        switch (easeType)
        {
            case EaseType.easeOutBounce:
                return Bounce(t);
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
            case EaseType.easeInQuint:
                return t * t * t * t * t;
            default:
                return t;
        }
    }

    // Falls onto the target and bounces three times, each bounce a quarter as high as the one before.
    static float Bounce(float t)
    {
        const float k = 7.5625f;
        if (t < 1f / 2.75f)
        {
            return k * t * t;
        }
        if (t < 2f / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return k * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return k * t * t + 0.9375f;
        }
        t -= 2.625f / 2.75f;
        return k * t * t + 0.984375f;
    }
}
