/*
 * Connects the main-screen NGUI widgets to game logic: buttons and hotspots call its public
 * handlers, which set click flags, parse indices from object names and forward them to the
 * GameOnOffManager cached in OnGameInit. OnGameInit must run before any region press, event press
 * or company-name change, because those handlers use that cached manager. OnGameLoaded and the
 * ChangeLocalization_* methods set the NGUI Localization language and then refresh the shared
 * message strings. Flags raised by the press handlers stay readable through GetClickedUIArea and
 * GetClicked_Point until LateUpdate sees no touches, so other scripts can tell a UI press from a
 * press on a map point.
 */
using UnityEngine;

namespace GameLogic
{
    // 메인 화면의 UI와 로직연동을 담당하는 클래스 
    public class GameWorld_UIEventHandler : MonoBehaviour
    {
        /// <summary>
        /// Root logic object; the load/save data component and the GameOnOffManager are both read
        /// from it.
        /// </summary>
        public GameObject               m_GAMELOGIC;
        /// <summary>
        /// Null until OnGameInit caches it.
        /// </summary>
        private GameOnOffManager        m_GameOnOffManager;

        /// <summary>
        /// Holds the GameWorld_CustomSoundManager that both debug sound handlers use.
        /// </summary>
        public GameObject               m_CustomSoundManager;

        // 패널의 오브젝트들
        public GameObject               m_Panel_Company;
        /// <summary>
        /// SelectedWorldMapRegion toggles this panel's statistics view and its control board.
        /// </summary>
        public GameObject               m_Panel_MainControl;
        public GameObject               m_Panel_News;        
        public GameObject               m_Panel_Status;
        public GameObject               m_Panel_Task;

        // Window의 오브젝트들
        public GameObject               m_Window_MessageBlock;

        // 메시지
        public GameObject				m_String_Object;

        // 버튼에 마우스를 대고 있는지를 파악
        private string          m_szSelected_UIButton_Name;

        /// <summary>
        /// Set by the UI-area press and click handlers, and cleared in LateUpdate once no touch
        /// remains.
        /// </summary>
        private bool            m_bClickUI = false;
        /// <summary>
        /// Set by the region and event point press handlers, and cleared the same way as
        /// m_bClickUI.
        /// </summary>
        private bool            m_bClickPoint = false;

        // Debug Sound
        public void TestDebugSound()
        {
            // TestDebugSound and TestRegionSelectSound play the same region-select test sound, and
            // the click and select handlers below route through this method.
            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().TestRegionSelectSound();
        }

        public void TestRegionSelectSound()
        {
            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().TestRegionSelectSound();
        }

        public void OnGameInit()
        {
            m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
        }
   
        public void OnGameLoaded()
        {
            // 게임에서 불러온 언어와 NGUI의 지역화 언어를 맞춤 
            GameLogicData_LoadSave a_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // Zero means no language has been saved yet, so the OS language chooses the NGUI
            // language. Any other value is cast to eGameLanguage instead.
            if (a_LoadSave.m_S_Language == 0)
            {
                // 초기화(Start=>InitData) 되지 않은 경우에는 OS의 언어셋을 가져와서 적용함
                SystemLanguage a_systemLanguage = Application.systemLanguage;

                // Only English, Japanese and Korean have tables, so every other OS language falls
                // back to English.
                switch (a_systemLanguage)
                {
                    case SystemLanguage.English:
                        {
                            Localization.instance.currentLanguage = "Lang_English";
                            break;
                        }
                    case SystemLanguage.Japanese:
                        {
                            Localization.instance.currentLanguage = "Lang_Japanese";
                            break;
                        }
                    case SystemLanguage.Korean:
                        {
                            Localization.instance.currentLanguage = "Lang_Korean";
                            break;
                        }
                    default:
                        {
                            Localization.instance.currentLanguage = "Lang_English";
                            break;
                        }
                }
            }
            else
            {
                // 게임에서 불러온 언어셋 적용
                switch ((eGameLanguage)a_LoadSave.m_S_Language)
                {
                    // This switch has no default, so a saved value that matches none of these
                    // three cases leaves the current NGUI language unchanged.
                    case eGameLanguage.English:
                        {
                            Localization.instance.currentLanguage = "Lang_English";
                            break;
                        }
                    case eGameLanguage.Japanese:
                        {
                            Localization.instance.currentLanguage = "Lang_Japanese";
                            break;
                        }
                    case eGameLanguage.Korean:
                        {
                            Localization.instance.currentLanguage = "Lang_Korean";
                            break;
                        }
                }
            }

            // Message String 에 언어셋 적용
            UI_Common_String.Changed_Localize();
        }

