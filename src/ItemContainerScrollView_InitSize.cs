/*
 * In Awake, overrides the scroll panel's absolute anchor offsets from four inspector values, one
 * per side.
 */
using UnityEngine;

public class ItemContainerScrollView_InitSize : MonoBehaviour
{
    public int          m_LeftValue;
    public int          m_RightValue;
    public int          m_BottomValue;
    public int          m_TopValue;


    void Awake()
    {
        UIRect a_rect = GetComponent<UIPanel>().GetComponent<UIRect>();

        // A zero value keeps the scene setting for that side, so an offset of exactly 0 can't be
        // forced from here. For example, Left 10 with the other three at 0 changes only the left
        // anchor.
        if (m_LeftValue != 0)
            a_rect.leftAnchor.absolute = m_LeftValue;

        if (m_RightValue != 0)
            a_rect.rightAnchor.absolute = m_RightValue;

        if (m_BottomValue != 0)
            a_rect.bottomAnchor.absolute = m_BottomValue;

        if (m_TopValue != 0)
            a_rect.topAnchor.absolute = m_TopValue;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
