// Stand-in for NGUI's controls, each keeping its state: UIButtonColor (a button's normal colour), UIInput (a text
// field: value, placeholder text, submit), UIScrollBar and UISlider (a value 0..1 and the bar size), UIScrollView,
// UITable, UIToggle (a check box, or one of a group of tabs), UIToggledObjects (objects shown and hidden with a toggle),
// UIDraggableCamera (a camera moved by a one-finger drag on the screen) and UISpriteAnimation (a sprite's frame animation by
// name prefix).
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    Color mDefaultColor = Color.white;

    /// <summary>The colour the button shows when neither hovered nor pressed.</summary>
    public Color defaultColor
    {
        get { return mDefaultColor; }
        set { mDefaultColor = value; }
    }
}

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose onSubmit callbacks are running.</summary>
    public static UIInput current;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    UILabel mLabel;
    string mValue = "";
    string mDefaultText = "";
    bool mSelected;

    /// <summary>The label showing the value (or the placeholder while the value is empty): the first one on this object or below.</summary>
    public UILabel label
    {
        get
        {
            if (mLabel == null)
            {
                mLabel = GetComponentInChildren<UILabel>(true);
                if (mLabel == null) mLabel = GetComponent<UILabel>();
                if (mLabel != null) UpdateLabel();
            }
            return mLabel;
        }
        set
        {
            mLabel = value;
            if (mLabel != null) UpdateLabel();
        }
    }

    public string value
    {
        get { return mValue; }
        set
        {
            mValue = value == null ? "" : value;
            UpdateLabel();
        }
    }

    /// <summary>The placeholder shown while the value is empty.</summary>
    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value == null ? "" : value;
            UpdateLabel();
        }
    }

    public bool selected
    {
        get { return mSelected; }
        set { mSelected = value; }
    }

    void UpdateLabel()
    {
        if (mLabel == null) return;
        mLabel.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
    }

    /// <summary>Submits the value: runs the onSubmit callbacks with current set to this input.</summary>
    public void Submit()
    {
        UIInput before = current;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = before;
    }
}

public class UIScrollBar : MonoBehaviour
{
    float mValue;
    float mSize = 1f;

    /// <summary>The scrolled position, 0..1.</summary>
    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }

    /// <summary>The size of the bar's thumb relative to the bar, 0..1.</summary>
    public float barSize
    {
        get { return mSize; }
        set { mSize = Mathf.Clamp01(value); }
    }
}

public class UISlider : MonoBehaviour
{
    float mValue;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UIScrollView : MonoBehaviour
{
    Vector3 mStartPosition;
    bool mHasStart;

    void Awake()
    {
        mStartPosition = transform.localPosition;
        mHasStart = true;
    }

    /// <summary>Scrolls the content back to where it started.</summary>
    public void ResetPosition()
    {
        if (!mHasStart)
        {
            mStartPosition = transform.localPosition;
            mHasStart = true;
        }
        transform.localPosition = mStartPosition;
    }
}

public class UITable : MonoBehaviour
{
    /// <summary>Items per row; 0 puts every item in one row.</summary>
    public int columns = 0;
    public Vector2 padding = new Vector2(0f, 0f);
    public bool hideInactive = true;

    /// <summary>Lays the children out in rows and columns, sorted by name, each cell sized by its widget.</summary>
    public void Reposition()
    {
        List<Transform> items = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) items.Add(t);
        }
        items.Sort(delegate (Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });

        float x = 0f;
        float y = 0f;
        float rowHeight = 0f;
        int col = 0;
        foreach (Transform t in items)
        {
            UIWidget[] w = t.GetComponents<UIWidget>();
            float width = w.Length > 0 ? w[0].width : 0f;
            float height = w.Length > 0 ? w[0].height : 0f;

            Vector3 pos = t.localPosition;
            pos.x = x + padding.x;
            pos.y = -(y + padding.y);
            t.localPosition = pos;

            x += width + padding.x * 2f;
            if (height + padding.y * 2f > rowHeight) rowHeight = height + padding.y * 2f;

            if (columns > 0 && ++col >= columns)
            {
                col = 0;
                x = 0f;
                y += rowHeight;
                rowHeight = 0f;
            }
        }
    }
}

public class UIToggle : MonoBehaviour
{
    /// <summary>The toggle whose onChange callbacks are running.</summary>
    public static UIToggle current;

    static readonly List<UIToggle> s_List = new List<UIToggle>();

    /// <summary>The state the toggle takes when it starts.</summary>
    public bool startsActive = false;

    /// <summary>Toggles of one group (not 0) are tabs: one on turns the others off, and the one on stays on when clicked.</summary>
    public int group = 0;
    public bool optionCanBeNone = false;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mValue;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mValue : startsActive; }
        set
        {
            if (group != 0 && !value && !optionCanBeNone && this.value) return;
            Set(value);
        }
    }

    void Set(bool state)
    {
        bool before = this.value;
        mStarted = true;
        mValue = state;
        if (state && group != 0)
            foreach (UIToggle other in s_List.ToArray())
                if (other != null && other != this && other.group == group && other.value) other.Set(false);
        if (before == state) return;
        UIToggle previous = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = previous;
    }

    void Awake()
    {
        s_List.RemoveAll(t => t == null);
        s_List.Add(this);
    }

    void OnDestroy()
    {
        s_List.Remove(this);
    }

    /// <summary>As NGUI, the toggle takes its starting state and tells its onChange callbacks.</summary>
    void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mValue = !startsActive;
        Set(startsActive);
    }

    /// <summary>A click on the toggle's object flips it.</summary>
    void OnClick()
    {
        value = !value;
    }
}

/// <summary>Shows the activate objects and hides the deactivate ones while the toggle on the same object is on, and the
/// other way round while it is off.</summary>
public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();
    public List<GameObject> deactivate = new List<GameObject>();

    void Awake()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        if (toggle != null) toggle.onChange.Add(new EventDelegate(Toggle));
    }

    public void Toggle()
    {
        bool on = UIToggle.current.value;
        foreach (GameObject go in activate) if (go != null) go.SetActive(on);
        foreach (GameObject go in deactivate) if (go != null) go.SetActive(!on);
    }
}

/// <summary>The camera a drag on the screen scrolls (NGUI routes the drag of its drag area here): a one-finger move shifts the
/// camera against the finger, scaled, as the content follows the finger.</summary>
public class UIDraggableCamera : MonoBehaviour
{
    public Vector2 scale = Vector2.one;

    void Update()
    {
        if (Input.touchCount != 1) return;
        Touch touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Moved) Drag(touch.deltaPosition);
    }

    public void Drag(Vector2 delta)
    {
        transform.localPosition += new Vector3(-delta.x * scale.x, -delta.y * scale.y, 0f);
    }
}

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public bool loop = true;

    string mPrefix = "";
    int mIndex;

    /// <summary>The sprite names of the frames start with this.</summary>
    public string namePrefix
    {
        get { return mPrefix; }
        set
        {
            if (mPrefix == value) return;
            mPrefix = value == null ? "" : value;
            mIndex = 0;
        }
    }

    public int frameIndex { get { return mIndex; } }

    public bool isPlaying { get { return enabled; } }

    public void ResetToBeginning()
    {
        mIndex = 0;
    }
}
