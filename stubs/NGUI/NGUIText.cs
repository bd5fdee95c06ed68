// Stand-in for NGUI: NGUIText, the text helpers the game calls (alignment values, stripping of [..] codes).
using System.Text;

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    /// <summary>
    /// Removes the label codes in square brackets (colours [rrggbb] / [rrggbbaa], [-], [b], [i], [u], [s], [c],
    /// [sub], [sup], [url=..] and their closing forms), leaving the plain text.
    /// </summary>
    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int close = text.IndexOf(']', i + 1);
                if (close > i && IsSymbol(text.Substring(i + 1, close - i - 1)))
                {
                    i = close + 1;
                    continue;
                }
            }
            sb.Append(text[i]);
            ++i;
        }
        return sb.ToString();
    }

    static bool IsSymbol(string s)
    {
        switch (s)
        {
            case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "c": case "/c": case "sub": case "/sub": case "sup": case "/sup": case "/url":
                return true;
        }
        if (s.StartsWith("url=")) return true;
        if (s.Length == 6 || s.Length == 8)
        {
            foreach (char ch in s)
            {
                bool hex = (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
                if (!hex) return false;
            }
            return true;
        }
        return false;
    }
}
