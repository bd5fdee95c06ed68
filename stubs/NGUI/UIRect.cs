// Stand-in for NGUI: UIRect, the base of widgets and panels, with its four anchor points (state only).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One side's anchor: the target it follows, a relative point on it and an absolute pixel offset.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint() { }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    /// <summary>The rect's own alpha (a widget's colour alpha, a panel's alpha).</summary>
    public abstract float alpha { get; set; }
}