        void Awake()
        {
            // Hands the message string object to UI_Common_String during Awake, which comes before
            // this component's Start.
            UI_Common_String.Set_UI_STRING_OBJECT(ref m_String_Object);            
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
        /// LateUpdate runs after every Update, so code that reads the flags in the same frame still
        /// sees them set. While any finger stays down the flags persist, and both are cleared on
        /// the first frame with no touches. Without touch input, touchCount is zero every frame, so
        /// a flag lasts only until the end of the frame that set it.
        /// </summary>
        void LateUpdate()
        {
            //----------------------------------
            // 마우스 버튼에 대한 감도 Off
            //----------------------------------
            if (Input.touchCount == 0)
            {
                if (true == m_bClickUI)
                {
                    // 마우스가 누르지 않았을때.
                    m_bClickUI = false;
                }

                if (true == m_bClickPoint)
                {
                    // 마우스가 누르지 않았을때.
                    m_bClickPoint = false;
                }
            }
        }

        public bool GetClickedUIArea()
        {
            return m_bClickUI;
        }

        public bool GetClicked_Point()
        {
            return m_bClickPoint;
        }

        public void OnPress_UIArea()
        {
            m_bClickUI = true;
        }

        public void OnClick_UIArea()
        {
            m_bClickUI = true;
        }

        public void OnPress_RegionPointArea(GameObject obj)
        {
            m_bClickPoint = true;

            // Takes the last three characters of the parent object's name as the index, so a
            // parent named "Point_012" gives "012" and then 12. A name shorter than three
            // characters makes Substring throw, and a non-digit character makes int.Parse throw.
            m_szSelected_UIButton_Name = obj.transform.parent.gameObject.name.Substring(obj.transform.parent.gameObject.name.Length - 3, 3);

            int a_selectRegionIndex = int.Parse(m_szSelected_UIButton_Name);

            // Forwards the parsed region index and relies on OnGameInit having cached the manager.
            m_GameOnOffManager.OnPress_RegionPoint(a_selectRegionIndex);
            return;
        }

        public void OnPress_EventPointArea(GameObject obj)
        {
            m_bClickPoint = true;

            // Uses the same three-character suffix parsing as region points, applied to the event
            // point's parent.
            m_szSelected_UIButton_Name = obj.transform.parent.gameObject.name.Substring(obj.transform.parent.gameObject.name.Length - 3, 3);

            int a_selectEventIndex = int.Parse(m_szSelected_UIButton_Name);

            m_GameOnOffManager.OnPress_EventPoint(a_selectEventIndex);
            return;
        }

        public void OnClicked_UIArea(GameObject obj)
        {
            TestDebugSound();
        }

        public void OnSelectedButton(GameObject obj)
        {
            TestDebugSound();
        }

        #region Panel_System Event

        /// <summary>
        /// First refreshes the company panel's name label. Then, only on Android or in the Windows
        /// editor, it checks the lowercased input for reward keywords. Each keyword grants 200
        /// diamonds and a success sound once, tracked by a 0/1 flag in slots 8 through 14 of
        /// m_vS_InternetCommunityEvent. Because the checks form an else-if chain, only the first
        /// matching keyword is considered per call, even if that keyword was already claimed.
        /// </summary>
        public void Change_CompanyName(string a_Input)
        {
            m_Panel_Company.GetComponent<Panel_Company>().Refresh_CompanyName();

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                GameLogicData_LoadSave a_Save = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

                // Lowercasing makes the matching case-insensitive, so "BugReport Inc" still
                // matches the first keyword.
                string a_strInput = a_Input.ToLower();

                if (true == a_strInput.Contains("bugreport"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[8] == 0)
                    {
                        // The flag is set only after paying. A later name with the same keyword
                        // then finds the slot at 1 and pays nothing.
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[8] = 1;
                    }
                }
                else if (true == a_strInput.Contains("thanksvoice"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[9] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[9] = 1;
                    }
                }
                else if (true == a_strInput.Contains("clien"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[10] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[10] = 1;
                    }
                }
                else if (true == a_strInput.Contains("ppomppu"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[11] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[11] = 1;
                    }
                }
                else if (true == a_strInput.Contains("parkoz"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[12] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[12] = 1;
                    }
                }
                else if (true == a_strInput.Contains("ruliweb"))
                {
                    if (a_Save.m_vS_InternetCommunityEvent[13] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[13] = 1;
                    }
                }
                else if (true == a_strInput.Contains("8668") || true == a_strInput.Contains("rgrong"))
                {
                    // This slot accepts either of two substrings.
                    if (a_Save.m_vS_InternetCommunityEvent[14] == 0)
                    {
                        m_GameOnOffManager.Apply_Value_Diamond(200, eSpecialPayType.None);
                        m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                        a_Save.m_vS_InternetCommunityEvent[14] = 1;
                    }
                }
            }
        }

        public void ChangeLocalization_Test()
        {
            ChangeLocalization_Korean();
        }

        public void ChangeLocalization_English()
        {
            Localization.instance.currentLanguage = "Lang_English";
            ChangeLocalization();
        }

        public void ChangeLocalization_Japanese()
        {
            Localization.instance.currentLanguage = "Lang_Japanese";
            ChangeLocalization();
        }

        public void ChangeLocalization_Korean()
        {
            Localization.instance.currentLanguage = "Lang_Korean";
            ChangeLocalization();
        }

        /// <summary>
        /// Refreshes the news and task panels first, then the shared message strings.
        /// </summary>
        private void ChangeLocalization()
        {            
            // 패널
            m_Panel_News.GetComponent<Panel_News>().OnLocalize();
            m_Panel_Task.GetComponent<Panel_Task>().OnLocalize();

            // 공용 스트링
            UI_Common_String.Changed_Localize();
        }
        #endregion Panel_System Event

        #region Panel Main Control
        // 세계 지도에서 Region을 선택할 때
        public void SelectedWorldMapRegion(int a_SelectdRegionIndex)
        {
            // Index 0 hides the global visual statistics. Any other index opens the main control
            // board only when it is not already showing, so repeated selections leave it as it is.
            if (a_SelectdRegionIndex == 0)
            {
                m_Panel_MainControl.GetComponent<Panel_MainControl>().SetVisible_GlobalVisualStatistics(false);
            }
            else
            {
                if (m_Panel_MainControl.GetComponent<Panel_MainControl>().IsShow_MainControlBoard() == false)
                {
                    m_Panel_MainControl.GetComponent<Panel_MainControl>().Show_MainControlBoard();
                }
            }
        }
        #endregion Panel Main Control
    }
}
