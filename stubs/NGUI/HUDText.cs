// Stand-in for NGUI's HUD Text add-on: HUDText, floating texts added with a colour that stay for a while, then
// fade out and are removed (the entries are plain state; nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    public class Entry
    {
        public string text;
        public Color color;
        public float stay;
        public float time;
    }

    /// <summary>Seconds an entry takes to fade out after its stay.</summary>
    public float fadeDuration = 1f;

    readonly List<Entry> mList = new List<Entry>();

    public bool isVisible { get { return mList.Count != 0; } }

    /// <summary>The entries on show, newest last.</summary>
    public List<Entry> entries { get { return mList; } }

    /// <summary>Adds a floating text: obj's text (a number with its sign), in colour c, staying stayDuration seconds.</summary>
    public void Add(object obj, Color c, float stayDuration)
    {
        if (!enabled || obj == null) return;

        string text;
        if (obj is int || obj is long || obj is short)
        {
            long v = System.Convert.ToInt64(obj);
            text = v < 0 ? v.ToString() : "+" + v.ToString();
        }
        else if (obj is float || obj is double)
        {
            double v = System.Convert.ToDouble(obj);
            text = v < 0 ? v.ToString() : "+" + v.ToString();
        }
        else
        {
            text = obj.ToString();
        }

        Entry e = new Entry();
        e.text = text;
        e.color = c;
        e.stay = stayDuration;
        e.time = 0f;
        mList.Add(e);
    }

    void Update()
    {
        float delta = Time.deltaTime;
        for (int i = mList.Count - 1; i >= 0; --i)
        {
            Entry e = mList[i];
            e.time += delta;
            if (e.time > e.stay + fadeDuration) mList.RemoveAt(i);
        }
    }

    void OnDisable()
    {
        mList.Clear();
    }
}
