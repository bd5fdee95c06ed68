/*
 * Runs an inventory window made of three sibling components on this GameObject: ability, CEO item
 * and specialist views, each looked up with GetComponent on every call. The window passes init,
 * load, lock and new-item checks to all three. It switches their item cameras off when a fade
 * starts and back on when it ends. A single new icon shows if any view reports something new.
 * Pressing a section area turns on that section's background and camera.
 */
using UnityEngine;

namespace GameLogic
{
    public class Window_Global_Inventory : MonoBehaviour
    {
        //-- Event_HandlerReference
        public GameObject m_GAMELOGIC;

        //-- GameWorld_UIEventHandler
        public GameObject m_UI_Event_Handler;

        public GameObject m_Panel_Global_Inventory_New_Icon;


        /// <summary>
        /// OnPress_UIArea and OnClick_UIArea set this, and LateUpdate clears it in a frame with no
        /// active touches.
        /// </summary>
        bool m_ClickedUIArea = false;

        public GameObject m_Ability_BG;
        public GameObject m_Ability_Camera;

        public GameObject m_Inventory_BG;
        public GameObject m_Inventory_Camera;

        public GameObject m_Specialist_BG;
        public GameObject m_Specialist_Camera;

        public GameObject m_Contents1;
        public GameObject m_Contents2;
        public GameObject m_Contents3;


        /// <summary>
        /// Only the CEO item and specialist sections refresh, and each only when its background is
        /// active. The ability section gets no cash store refresh here.
        /// </summary>
        public void Force_RefreshUI_FocusTab_For_CashStore()
        {
            if (m_Inventory_BG.active == true)
                GetComponent<Window_Global_Inventory_CEOItem>().Refresh_For_CashStore();
            if (m_Specialist_BG.active == true)
                GetComponent<Window_Global_Inventory_Specialist>().Refresh_For_CashStore();
        }

        /// <summary>
        /// The fade argument is not read; all three item cameras go off whenever a fade starts.
        /// </summary>
        public void OnStart_Fade(int _Hide1_This2_Open3)
        {
            GetComponent<Window_Global_Inventory_Ability>().SetOnOff_ItemCamera(false);
            GetComponent<Window_Global_Inventory_CEOItem>().SetOnOff_ItemCamera(false);
            GetComponent<Window_Global_Inventory_Specialist>().SetOnOff_ItemCamera(false);
        }

        /// <summary>
        /// Once the fade finishes the cameras come back on, and then the CEO item and specialist
        /// containers are repositioned.
        /// </summary>
        public void OnFinish_Fade()
        {
            GetComponent<Window_Global_Inventory_Ability>().SetOnOff_ItemCamera(true);
            GetComponent<Window_Global_Inventory_CEOItem>().SetOnOff_ItemCamera(true);
            GetComponent<Window_Global_Inventory_Specialist>().SetOnOff_ItemCamera(true);

            GetComponent<Window_Global_Inventory_CEOItem>().Container_Reposition();
            GetComponent<Window_Global_Inventory_Specialist>().Container_Reposition();
        }

        /// <summary>
        /// All three views are asked in turn with no early exit. The panel's new icon shows if any
        /// of them returns true.
        /// </summary>
        public void Check_New()
        {
            bool __New = false;
            if (true == GetComponent<Window_Global_Inventory_Ability>().Check_New())
            {
                __New = true;
            }
            if (true == GetComponent<Window_Global_Inventory_CEOItem>().Check_New())
            {
                __New = true;
            }
            if (true == GetComponent<Window_Global_Inventory_Specialist>().Check_New())
            {
                __New = true;
            }

            m_Panel_Global_Inventory_New_Icon.SetActive(__New);
        }

        //----------------------------------------------------
        //-- Event Handler
        //--
        //----------------------------------------------------
        void OnDisable()
        {

        }
        /// <summary>
        /// Lock states are checked on every enable, but only once GameLogicData is ready.
        /// </summary>
        void OnEnable()
        {
            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
                return;

            GetComponent<Window_Global_Inventory_Ability>().Check_Lock();
            GetComponent<Window_Global_Inventory_CEOItem>().Check_Lock();
            GetComponent<Window_Global_Inventory_Specialist>().Check_Lock();
            
        }

        public bool GetClickedUIArea()
        {
            return m_ClickedUIArea;
        }

        public void OnPress_UIArea()
        {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }
        public void OnClick_UIArea()
        {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }

        public void OnClick_CLOSE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Global_Inventory_Click_CLOSE(go);
        }

        /// <summary>
        /// Activates the background and camera GameObjects and also enables the Camera component.
        /// Activating the GameObject alone would leave a disabled component disabled.
        /// </summary>
        public void OnPress_Ability_UIArea(GameObject go)
        {
            m_Ability_BG.SetActive(true);
            m_Ability_Camera.SetActive(true);
            m_Ability_Camera.GetComponent<Camera>().enabled = true;

        }

        public void OnPress_Inventory_UIArea(GameObject go)
        {
            m_Inventory_BG.SetActive(true);
            m_Inventory_Camera.SetActive(true);
            m_Inventory_Camera.GetComponent<Camera>().enabled = true;
        }

        public void OnPress_Specialist_UIArea(GameObject go)
        {
            m_Specialist_BG.SetActive(true);
            m_Specialist_Camera.SetActive(true);
            m_Specialist_Camera.GetComponent<Camera>().enabled = true;
        }

        public void OnGameInit()
        {
            // 어빌리티
            GetComponent<Window_Global_Inventory_Ability>().OnGameInit();
            // 인벤토리 이펙트
            GetComponent<Window_Global_Inventory_CEOItem>().OnGameInit();
            // 스페셜리스트
            GetComponent<Window_Global_Inventory_Specialist>().OnGameInit();
        }

        /// <summary>
        /// After loading, the first contents object is shown and the other two are hidden, so the
        /// window opens on its first section.
        /// </summary>
        public void OnGameLoaded()
        {
            GetComponent<Window_Global_Inventory_Ability>().OnGameLoaded();
            GetComponent<Window_Global_Inventory_CEOItem>().OnGameLoaded();
            GetComponent<Window_Global_Inventory_Specialist>().OnGameLoaded();

            m_Contents1.SetActive(true);
            m_Contents2.SetActive(false);
            m_Contents3.SetActive(false);
        }

        // Use this for initialization
        void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// Clears the click flag once no touch remains. With mouse input, touchCount stays zero, so
        /// the flag lasts only until the next LateUpdate.
        /// </summary>
        void LateUpdate()
        {
            if (true == m_ClickedUIArea)
            {
                if (0 == Input.touchCount)
                {
                    m_ClickedUIArea = false;
                }
            }
        }
    }
}
