/*
 * Each frame, hides an item's content unless its sprite rectangle touches the scroll view's
 * visible area, using local coordinates offset by the scroll view's position.
 */
using UnityEngine;

public class ItemContainer_Item : MonoBehaviour 
{
    public GameObject           m_ScrollView;
    public GameObject           m_Item;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // 뷰 영역
        Vector2 a_ViewSize = m_ScrollView.GetComponent<UIPanel>().GetViewSize();
        Vector3 a_ViewPosition = m_ScrollView.gameObject.transform.localPosition;

        // 아이템 위치
        int a_width = base.gameObject.GetComponent<UISprite>().width;
        int a_height = base.gameObject.GetComponent<UISprite>().height;
        Vector3 a_ItemPosition = base.gameObject.transform.localPosition;

        //------------------------
        // 뷰의 범위 산출
        //------------------------
        bool a_bVisible = false;

        // 좌우 체크
        if (a_ItemPosition.x + a_ViewPosition.x > 0 && a_ItemPosition.x + a_ViewPosition.x < a_ViewSize.x ||
            a_ItemPosition.x + a_width + a_ViewPosition.x > 0 && a_ItemPosition.x + a_width + a_ViewPosition.x < a_ViewSize.x)
        {
            // The item is visible horizontally when either its left or right edge, after adding
            // the scroll offset, lies strictly inside (0, view width). For example, item x 50,
            // offset −20, width 100 and view 300 give edges 30 and 130, and both are inside.
            a_bVisible = true;
        }

        // 상하 체크
        if (a_bVisible == true)
        {
            // Y is negated so that distance downward counts as positive, and the same either-edge
            // test runs against the view height. An item that fails this test is hidden.
            if (-a_ItemPosition.y + -a_ViewPosition.y > 0 && -a_ItemPosition.y + -a_ViewPosition.y < a_ViewSize.y ||
                -a_ItemPosition.y + a_height + -a_ViewPosition.y > 0 && -a_ItemPosition.y + a_height + -a_ViewPosition.y < a_ViewSize.y)
            {
            }
            else
            {
                a_bVisible = false;
            }
        }

        //-----------------------
        // Visible On / Off
        //-----------------------
        m_Item.SetActive(a_bVisible);
    }
}
