// Stand-in for NGUI: TypewriterEffect, which reveals the text of the UILabel on its object a few characters per
// second (colour and style codes in [brackets] appear whole) and calls onFinished when all of it shows.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public static TypewriterEffect current;

    public int charsPerSecond = 20;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    UILabel mLabel;
    string mFullText = "";
    string mShown = "";
    float mElapsed;
    bool mReset = true;
    bool mActive;

    public bool isActive { get { return mActive; } }

    void OnEnable()
    {
        mReset = true;
        mActive = true;
    }

    /// <summary>Starts typing the label's present text again from its first character, applying the first step now.</summary>
    public void Force_Update()
    {
        mReset = true;
        mActive = true;
        Step(0f);
    }

    public void ResetToBeginning()
    {
        Finish();
        mReset = true;
        mActive = true;
    }

    /// <summary>Shows the whole text at once.</summary>
    public void Finish()
    {
        if (!mActive) return;
        if (mLabel != null && !mReset)
        {
            mShown = mFullText;
            mLabel.text = mFullText;
        }
        Done();
    }

    void Update()
    {
        if (mActive) Step(Time.deltaTime);
    }

    void Step(float delta)
    {
        if (mReset)
        {
            mReset = false;
            mLabel = GetComponent<UILabel>();
            if (mLabel == null) { mActive = false; return; }
            mFullText = mLabel.text;
            mElapsed = 0f;
        }
        else if (mLabel == null)
        {
            mActive = false;
            return;
        }
        else if (mLabel.text != mShown)
        {
            // Someone set new text: type that from the start.
            mFullText = mLabel.text;
            mElapsed = 0f;
        }

        mElapsed += delta;
        int count = (int)(mElapsed * Mathf.Max(1, charsPerSecond));
        string shown = Cut(mFullText, count);
        mShown = shown;
        mLabel.text = shown;

        if (shown.Length >= mFullText.Length) Done();
    }

    void Done()
    {
        mActive = false;
        TypewriterEffect before = current;
        current = this;
        EventDelegate.Execute(onFinished);
        current = before;
    }

    /// <summary>The start of text holding count visible characters; a [..] code costs nothing.</summary>
    static string Cut(string text, int count)
    {
        int i = 0;
        int visible = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int close = text.IndexOf(']', i);
                if (close > i && close - i <= 12)
                {
                    i = close + 1;
                    continue;
                }
            }
            if (visible >= count) break;
            ++visible;
            ++i;
        }
        return text.Substring(0, i);
    }
}
