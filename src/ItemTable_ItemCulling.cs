/*
 * Culls one table item against a view rectangle that follows the camera, at most once every 0.1
 * seconds. Start caches the camera's starting local position, the item's BoxCollider size and the
 * view size, which comes from a UISprite plus a width allowance. Update turns the camera's
 * movement since start into a view rectangle, builds the item's rectangle from its local position
 * and tests whether either item edge falls inside the view on each axis. The result both toggles
 * m_Item and moves this object's z to 0 or far behind.
 */
using UnityEngine;

public class ItemTable_ItemCulling : MonoBehaviour 
{
    public GameObject           m_View;
    public GameObject           m_Camera;
    public GameObject           m_Item;
    
    // 화면 가로 비율 조정 보너스를 위해 추가
    public float                m_fExtraCameraWidth_For_VariableScreenWidth;

    /// <summary>
    /// Accumulates frame time between culling passes.
    /// </summary>
    float                       m_fElapsedTime;

    private Vector2             m_v2CameraStartPosition = new Vector2(0.0f, 0.0f);

    private Vector2             m_v2ViewCameraPosition = new Vector2(0.0f, 0.0f);
    private Vector2             m_v2ViewCameraSize = new Vector2(0.0f, 0.0f);

    private Vector2             m_v2TableItemRealPosition = new Vector2(0.0f, 0.0f);
    private Vector2             m_v2TableItemTexSize = new Vector2(0.0f, 0.0f);

    private Vector3             m_v3TempTransform_Position = new Vector3(0.0f, 0.0f, 0.0f);

    private Vector2             m_v2Temp = new Vector2(0.0f, 0.0f);

    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
        m_v2CameraStartPosition.x = m_Camera.transform.localPosition.x;
        m_v2CameraStartPosition.y = m_Camera.transform.localPosition.y;

        m_v2TableItemTexSize.x = GetComponent<BoxCollider>().size.x;
        m_v2TableItemTexSize.y = GetComponent<BoxCollider>().size.y;
        
        // The extra width widens the view, so items on wider screens still count as visible.
        m_v2ViewCameraSize.x = m_View.GetComponent<UISprite>().width + m_fExtraCameraWidth_For_VariableScreenWidth;
        m_v2ViewCameraSize.y = m_View.GetComponent<UISprite>().height + (m_v2TableItemTexSize.y / 2.0f); // Item의 기준 축은 가운데임
    }

    // Update is called once per frame
    void Update()
    {
        // Item Culling이 부하 축이 다수를 차지함으로 0.1f초에 1번씩만 동작
        m_fElapsedTime += Time.deltaTime;
        // Waits until 0.1 s has built up, so at 60 fps a pass runs roughly every sixth or seventh
        // frame.
        if (0.1f > m_fElapsedTime)
        {
            return;
        }
        m_fElapsedTime = 0.0f;

        //-------------------------
        // Calcul
        //-------------------------
        m_v2ViewCameraPosition.x = m_Camera.transform.localPosition.x - m_v2CameraStartPosition.x - m_fExtraCameraWidth_For_VariableScreenWidth; // 왼쪽 기준축이 0임
        // The view origin is the camera's offset from its start, shifted left by the extra width
        // and down by the view height. The rectangle then spans [x, x + width] and [y, y +
        // height].
        m_v2ViewCameraPosition.y = m_Camera.transform.localPosition.y - m_v2CameraStartPosition.y;
        m_v2ViewCameraPosition.y -= m_v2ViewCameraSize.y;

        m_v2TableItemRealPosition.x = base.transform.localPosition.x;
        m_v2TableItemRealPosition.y = base.transform.localPosition.y;
        // Moves x from the item's centre to its left edge and y down by the full height, giving
        // the item's lower-left corner.
        m_v2TableItemRealPosition.x -= m_v2TableItemTexSize.x / 2.0f; 
        m_v2TableItemRealPosition.y -= m_v2TableItemTexSize.y;        

        //-------------------------
        // Culling 체크
        //-------------------------
        bool a_IsVisible_Item = true;

        // 좌우 체크
        if (m_v2TableItemRealPosition.x > m_v2ViewCameraPosition.x && m_v2TableItemRealPosition.x < m_v2ViewCameraPosition.x + m_v2ViewCameraSize.x ||
            m_v2TableItemRealPosition.x + m_v2TableItemTexSize.x > m_v2ViewCameraPosition.x && m_v2TableItemRealPosition.x + m_v2TableItemTexSize.x < m_v2ViewCameraPosition.x + m_v2ViewCameraSize.x)
        {
            
        }
        else
        {
            // The item is hidden when neither edge lies strictly inside the view. For example,
            // view x 400 with width 1380 and an item with left 200 and width 200 give edges 200
            // and 400; 400 is not greater than 400, so the item is culled.
            a_IsVisible_Item = false;
        }

        // 상하 체크
        if (a_IsVisible_Item == true)
        {
            // Runs the same either-edge test on y, but only for items that passed the horizontal
            // check.
            if (m_v2TableItemRealPosition.y > m_v2ViewCameraPosition.y && m_v2TableItemRealPosition.y < m_v2ViewCameraPosition.y + m_v2ViewCameraSize.y ||
                m_v2TableItemRealPosition.y + m_v2TableItemTexSize.y > m_v2ViewCameraPosition.y && m_v2TableItemRealPosition.y + m_v2TableItemTexSize.y < m_v2ViewCameraPosition.y + m_v2ViewCameraSize.y)
            {
            }
            else
            {
                a_IsVisible_Item = false;
            }
        }

        //-------------------------
        // On / Off
        //-------------------------
        m_Item.SetActive(a_IsVisible_Item);

        m_v3TempTransform_Position.x = base.transform.localPosition.x;
        m_v3TempTransform_Position.y = base.transform.localPosition.y;

        // 뷰 카메라로부터 튀어지나온 Item을 처리
        if (a_IsVisible_Item == true)
        {
            // Visible items return to z 0, while hidden ones keep their x and y and are pushed to
            // z −9999999.
            m_v3TempTransform_Position.z = 0;
            base.transform.localPosition = m_v3TempTransform_Position;
        }
        else
        {
            m_v3TempTransform_Position.z = -9999999;
            base.gameObject.transform.localPosition = m_v3TempTransform_Position;
        }
    }
}
