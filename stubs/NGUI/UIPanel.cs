// Stand-in for NGUI: UIPanel (a clipping area with alpha and depth) and UIDrawCall (the panels' draw-call cache).
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    float mAlpha = 1f;

    public int depth;

    /// <summary>Clip region: centre (x, y) and size (z, w); a zero size means the panel does not clip.</summary>
    public Vector4 baseClipRegion = new Vector4(0f, 0f, 0f, 0f);

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    /// <summary>The size of the visible area: the clip size when clipped, otherwise the screen.</summary>
    public Vector2 GetViewSize()
    {
        if (baseClipRegion.z > 0f && baseClipRegion.w > 0f)
            return new Vector2(baseClipRegion.z, baseClipRegion.w);
        return new Vector2(Screen.width, Screen.height);
    }
}

public class UIDrawCall
{
    static readonly List<UIDrawCall> mInactiveList = new List<UIDrawCall>();

    /// <summary>Frees the cached draw calls no panel uses. Nothing is drawn here, so the cache only empties.</summary>
    public static void ReleaseInactive()
    {
        mInactiveList.Clear();
    }
}
