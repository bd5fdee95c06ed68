/*
 * Looks up `key` through `Localization.instance` and writes the result into the attached widget. A
 * label gets the text, unless it is the label of a parent `UIInput`, which gets it as
 * `defaultText` instead. A sprite gets it as its sprite name and is then resized pixel-perfect.
 * `Localize` runs on `Start`, on each later enable, and on `OnLocalize` when the language differs
 * from the one last applied. Before display, a value of the form "<:n,n,...:>rest" is expanded by
 * `GameplayStringDataSingleton.GetLogicString`, using the listed integers as parameters.
 */
using System;
using System.Text;
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(UIWidget))]
public class Custom_UILocalize : MonoBehaviour
{
    public string key;

    private string mLanguage;
    private bool mStarted;

    private void OnLocalize(Localization loc)
    {
        // `mLanguage` holds the language last applied, so a notification for that same language
        // does nothing.
        if (mLanguage != loc.language)
        {
            Localize();
            return;
        }
        return;
    }

    private void OnEnable()
    {
        // Skipped until `Start` has run, so that `Start` performs the first pass and the first
        // enable does not localize a second time.
        if (mStarted && Localization.instance != null)
        {
            Localize();
        }
    }

    private void Start()
    {
        mStarted = true;

        if (Localization.instance != null)
        {
            Localize();
        }
    }

    public void Localize()
    {
        Localization instance = Localization.instance;

        UIWidget widget = GetComponent<UIWidget>();
        UILabel lbl = widget as UILabel;
        UISprite sp = widget as UISprite;

        // Only on the first pass, while `mLanguage` is still empty, does the label's authored text
        // become the key. Later passes reuse that key.
        if (string.IsNullOrEmpty(mLanguage) && String.IsNullOrEmpty(key) && lbl != null)
        {
            key = lbl.text;
        }

        // An empty key skips the lookup and yields an empty string.
        string val = String.IsNullOrEmpty(key) ? String.Empty : instance.Get(key);

        Internal_GetLocalizeString(ref val);

        if (lbl != null)
        {
            UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);
            // The translation goes to `defaultText` only when this label is the input's own label.
            if (input != null && input.label == lbl)
            {
                input.defaultText = val;
            }
            else
            {
                lbl.text = val;
            }
        }
        else if (sp != null)
        {
            sp.spriteName = val;
            sp.MakePixelPerfect();
        }

        // Recorded after the widget is updated so that `OnLocalize` can compare against it.
        mLanguage = instance.language;
    }

    /// <summary>
    /// Both buffers are reused by every expansion. `temsIndex` has room for 32 parameters.
    /// </summary>
    int[] temsIndex = new int[32];
    StringBuilder m_StringBuilder = new StringBuilder();
    /// <summary>
    /// Returns the expanded translation of `key` in `str` without touching the widget.
    /// </summary>
    public void GetLocalizeString(ref string str)
    {
        Localization instance = Localization.instance;
        string val = String.IsNullOrEmpty(key) ? String.Empty : instance.Get(key);
        Internal_GetLocalizeString(ref val);
        str = val;
    }

    private void Internal_GetLocalizeString(ref string text)
    {
        int paramCount = 0;
        for (int i = 0; i < temsIndex.Length; i++)
        {
            temsIndex[i] = 0;
        }

        m_StringBuilder.Length = 0;

        // Example: "<:3,7:>abc" gives nPos 5, num "3,7", hash "abc", temsIndex {3,7,0,...} and
        // paramCount 2. Text without the "<:" prefix, or without a closing ":>", is left
        // unchanged.
        if (text.StartsWith("<:"))
        {
            int nPos = text.IndexOf(":>");
            if (0 <= nPos)
            {
                string num = text.Substring(2, nPos - 2);
                string hash = text.Substring(nPos + 2, text.Length - (nPos + 2));

                string[] arr = num.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    // `Convert.ToInt32` throws on a non-numeric entry, and "<::>" splits into one
                    // empty entry, which also throws.
                    temsIndex[paramCount] = System.Convert.ToInt32(arr[i]);
                    ++paramCount;
                }

                GameplayStringDataSingleton.GetLogicString(ref m_StringBuilder, hash, ref temsIndex, paramCount);

                text = m_StringBuilder.ToString();
            }
        }
    }
}
