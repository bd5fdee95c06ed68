// Stand-in for NGUI: EventDelegate, a callback kept in a list (a tween's onFinished, an input's onSubmit):
// either a delegate or a method named on a target behaviour.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds either a delegate or a target plus a parameterless method name found by reflection; static
/// helpers run, replace, append and remove list entries.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    MonoBehaviour mTarget;
    string mMethodName;

    /// <summary>Removed after its first call.</summary>
    public bool oneShot;

    public EventDelegate() { }

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public MonoBehaviour target { get { return mTarget; } }
    public string methodName { get { return mMethodName; } }

    public bool isValid
    {
        get
        {
            if (mCallback != null) return true;
            return mTarget != null && !string.IsNullOrEmpty(mMethodName);
        }
    }

    /// <summary>Calls the callback; a named method is looked up on the target, public or not, taking no argument.</summary>
    public bool Execute()
    {
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        for (System.Type t = mTarget.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
                BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(m.IsStatic ? null : mTarget, null);
                return true;
            }
        }
        return false;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null) { list.RemoveAt(i); continue; }
            del.Execute();
            if (i >= list.Count || list[i] != del) continue;   // the callback changed the list
            if (del.oneShot) { list.RemoveAt(i); continue; }
            ++i;
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    /// <summary>
    /// Always appends, even when an equal callback is already present, unlike NGUI, which returns
    /// the existing entry instead of adding a duplicate.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list != null && ev != null) list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].mCallback == callback)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
