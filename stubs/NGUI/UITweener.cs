// Stand-in for NGUI: UITweener, the base of the Tween* components. A tween runs over the frames in Update
// (Time.deltaTime), after its delay, from 0 to 1 over its duration (Once, Loop or PingPong), eased by its method,
// and calls its onFinished callbacks when a Once tween ends.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
    public enum Style { Once, Loop, PingPong }

    /// <summary>The tween whose onFinished callbacks are running.</summary>
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay = 0f;
    public float duration = 1f;
    public int tweenGroup = 0;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mDelayLeft;
    float mFactor;
    float mDirection = 1f;

    /// <summary>The tween's position, 0 (start) to 1 (end).</summary>
    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    /// <summary>Change of the factor per second (negative when playing in reverse).</summary>
    public float amountPerDelta
    {
        get { return (duration > 0f ? 1f / duration : 1000f) * mDirection; }
    }

    protected virtual void Update()
    {
        float delta = Time.deltaTime;

        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f) return;
            delta = -mDelayLeft;
            mDelayLeft = 0f;
        }

        mFactor += (duration == 0f) ? mDirection : amountPerDelta * delta;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
            else if (mFactor < 0f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mDirection = -mDirection;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mDirection = -mDirection;
            }
        }

        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;

            UITweener before = current;
            current = this;
            EventDelegate.Execute(onFinished);
            current = before;
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    /// <summary>Applies the tween at factor (0..1), eased by the method.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn:
                val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
                break;
            case Method.EaseOut:
                val = Mathf.Sin(0.5f * Mathf.PI * val);
                break;
            case Method.EaseInOut:
                val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
                break;
        }
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Puts the tween back at its start (the end when playing in reverse); the delay runs again.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = (mDirection < 0f) ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Toggle()
    {
        mDirection = -mDirection;
        enabled = true;
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void RemoveOnFinished(EventDelegate del) { if (onFinished != null) onFinished.Remove(del); }

    /// <summary>Starts a tween of type T on go (added when missing) from its start over duration seconds.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = null;
        foreach (T t in go.GetComponents<T>())
        {
            if (t.tweenGroup == 0) { comp = t; break; }
        }
        if (comp == null) comp = go.AddComponent<T>();

        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }

    /// <summary>Finishes a tween begun with a zero or negative duration at once.</summary>
    protected void FinishAtOnce()
    {
        Sample(1f, true);
        enabled = false;
    }
}
