// Stand-in for NGUI: the tweens TweenAlpha (a widget's or panel's alpha), TweenColor (a widget's colour),
// TweenPosition, TweenRotation and TweenScale (the transform), each moving its value from `from` to `to`.
using UnityEngine;

/// <summary>
/// Each tween lerps its from/to pair by the tweener's factor into a property. Begin reads the
/// current value as the start, sets the end, and finishes at once for a zero or negative duration.
/// Alpha and colour fall back to a private field when no UI component is found.
/// </summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float mValue = 1f;

    UIRect FindRect()
    {
        UIRect[] rects = GetComponents<UIRect>();
        return rects.Length > 0 ? rects[0] : null;
    }

    public float value
    {
        get
        {
            UIRect r = FindRect();
            return r != null ? r.alpha : mValue;
        }
        set
        {
            mValue = value;
            UIRect r = FindRect();
            if (r != null) r.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) comp.FinishAtOnce();
        return comp;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    Color mValue = Color.white;

    UIWidget FindWidget()
    {
        UIWidget[] widgets = GetComponents<UIWidget>();
        return widgets.Length > 0 ? widgets[0] : null;
    }

    public Color value
    {
        get
        {
            UIWidget w = FindWidget();
            return w != null ? w.color : mValue;
        }
        set
        {
            mValue = value;
            UIWidget w = FindWidget();
            if (w != null) w.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Color.Lerp(from, to, factor);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
        if (duration <= 0f) comp.FinishAtOnce();
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace = false;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set
        {
            if (worldSpace) transform.position = value;
            else transform.localPosition = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f) comp.FinishAtOnce();
        return comp;
    }
}

public class TweenRotation : UITweener
{
    /// <summary>Euler angles in degrees.</summary>
    public Vector3 from;
    public Vector3 to;

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        Vector3 e = from * (1f - factor) + to * factor;
        value = Quaternion.Euler(e.x, e.y, e.z);
    }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        TweenRotation comp = UITweener.Begin<TweenRotation>(go, duration);
        comp.from = comp.value.eulerAngles;
        comp.to = rot.eulerAngles;
        if (duration <= 0f) comp.FinishAtOnce();
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f) comp.FinishAtOnce();
        return comp;
    }
}
