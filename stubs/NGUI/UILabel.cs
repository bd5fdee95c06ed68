// Stand-in for NGUI: UILabel, a text widget. It keeps its text, alignment and change flag; nothing is rendered.
using UnityEngine;

public class UILabel : UIWidget
{
    string mText = "";
    NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    bool mChanged = true;

    public string text
    {
        get { return mText; }
        set
        {
            string v = value == null ? "" : value;
            if (mText == v) return;
            mText = v;
            mChanged = true;
        }
    }

    public NGUIText.Alignment alignment
    {
        get { return mAlignment; }
        set
        {
            if (mAlignment == value) return;
            mAlignment = value;
            mChanged = true;
        }
    }

    /// <summary>Whether the label changed and needs rebuilding; a caller can set it to force that.</summary>
    public bool hasChanged
    {
        get { return mChanged; }
        set { mChanged = value; }
    }
}
