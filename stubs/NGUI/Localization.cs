// Stand-in for NGUI: Localization. Reads Resources/Localization.txt (CSV: KEY,Lang_English,Lang_Japanese,Lang_Korean;
// a cell may be quoted, "\n" in a cell is a line break) and answers Get(key) in the current language: an empty cell
// gives the English text, an unknown key gives the key itself. The language is one value under every name the game
// sets it by (language, currentLanguage, language_Folder); a change is broadcast as OnLocalize down every active root.
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class Localization
{
    public const string DefaultLanguage = "Lang_English";

    static Localization mInstance;

    public static Localization instance
    {
        get
        {
            if (mInstance == null) mInstance = new Localization();
            return mInstance;
        }
    }

    public static Localization Instance { get { return instance; } }

    readonly Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
    string[] mLanguages = new string[] { DefaultLanguage };
    string mLanguage = DefaultLanguage;
    int mIndex;

    Localization()
    {
        Load();
    }

    public string language
    {
        get { return mLanguage; }
        set { SetLanguage(value); }
    }

    public string currentLanguage
    {
        get { return mLanguage; }
        set { SetLanguage(value); }
    }

    public string language_Folder
    {
        get { return mLanguage; }
        set { SetLanguage(value); }
    }

    /// <summary>The language columns of the table, in order.</summary>
    public string[] knownLanguages { get { return mLanguages; } }

    public bool Exists(string key)
    {
        return key != null && mDictionary.ContainsKey(key);
    }

    /// <summary>The text of key in the current language; the English text when that cell is empty; the key when unknown.</summary>
    public string Get(string key)
    {
        if (key == null) return null;
        string[] row;
        if (!mDictionary.TryGetValue(key, out row)) return key;
        if (mIndex >= 0 && mIndex < row.Length && !string.IsNullOrEmpty(row[mIndex])) return row[mIndex];
        if (row.Length > 0 && !string.IsNullOrEmpty(row[0])) return row[0];
        return key;
    }

    void SetLanguage(string value)
    {
        if (string.IsNullOrEmpty(value) || value == mLanguage) return;
        mLanguage = value;
        mIndex = System.Array.IndexOf(mLanguages, value);
        Broadcast();
    }

    // As NGUI's broadcast: the message sent down from each root, to OnLocalize(Localization) or OnLocalize().
    void Broadcast()
    {
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
            if (go.transform.parent == null) go.BroadcastMessage("OnLocalize", this, SendMessageOptions.DontRequireReceiver);
    }

    void Load()
    {
        string text = null;
        TextAsset asset = Resources.Load("Localization") as TextAsset;
        if (asset != null) text = asset.text;
        if (text == null)
        {
            string path = Path.Combine(System.AppContext.BaseDirectory, "Resources", "Localization.txt");
            if (File.Exists(path)) text = File.ReadAllText(path);
        }
        if (text != null) Parse(text);
    }

    void Parse(string text)
    {
        mDictionary.Clear();
        bool header = true;
        foreach (string raw in text.Split('\n'))
        {
            string line = raw.TrimEnd('\r');
            if (line.Length == 0) continue;
            List<string> cells = SplitCsv(line);
            if (header)
            {
                header = false;
                string[] langs = new string[cells.Count - 1];
                for (int i = 1; i < cells.Count; ++i) langs[i - 1] = cells[i].Trim();
                mLanguages = langs;
                mIndex = System.Array.IndexOf(mLanguages, mLanguage);
                continue;
            }
            string key = cells[0].Trim();
            if (key.Length == 0) continue;
            string[] values = new string[mLanguages.Length];
            for (int i = 0; i < values.Length && i + 1 < cells.Count; ++i)
                values[i] = cells[i + 1].Replace("\\n", "\n");
            mDictionary[key] = values;
        }
    }

    static List<string> SplitCsv(string line)
    {
        List<string> cells = new List<string>();
        StringBuilder sb = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; ++i)
        {
            char ch = line[i];
            if (quoted)
            {
                if (ch == '"')
                {
                    if (i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); ++i; }
                    else quoted = false;
                }
                else sb.Append(ch);
            }
            else if (ch == '"' && sb.Length == 0) quoted = true;
            else if (ch == ',') { cells.Add(sb.ToString()); sb.Length = 0; }
            else sb.Append(ch);
        }
        cells.Add(sb.ToString());
        return cells;
    }
}
