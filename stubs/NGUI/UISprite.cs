// Stand-in for NGUI: UISprite, a widget showing one named sprite of an atlas (atlas and sprite name as plain state).
using UnityEngine;

public class UISprite : UIWidget
{
    UIAtlas mAtlas;
    string mSpriteName = "";

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value == null ? "" : value; }
    }

    /// <summary>Sizes the sprite to its image; the placeholder atlas holds no image sizes, so the size stays.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
    }
}
