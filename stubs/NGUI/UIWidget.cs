// Stand-in for NGUI: UIWidget, the drawable base of labels and sprites (colour, alpha, size, depth, pivot as plain state).
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    protected Color mColor = Color.white;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth;
    protected Pivot mPivot = Pivot.Center;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; mColor = c; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value < 2 ? 2 : value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value < 2 ? 2 : value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    /// <summary>Sets the widget's size to its content's natural size; a plain widget has no content to measure.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        transform.localPosition = pos;
    }
}
