/*
 * Runs the lobby room of the shop simulation: it draws the save data held in
 * GameLogicData_LoadSave onto NGUI widgets, and each Update_Lobby call moves the lobby clock, the
 * UFO checks, showcase ageing and client behaviour forward by one step. OnGameInit has to run
 * first, because it caches m_LoadSave, m_OnOffManager and the sound manager and reads the UFO
 * unlock ranks. OnGameLoaded then makes each client's saved position agree with the door and chair
 * slots. In Update_Lobby_Client, clients unlock, arrive in entrance slots and time out there,
 * while seated clients sample products, buy through Check_Client_Want_ShowcaseProduct and leave.
 * Nearly all state lives in m_LoadSave, so the RefreshUI_* methods can be rerun at any time to
 * redraw the lobby from it.
 */
using UnityEngine;


using System.Text;


namespace GameLogic
{
    public class Window_Room_Lobby : MonoBehaviour
    {
        // ========================================
        // ========================================
        public GameObject m_GAMELOGIC;

        private string m_Cur_Text;
        /// <summary>
        /// Cached save-state component that nearly every method reads or writes. It is filled by
        /// Test_Enable or OnGameInit; refresh and update calls made before either of them has run
        /// would dereference null.
        /// </summary>
        private GameLogicData_LoadSave m_LoadSave;
        /// <summary>
        /// Cached manager used here for sound effects, Y message boxes, music state and currency;
        /// it is filled alongside m_LoadSave.
        /// </summary>
        private GameOnOffManager m_OnOffManager;
        private Window_Room m_Window_Room;
        private Window_Room_Lobby_OnClick m_Lobby_OnClick;
        private Window_Room_Cultivation m_Cultivation;
        private Window_Room_Cultivation_OnClick m_Cultivation_OnClick;

        public GameObject m_Item_Camera;

        public GameObject m_SoundManager;
        /// <summary>
        /// Resolved from m_SoundManager in OnGameInit. RefreshUI_Audio_OnOff returns early while it
        /// is still null.
        /// </summary>
        private GameWorld_CustomSoundManager m_CustomSoundManager;

        public GameObject m_BG_Afternoon;
        /// <summary>
        /// Night overlay whose alpha RefreshUI_BG derives from the lobby clock, fading it in and
        /// out over the afternoon background.
        /// </summary>
        public GameObject m_BG_Night;

        public GameObject m_Audio_Btn;
        public GameObject m_Audio_Sprite;
        public GameObject m_Audio_Help;

        public GameObject m_Door_Btn;
        public GameObject m_Door_Help_Sprite;
        public GameObject m_Door_Sprite;

        /// <summary>
        /// There are three door layouts with 2, 4 or 6 visitor faces. RefreshUI_Door shows only the
        /// layout matching the door's EL_Volume, and RefreshUI_Door_Client fills the faces slot by
        /// slot on every layout.
        /// </summary>
        public GameObject m_Door_2Size;
        public GameObject m_Door_2Size_Visition_1;
        public GameObject m_Door_2Size_Visition_2;

        public GameObject m_Door_4Size;
        public GameObject m_Door_4Size_Visition_1;
        public GameObject m_Door_4Size_Visition_2;
        public GameObject m_Door_4Size_Visition_3;
        public GameObject m_Door_4Size_Visition_4;

        public GameObject m_Door_6Size;
        public GameObject m_Door_6Size_Visition_1;
        public GameObject m_Door_6Size_Visition_2;
        public GameObject m_Door_6Size_Visition_3;
        public GameObject m_Door_6Size_Visition_4;
        public GameObject m_Door_6Size_Visition_5;
        public GameObject m_Door_6Size_Visition_6;

        /// <summary>
        /// Every per-seat array below has six entries, indexed by the same seat number as the
        /// m_vS_WD_ALLOC___SIT_CHAIR_* save arrays, so index i always refers to the same seat.
        /// </summary>
        public GameObject[] m_vChair = new GameObject[6];
        public GameObject[] m_vChair_Sprite = new GameObject[6];
        /// <summary>
        /// Client button and face for a seat; RefreshUI_Chair shows them only when that seat has
        /// both a chair and a client.
        /// </summary>
        public GameObject[] m_vChair_Client_Btn = new GameObject[6];
        public GameObject[] m_vChair_Client_Face_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Client_HIGH_Label = new GameObject[6];
        public GameObject[] m_vChair_Client_HIGH_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Client_ADD_HIGH_Label = new GameObject[6];
        public GameObject[] m_vChair_Client_SAMPLE_Label = new GameObject[6];
        public GameObject[] m_vChair_Client_Emotion_BG = new GameObject[6];
        public GameObject[] m_vChair_Client_Emotion_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Client_Text_Label = new GameObject[6];
        /// <summary>
        /// Smoke and tool overlays for a seat are shown while a client samples in
        /// Update_Lobby_Client, and they are hidden again when that client is driven away.
        /// </summary>
        public GameObject[] m_vChair_Client_Smoking_Smoke_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Client_Smoking_Tool_Joint_Bong = new GameObject[6];
        public GameObject[] m_vChair_Client_Smoking_Tool_Vaporizer = new GameObject[6];
        public GameObject[] m_vChair_Client_Smoking_Tool_Vaporizer_AirBag = new GameObject[6];
        public GameObject[] m_vChair_Client_Special_Ability = new GameObject[6];
        public GameObject[] m_vChair_Client_Special_Ability_Sprite1 = new GameObject[6];
        public GameObject[] m_vChair_Client_Special_Ability_Sprite2 = new GameObject[6];
        /// <summary>
        /// Exit face that fades out when a client leaves. RefreshUI_Chair gives it the seated
        /// client's sprite in advance, so it shows the right face.
        /// </summary>
        public GameObject[] m_vChair_Client_Exit_Face_Sprite = new GameObject[6];

        /// <summary>
        /// Placeholder shown by RefreshUI_Chair when a seat has no chair. Its unlock label text is
        /// written once in OnGameInit, and RefreshUI_Chair hides the label once the rank is high
        /// enough.
        /// </summary>
        public GameObject[] m_vChair_Empty = new GameObject[6];
        public GameObject[] m_vChair_Empty_BG_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Empty_Chair_Icon_Sprite = new GameObject[6];
        public GameObject[] m_vChair_Empty_Unlock_Level_Label = new GameObject[6];

        /// <summary>
        /// Hidden in OnGameInit. Update_Lobby_UFO shows a button when its random check for a
        /// still-locked UFO client succeeds.
        /// </summary>
        public GameObject m_UFO_1_Btn;
        public GameObject m_UFO_2_Btn;

        /// <summary>
        /// Notice-bar entries. RefreshUI_Notice_Panel sets the door and world badges, and
        /// Update_Lobby_Client can switch on the cultivation hint when the showcase runs empty.
        /// </summary>
        public GameObject m_Notice_Panel;
        public GameObject m_Notice_Go_Cultivation;
        public GameObject m_Notice_Go_Cultivation_New;
        public GameObject m_Notice_Go_Cultivation_Help;
        public GameObject m_Notice_Go_Lobby_Door;
        public GameObject m_Notice_Go_Lobby_Door_New;
        public GameObject m_Notice_Go_Lobby_Door_Help;
        public GameObject m_Notice_Go_World;
        public GameObject m_Notice_Go_World_New;
        public GameObject m_Notice_Go_World_Help;
        public GameObject m_Notice_Scroll_Icon;
        public GameObject m_Notice_View_WorldRank;
        public GameObject m_Notice_View_ClientList;

        /// <summary>
        /// Sales counter widgets. RefreshUI_Showcase chooses among the help hint, the empty warning
        /// and the fill-level sprite from the showcase contents.
        /// </summary>
        public GameObject m_Sales_Counter_Btn;
        public GameObject m_Sales_Counter_Warning_Sprite;
        public GameObject m_Sales_Counter_Help_Sprite;
        public GameObject m_Sales_Showcase_Status_Sprite;
        public GameObject m_Sales_Record_Btn;
        public GameObject m_Sales_Record_Icon;

        /// <summary>
        /// Cultivation entrance hint, shown by Refresh_Room_Lobby before the first harvest and by
        /// Update_Lobby_Client when the showcase runs empty below rank 10.
        /// </summary>
        public GameObject m_Entrance_Cultivation_Btn;
        public GameObject m_Entrance_Cultivation_Help;
        public GameObject m_Entrance_Cultivation_New;

        public GameObject m_BG_Glow;
        public GameObject m_ItemContainer;
        public GameObject m_Camera_Container;
        /// <summary>
        /// Camera position used when the glow sprite is at full width. Both reposition methods
        /// start from a fresh copy of it, so repeated calls never add up their offsets.
        /// </summary>
        private Vector3 m_Camera_Origin = new Vector3(1394.67f, 9073.827f, 0.0f);
        private Vector3 m_Camera_Position = new Vector3(0.0f, 0.0f, 0.0f);
        /// <summary>
        /// Reference background width. When m_BG_Glow is narrower than this, the camera is moved by
        /// half the difference.
        /// </summary>
        private int m_BG_Width = 1928;
        /// <summary>
        /// Horizontal distance from the lobby view to the door view; only Container_Reposition_Door
        /// adds it.
        /// </summary>
        private int m_Door_Offset_X = 2172;

        // ========================================

        // ========================================
        private int m_Popup_Cnt = 0;

        private StringBuilder m_StringBuilder = new StringBuilder();

        /// <summary>
        /// Indexes into the client tables for the two clients that can arrive by UFO. The matching
        /// unlock ranks are copied from each client's m_bActiveClient in OnGameInit.
        /// </summary>
        private int m_UFO_1_ClientID = 1;
        private int m_UFO_1_UnlockRank;
        private int m_UFO_2_ClientID = 32;
        private int m_UFO_2_UnlockRank;

        /// <summary>
        /// Counts drive-aways caused by an empty or sample-less showcase, across all seats. The
        /// showcase-empty message fires once it exceeds five times the number of seated clients.
        /// </summary>
        private int m_ShowcaseEmpty_Cnt;

        /// <summary>
        /// Scratch references that Update_Lobby_Client reassigns from the constant tables; they
        /// carry no meaning between calls.
        /// </summary>
        private GameConstData_Client m_Client;
        private GameConstData_Props m_Door;
        // ========================================
        private bool[] m_vChair_Leave_Flag = new bool[6] { false, false, false, false, false, false };
        /// <summary>
        /// Sets the item camera object and its Camera component to the same on/off state together.
        /// </summary>
        public void SetOnOff_ItemCamera(bool tOnOff)
        {
            // ========================================
            m_Item_Camera.SetActive(tOnOff);
            m_Item_Camera.GetComponent<Camera>().enabled = tOnOff;
            // ========================================
        }

        /// <summary>
        /// Each time the lobby is disabled, the shared GameCommonStruct.Manage_Memory routine runs.
        /// </summary>
        private void OnDisable()
        {
            Test_Disable();

            GameCommonStruct.Manage_Memory();
        }

        /// <summary>
        /// On activation, Test_Enable caches components and redraws the lobby. Once GameLogicData
        /// reports ready, Check_Lock also runs on this component and on the Window_Room_Cultivation
        /// component of the same object.
        /// </summary>
        private void OnEnable()
        {
            Test_Enable();

            GameLogicData xGameLogicData = m_GAMELOGIC.GetComponent<GameLogicData>();
            // Nothing after this point runs until the game data is ready, so enabling the window
            // early only caches references.
            if (false == xGameLogicData.IsReady())
            {
                return;
            }

            // Test_Enable has already called Check_Lock on this component when data is ready, so
            // it runs twice per enable.
            this.GetComponent<Window_Room_Lobby>().Check_Lock();
            this.GetComponent<Window_Room_Cultivation>().Check_Lock();
        }

        private void Test_Disable()
        {
        }

        /// <summary>
        /// Caches the save and on/off components, each only while still null, before the readiness
        /// check, so they exist even when data is not ready yet. The full redraw through Refresh_UI
        /// happens only after readiness.
        /// </summary>
        private void Test_Enable()
        {
            if (null == m_LoadSave)
            {
                m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (null == m_OnOffManager)
            {
                m_OnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            GameLogicData xGameLogicData = m_GAMELOGIC.GetComponent<GameLogicData>();
            if (false == xGameLogicData.IsReady())
            {
                return;
            }

            Refresh_UI();
            Check_Lock();
        }

        /// <summary>
        /// Assigns the same atlas to both background sprites; Release_Atlas clears them again. The
        /// ref parameter is only read.
        /// </summary>
        public void Setup_Atlas(ref UIAtlas rAtlas)
        {
            m_BG_Afternoon.GetComponent<UISprite>().atlas = rAtlas;
            m_BG_Night.GetComponent<UISprite>().atlas = rAtlas;
        }

        public void Release_Atlas()
        {
            m_BG_Afternoon.GetComponent<UISprite>().atlas = null;
            m_BG_Night.GetComponent<UISprite>().atlas = null;
        }

        /// <summary>
        /// Resets the item table positions, then puts the camera container at the lobby origin,
        /// moved left by half of how much m_BG_Glow is narrower than m_BG_Width. Example: a glow
        /// width of 1728 gives (1928 - 1728) / 2 = 100, so x becomes 1394.67 - 100 = 1294.67. A
        /// width of 1928 or more leaves the origin unchanged. The division is on integers, so an
        /// odd shortfall loses its half unit.
        /// </summary>
        public void Container_Reposition()
        {
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            m_Camera_Position = m_Camera_Origin;
            // ========================================
            int x = m_BG_Glow.GetComponent<UISprite>().width;
            if (x < m_BG_Width)
            {
                m_Camera_Position.x -= (m_BG_Width - x) / 2;
            }

            m_Camera_Container.transform.localPosition = m_Camera_Position;
            // ========================================
        }
        /// <summary>
        /// Works like Container_Reposition but aims at the door. m_Door_Offset_X is added first,
        /// and the half shortfall is added rather than subtracted. Example: a glow width of 1728
        /// gives 1394.67 + 2172 + 100 = 3666.67.
        /// </summary>
        public void Container_Reposition_Door()
        {
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            m_Camera_Position = m_Camera_Origin;

            // ========================================
            m_Camera_Position.x += m_Door_Offset_X;

            int x = m_BG_Glow.GetComponent<UISprite>().width;
            if (x < m_BG_Width)
            {
                m_Camera_Position.x += (m_BG_Width - x) / 2;
            }

            m_Camera_Container.transform.localPosition = m_Camera_Position;
            // ========================================
        }
        /// <summary>
        /// Shows the notice panel and recomputes its badges. The two world badges are only ever
        /// switched off here. The world-rank and client-list entries are only ever switched on
        /// here, so once shown they stay visible until OnGameInit hides them.
        /// </summary>
        public void RefreshUI_Notice_Panel()
        {
            m_Notice_Panel.SetActive(true);
            m_Notice_Go_Lobby_Door_New.SetActive(false);
            m_Notice_Go_Lobby_Door_Help.SetActive(false);
            m_Notice_Go_World_New.SetActive(false);
            m_Notice_Go_World_Help.SetActive(false);

            bool aNewClient = false;
            // Scans all six entrance slots, whatever the allocated slot count. An ID of -1 marks
            // an empty slot, and the first occupied slot is enough to raise the door badge.
            for (int i = 0; i < 6; ++i)
            {
                if (m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i] == -1)
                {
                    continue;
                }

                aNewClient = true;
                break;
            }

            if (aNewClient)
            {
                m_Notice_Go_Lobby_Door_New.SetActive(true);
                // The door help hint goes with the badge only while rank is 3 or lower.
                if (3 >= m_LoadSave.m_S_Rank)
                {
                    m_Notice_Go_Lobby_Door_Help.SetActive(true);
                }
            }

            // On iPhone the world-rank entry stays hidden no matter how much has been sold. On
            // other platforms it appears after the first accumulated sale.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                m_Notice_View_WorldRank.SetActive(false);
            }
            else
            {
                if (0 < m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc)
                {
                    m_Notice_View_WorldRank.SetActive(true);
                }
            }

            if (0 < m_LoadSave.m_S_WD_TotalClient_VisitNum_Acc)
            {
                m_Notice_View_ClientList.SetActive(true);
            }
        }

        /// <summary>
        /// Turns the lobby clock into the night overlay alpha over a 120-unit cycle. From 0 to 60
        /// the alpha rises linearly (30 gives 0.5, 60 gives 1), and from 60 to 120 it falls back
        /// (90 gives 0.5, 120 gives 0).
        /// </summary>
        public void RefreshUI_BG()
        {
            // The wrap writes back into the save data and subtracts only once. So 130 becomes 10,
            // but 250 becomes 130 and needs a later call to wrap again. Exactly 120 is not
            // wrapped.
            if (120 < m_LoadSave.m_S_WD_CurrentTimeSec)
            {
                m_LoadSave.m_S_WD_CurrentTimeSec -= 120;
            }

            float aVal = 0.0f;
            if (60 >= m_LoadSave.m_S_WD_CurrentTimeSec)
            {
                aVal = (float)(m_LoadSave.m_S_WD_CurrentTimeSec) / 60f;
            }
            else
            {
                aVal = 1.0f - (float)(m_LoadSave.m_S_WD_CurrentTimeSec - 60) / 60f;
            }

            // ========================================
            m_BG_Night.GetComponent<UISprite>().alpha = aVal;
            // ========================================
        }

        /// <summary>
        /// Sets the door sprite when a door is allocated, then shows exactly one of the three
        /// layouts by the door's EL_Volume. A volume other than 2, 4 or 6 leaves all three hidden.
        /// It ends by hiding every visitor face, so RefreshUI_Door_Client must run after it, as
        /// Load_UI does, to show current visitors again.
        /// </summary>
        public void RefreshUI_Door()
        {
            // ========================================
            if (0 <= m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID)
            {
                GameCommonStruct.SetSprite_Door(m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID, ref m_Door_Sprite);
            }
            // ========================================

            // ========================================
            m_Door_2Size.SetActive(false);
            m_Door_4Size.SetActive(false);
            m_Door_6Size.SetActive(false);
            // The door table is indexed directly with the allocated door ID, so this lookup
            // expects an ID of zero or more even though the sprite step above tests for it.
            switch (GameConstData.dul.m_Const_lstProps_Door[m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID].EL_Volume)
            {
                case 2:
                    {
                        m_Door_2Size.SetActive(true);
                    }
                    break;
                case 4:
                    {
                        m_Door_4Size.SetActive(true);
                    }
                    break;
                case 6:
                    {
                        m_Door_6Size.SetActive(true);
                    }
                    break;
            }
            // ========================================

            // ========================================
            m_Door_2Size_Visition_1.SetActive(false);
            m_Door_2Size_Visition_2.SetActive(false);
            m_Door_4Size_Visition_1.SetActive(false);
            m_Door_4Size_Visition_2.SetActive(false);
            m_Door_4Size_Visition_3.SetActive(false);
            m_Door_4Size_Visition_4.SetActive(false);
            m_Door_6Size_Visition_1.SetActive(false);
            m_Door_6Size_Visition_2.SetActive(false);
            m_Door_6Size_Visition_3.SetActive(false);
            m_Door_6Size_Visition_4.SetActive(false);
            m_Door_6Size_Visition_5.SetActive(false);
            m_Door_6Size_Visition_6.SetActive(false);
            // ========================================
        }

        /// <summary>
        /// Copies each entrance slot's client face onto every door layout that has that many
        /// places. Slots 0 and 1 appear on the 2-, 4- and 6-place doors, slots 2 and 3 on the 4-
        /// and 6-place doors, and slots 4 and 5 only on the 6-place door. A slot with a negative ID
        /// hides its faces instead.
        /// </summary>
        public void RefreshUI_Door_Client()
        {
            bool axExist = false;
            {
                for (int i = 0; i < 6; ++i)
                {
                    int xClientID = m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i];
                    if (0 <= xClientID)
                    {
                        axExist = true;
                    }

                    switch (i)
                    {
                        case 0:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_2Size_Visition_1.SetActive(false);
                                    m_Door_4Size_Visition_1.SetActive(false);
                                    m_Door_6Size_Visition_1.SetActive(false);
                                    // This continue moves to the next slot of the for loop and
                                    // skips the sprite assignment below; it does not act on the
                                    // switch.
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_2Size_Visition_1);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_4Size_Visition_1);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_1);

                                m_Door_2Size_Visition_1.SetActive(true);
                                m_Door_4Size_Visition_1.SetActive(true);
                                m_Door_6Size_Visition_1.SetActive(true);
                            }
                            break;
                        case 1:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_2Size_Visition_2.SetActive(false);
                                    m_Door_4Size_Visition_2.SetActive(false);
                                    m_Door_6Size_Visition_2.SetActive(false);
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_2Size_Visition_2);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_4Size_Visition_2);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_2);

                                m_Door_2Size_Visition_2.SetActive(true);
                                m_Door_4Size_Visition_2.SetActive(true);
                                m_Door_6Size_Visition_2.SetActive(true);
                            }
                            break;
                        case 2:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_4Size_Visition_3.SetActive(false);
                                    m_Door_6Size_Visition_3.SetActive(false);
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_4Size_Visition_3);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_3);

                                m_Door_4Size_Visition_3.SetActive(true);
                                m_Door_6Size_Visition_3.SetActive(true);
                            }
                            break;
                        case 3:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_4Size_Visition_4.SetActive(false);
                                    m_Door_6Size_Visition_4.SetActive(false);
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_4Size_Visition_4);
                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_4);

                                m_Door_4Size_Visition_4.SetActive(true);
                                m_Door_6Size_Visition_4.SetActive(true);
                            }
                            break;
                        case 4:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_6Size_Visition_5.SetActive(false);
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_5);

                                m_Door_6Size_Visition_5.SetActive(true);
                            }
                            break;
                        case 5:
                            {
                                if (0 > xClientID)
                                {
                                    m_Door_6Size_Visition_6.SetActive(false);
                                    continue;
                                }

                                GameCommonStruct.SetSprite_Client(xClientID, ref m_Door_6Size_Visition_6);

                                m_Door_6Size_Visition_6.SetActive(true);
                            }
                            break;
                    }
                }
            }

            // The door help hint is hidden first. It is shown again only when some slot holds a
            // visitor and rank is 3 or lower.
            m_Door_Help_Sprite.SetActive(false);

            if (true == axExist)
            {
                if (3 >= m_LoadSave.m_S_Rank)
                {
                    m_Door_Help_Sprite.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Redraws one seat from the save arrays. It first hides the chair, the extra chair sprite
        /// and the client button; only the chair and button are turned back on below, so
        /// m_vChair_Sprite ends hidden after every call. The unlock labels for seats 1 to 5 are
        /// hidden once rank reaches 2, 3, 5, 7 and 9, the levels OnGameInit writes into their text.
        /// Seat 0 has no label handling, and labels are never re-shown here.
        /// </summary>
        public void RefreshUI_Chair(int tChairIndex)
        {
            m_vChair[tChairIndex].SetActive(false);
            m_vChair_Sprite[tChairIndex].SetActive(false);
            m_vChair_Client_Btn[tChairIndex].SetActive(false);

            // ========================================

            switch (tChairIndex)
            {
                case 1:
                    {
                        if (2 <= m_LoadSave.m_S_Rank)
                        {
                            m_vChair_Empty_Unlock_Level_Label[1].SetActive(false);
                        }
                    }
                    break;
                case 2:
                    {
                        if (3 <= m_LoadSave.m_S_Rank)
                        {
                            m_vChair_Empty_Unlock_Level_Label[2].SetActive(false);
                        }
                    }
                    break;
                case 3:
                    {
                        if (5 <= m_LoadSave.m_S_Rank)
                        {
                            m_vChair_Empty_Unlock_Level_Label[3].SetActive(false);
                        }
                    }
                    break;
                case 4:
                    {
                        if (7 <= m_LoadSave.m_S_Rank)
                        {
                            m_vChair_Empty_Unlock_Level_Label[4].SetActive(false);
                        }
                    }
                    break;
                case 5:
                    {
                        if (9 <= m_LoadSave.m_S_Rank)
                        {
                            m_vChair_Empty_Unlock_Level_Label[5].SetActive(false);
                        }
                    }
                    break;
            }

            // ========================================

            // ========================================
            int yChairID = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[tChairIndex];
            // A negative chair ID means no chair has been placed in this seat, so the empty
            // placeholder is shown instead of a chair.
            if (0 > yChairID)
            {
                // 准备安排
                m_vChair_Empty[tChairIndex].SetActive(true);
            }
            else
            {
                // 已经安排
                m_vChair_Empty[tChairIndex].SetActive(false);

                GameCommonStruct.SetSprite_Chair(yChairID, ref m_vChair[tChairIndex]);

                m_vChair[tChairIndex].SetActive(true);
                m_vChair_Client_Special_Ability[tChairIndex].SetActive(false);

                // A chair can exist without a client. A negative client ID then hides the face and
                // smoking overlays, but the chair stays visible.
                int yClientID = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[tChairIndex];

                // 無 - 客人
                if (0 > yClientID)
                {
                    m_vChair_Client_Face_Sprite[tChairIndex].SetActive(false);
                    m_vChair_Client_Smoking_Smoke_Sprite[tChairIndex].SetActive(false);
                    m_vChair_Client_Smoking_Tool_Joint_Bong[tChairIndex].SetActive(false);
                    m_vChair_Client_Smoking_Tool_Vaporizer[tChairIndex].SetActive(false);
                }
                // 有 - 客人
                else
                {
                    m_vChair_Client_Btn[tChairIndex].SetActive(true);
                    m_vChair_Client_Face_Sprite[tChairIndex].SetActive(true);

                    GameCommonStruct.SetSprite_Client(yClientID, ref m_vChair_Client_Face_Sprite[tChairIndex]);
                    // The exit face gets the same client sprite now, so the fade started on
                    // departure in Do_Exit_Client or Update_Lobby_Client shows the right face.
                    GameCommonStruct.SetSprite_Client(yClientID, ref m_vChair_Client_Exit_Face_Sprite[tChairIndex]);
                }
            }
            // ========================================
        }

        /// <summary>
        /// Counts the products in the 20 showcase slots and uses that count to choose the hints and
        /// the fill sprite. A product counts as fresh while its shelf life is strictly greater than
        /// its time on display.
        /// </summary>
        public void RefreshUI_Showcase()
        {
            // ========================================
            m_Sales_Counter_Help_Sprite.SetActive(false);

            // 取得目前有幾個商品
            int yProduct = 0;

            // 最新鮮商品早已過期還擺著，將不會有客人購買
            bool yIs_Fresh = false;

            for (int i = 0; i < 20; ++i)
            {
                if (0 > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i])
                {
                    continue;
                }

                ++yProduct;
                if (m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[i] > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i])
                {
                    yIs_Fresh = true;
                }
            }

            // The sales help appears when nothing on display is fresh, which includes an empty
            // showcase, rank is 5 or lower, and at least one harvest has happened.
            if (false == yIs_Fresh
                && 5 >= m_LoadSave.m_S_Rank
                && 0 < m_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc)
            {
                m_Sales_Counter_Help_Sprite.SetActive(true);
            }
            // ========================================

            // ========================================
            if (true == m_LoadSave.m_bCanNotCut_BecauseShowcaseIsFull)
            {
                // The showcase-full flag is used up here. It is cleared whether or not the hint is
                // shown, so a given flag can raise the hint on one refresh at most.
                m_LoadSave.m_bCanNotCut_BecauseShowcaseIsFull = false;

                if (5 >= m_LoadSave.m_S_Rank
                    && 0 < m_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc)
                {
                    m_Sales_Counter_Help_Sprite.SetActive(true);
                }
            }
            // ========================================

            // ========================================
            m_Sales_Showcase_Status_Sprite.SetActive(true);
            m_Sales_Counter_Warning_Sprite.SetActive(false);

            // Fill sprite thresholds: 1 to 4 products give the small sprite, 5 to 14 the medium
            // one, and 15 to 20 the full one. With no products the status sprite is hidden, and
            // the warning appears once anything has been harvested.
            if (0 == yProduct)
            {
                m_Sales_Showcase_Status_Sprite.SetActive(false);

                if (0 < m_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc)
                {
                    m_Sales_Counter_Warning_Sprite.SetActive(true);
                }
            }
            else
            {
                if (5 > yProduct)
                {
                    m_Sales_Showcase_Status_Sprite.GetComponent<UISprite>().spriteName = "r_BG_Lobby_Resize_Showcase_S";
                }
                else if (15 > yProduct)
                {
                    m_Sales_Showcase_Status_Sprite.GetComponent<UISprite>().spriteName = "r_BG_Lobby_Resize_Showcase_M";
                }
                else
                {
                    m_Sales_Showcase_Status_Sprite.GetComponent<UISprite>().spriteName = "r_BG_Lobby_Resize_Showcase_Full";
                }
            }
            // ========================================

            // ========================================
            // 製作成績單
            m_Sales_Record_Btn.SetActive(true);
            // The sales record button and its icon are shown on every refresh.
            m_Sales_Record_Icon.SetActive(true);
            // ========================================
        }

        /// <summary>
        /// Restarts the audio button's scale tween from its beginning and leaves it running only
        /// while music plays, so the button pulses with music and rests at its start scale
        /// otherwise. Nothing changes until OnGameInit has resolved the sound manager.
        /// </summary>
        public void RefreshUI_Audio_OnOff()
        {
            if (null == m_CustomSoundManager)
            {
                return;
            }

            bool axIsPlaying = false;

            axIsPlaying = m_CustomSoundManager.IsPlaying_BGM();

            // ========================================
            m_Audio_Sprite.GetComponent<TweenScale>().ResetToBeginning();

            if (false == axIsPlaying)
            {
                m_Audio_Sprite.GetComponent<TweenScale>().enabled = false;
            }
            else
            {
                m_Audio_Sprite.GetComponent<TweenScale>().enabled = true;
            }
            // ========================================
        }

        /// <summary>
        /// Below rank 3 the audio help is always hidden. Otherwise it looks for any of the eight
        /// music tracks that is owned (status Have or later) but not yet confirmed. With no such
        /// track the help is hidden. With one, the help is shown only at rank exactly 3, since
        /// lower ranks returned earlier; at higher ranks it keeps whatever state it had.
        /// </summary>
        public void RefreshUI_Audio()
        {
            // 初始
            bool axResult = false;

            // ========================================
            if (3 > m_LoadSave.m_S_Rank)
            {
                m_Audio_Help.SetActive(false);
                axResult = true;
            }

            if (true == axResult)
            {
                return;
            }
            // ========================================

            // ========================================
            bool axIsNew = false;

            // ========================================
            for (int i = 0; i < 8; ++i)
            {
                // The <= test relies on the enum order, so any status at or after Have counts as
                // owned.
                if (eHaveStatus.Have <= m_LoadSave.m_vS_WD_BGM_Value[i]
                    && eNewNotify.Not_Confirm == m_LoadSave.m_vS_WD_BGM_NewNotify[i])
                {
                    axIsNew = true;
                    break;
                }
            }
            // ========================================

            // 非新
            if (false == axIsNew)
            {
                m_Audio_Help.SetActive(false);
            }
            else
            {
                if (3 >= m_LoadSave.m_S_Rank)
                {
                    m_Audio_Help.SetActive(true);
                }
            }
            // ========================================
        }

        public void Refresh_For_CashStore()
        {
        }

        /// <summary>
        /// Full redraw used on enable: Load_UI redraws every element, then the camera returns to
        /// the lobby view.
        /// </summary>
        private void Refresh_UI()
        {
            Check_New();
            Load_UI();

            Container_Reposition();
        }

        /// <summary>
        /// Redraws like Refresh_UI but keeps the current camera position. It also shows the
        /// cultivation entrance hint while nothing has been harvested yet.
        /// </summary>
        public void Refresh_Room_Lobby()
        {
            Check_New();
            Load_UI();

            if (0 >= m_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc)
            {
                m_Entrance_Cultivation_Help.SetActive(true);
            }
        }

        /// <summary>
        /// Moves the lobby forward one step in a fixed order: expiry reminder, clock, UFO check,
        /// showcase ageing, then clients. Ageing runs before the client step, so a product that
        /// expires now is already refused as stale in this same step. When aChanged_OneChair is
        /// true, visible parts are redrawn afterwards. The door sprite, door layout and audio help
        /// are not part of that redraw.
        /// </summary>
        public void Update_Lobby(bool aChanged_OneChair)
        {
            Update_Lobby_Popup();

            Update_Lobby_BG();

            Update_Lobby_UFO();

            Update_Lobby_Showcase();

            Update_Lobby_Client();

            // ========================================
            if (true == aChanged_OneChair)
            {
                RefreshUI_Notice_Panel();
                RefreshUI_BG();

                RefreshUI_Showcase();

                RefreshUI_Door_Client();
                RefreshUI_Audio_OnOff();

                for (int i = 0; i < 6; ++i)
                {
                    RefreshUI_Chair(i);
                }
            }
            // ========================================
        }

        /// <summary>
        /// From rank 10 onward there is no expiry reminder. Below that, each call that finds too
        /// many expired products adds to m_Popup_Cnt. The 61st such call resets the count and shows
        /// the expiry message, unless a Y message box is already open; in that case this reminder
        /// is skipped and counting starts over.
        /// </summary>
        private void Update_Lobby_Popup()
        {
            // 等級小於10才需要提示
            if (10 <= m_LoadSave.m_S_Rank)
            {
                return;
            }

            // ========================================
            if (IsTooMany_Expiration_Product_In_Showcase())
            {
                ++m_Popup_Cnt;
                if (60 < m_Popup_Cnt)
                {
                    m_Popup_Cnt = 0;

                    if (false == m_OnOffManager.IsVisible_Y_MessageBox())
                    {
                        m_OnOffManager.SetOnOff_Y_MessageBox(
                            eUIMessageBox_Y.Showcase_Is_Product_Expiration,
                            eUIMessageBox_Y_TypeValue.None, true,
                            eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
                    }
                }
            }
            // ========================================
        }

        /// <summary>
        /// Moves both the cyclic lobby clock, which RefreshUI_BG wraps, and the accumulated time
        /// counter forward by one per call.
        /// </summary>
        private void Update_Lobby_BG()
        {
            ++m_LoadSave.m_S_WD_CurrentTimeSec;

            ++m_LoadSave.m_S_WD_TimeSec_Acc;
        }

        /// <summary>
        /// Runs the UFO check once every 60 calls, using a counter kept in the save data. A UFO
        /// client qualifies once rank reaches its unlock rank while it is still LOCK. It then
        /// appears with a 3 percent chance per check (a draw above 97 out of 0 to 100), or on every
        /// check once rank is at least five above its unlock rank. Example: unlock rank 4 gives a 3
        /// percent chance at ranks 4 to 8 and a certain appearance from rank 9.
        /// </summary>
        private void Update_Lobby_UFO()
        {
            ++m_LoadSave.m_S_WD_UFO_CheckTimeSec;
            if (60 > m_LoadSave.m_S_WD_UFO_CheckTimeSec)
            {
                return;
            }

            m_LoadSave.m_S_WD_UFO_CheckTimeSec = 0;

            if (m_UFO_1_UnlockRank <= m_LoadSave.m_S_Rank
                && eHaveStatus.LOCK == m_LoadSave.m_vS_WD_Client_Value[m_UFO_1_ClientID])
            {
                float axValue = Random.Range(0.0f, 100.0f);
                if (m_UFO_1_UnlockRank + 5 <= m_LoadSave.m_S_Rank)
                {
                    // 不闡機率
                    axValue = 100.0f;
                }

                if (97.0f < axValue)
                {
                    m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.UFO);
                    m_UFO_1_Btn.SetActive(true);
                    // Only one selected UFO client is stored, so if both UFOs appear in the same
                    // check, the second one's ID is the one kept.
                    m_LoadSave.m_Current_Selected_UFO_ClientID = m_UFO_1_ClientID;
                    m_LoadSave.m_S_WD_UFO_ShowCnt_Acc += 1;
                }
            }

            if (m_UFO_2_UnlockRank <= m_LoadSave.m_S_Rank
                && eHaveStatus.LOCK == m_LoadSave.m_vS_WD_Client_Value[m_UFO_2_ClientID])
            {
                float axValue = Random.Range(0.0f, 100.0f);
                if (m_UFO_2_UnlockRank + 5 <= m_LoadSave.m_S_Rank)
                {
                    // 不闡機率
                    axValue = 100.0f;
                }

                if (97.0f < axValue)
                {
                    m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.UFO);
                    m_UFO_2_Btn.SetActive(true);
                    m_LoadSave.m_Current_Selected_UFO_ClientID = m_UFO_2_ClientID;
                    m_LoadSave.m_S_WD_UFO_ShowCnt_Acc += 1;
                }
            }
        }

        /// <summary>
        /// Adds one unit of display time to every occupied showcase slot, but only after the first
        /// sale. Before any sale, products never move toward their shelf life.
        /// </summary>
        private void Update_Lobby_Showcase()
        {
            if (0 == m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc)
            {
                return;
            }

            for (int i = 0; i < 20; ++i)
            {
                // 無產品
                if (0 > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i])
                {
                    continue;
                }

                ++m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i];
            }
        }

        /// <summary>
        /// Works out how many grams one client takes from one showcase slot, what that costs, and
        /// the reason, which goes into rResult. It returns 0 with no price for an empty slot, a
        /// seed ID of 180 or more, an empty slot weight, a mismatched weed type or a stale product.
        /// Otherwise it returns the grams taken, at least 1 and at most the stock: wanted grams are
        /// charged in rPrice and extra grams in rTip. Later rules overwrite rResult, so the
        /// reported reason is the last rule that fired.
        /// </summary>
        private int Check_Client_Want_ShowcaseProduct(ref GameConstData_Client xClient, int tFriendShipLv, int tShowcaseProductIndex, ref eGameRoom_ClientSelectResult rResult, ref long rPrice, ref long rTip)
        {
            rResult = eGameRoom_ClientSelectResult.None;

            rPrice = 0;
            rTip = 0;

            int xSeedID = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[tShowcaseProductIndex];

            // 無產品
            if (-1 == xSeedID)
            {
                return 0;
            }

            // 客戶樣品用
            if (180 <= xSeedID)
            {
                return 0;
            }

            // The type check below works this way: a seed whose weed type is not None must match
            // the client's wanted type exactly, while seeds of type None suit every client.
            GameConstData_Seed xSeed = GameConstData.dul.m_Const_lstSeeds[xSeedID];

            if (0 >= m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[tShowcaseProductIndex])
            {
                rResult = eGameRoom_ClientSelectResult.Low_Weight;
                return 0;
            }

            // 客人要找甚麼 WEED TYPE
            eGameClientWeedType xWantType = xClient.m_eTypeWeed;

            // 有要求的WEED種類
            if (eGameClientWeedType.None != xSeed.WeedType
                && xWantType != xSeed.WeedType)
            {
                rResult = eGameRoom_ClientSelectResult.Not_Fav_Type;
                return 0;
            }

            // 效果加乘
            int yAdd = 0;
            // yAdd is the product's strength in the effect this client prefers; a client with no
            // preferred effect gets 1. Later the wanted weight is multiplied by yAdd + 1, or
            // divided by 5 when yAdd is zero or less.
            switch (xClient.m_eUseEffect)
            {
                case eGameClientPreference_Effect.None:
                    {
                        yAdd = 1;
                    }
                    break;
                case eGameClientPreference_Effect.Happy:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Cheerful:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Euphoric:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Alert:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Creative:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Relaxed:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Focused:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Energetic:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Uplifted:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Sociable:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Hungry:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[tShowcaseProductIndex];
                    }
                    break;
                case eGameClientPreference_Effect.Sleepy:
                    {
                        yAdd = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[tShowcaseProductIndex];
                    }
                    break;
            }
            // THC
            if (xClient.m_fValueBuying > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[tShowcaseProductIndex])
            {
                // 沒有 THC 喜好，只有 CBD 喜好；THC 低的話應該沒差
                if (eGameClientWeedType.Sativa != xWantType)
                {
                }
                else
                {
                    // 真·負面
                    rResult = eGameRoom_ClientSelectResult.Not_Fav_THC;
                }
            }
            else
            {
                // 有挑剔THC
                if (eGameRoom_ClientSelectResult.None == rResult)
                {
                    // Reached when the product's THC is at least the client's m_fValueBuying.
                    // High_THC is reported only if no reason is set yet and THC is above 80 or
                    // more than twice m_fValueBuying. Example: m_fValueBuying 30 with THC 65 gives
                    // High_THC, while THC 50 gives nothing. When THC is below m_fValueBuying
                    // instead, only a client wanting Sativa records Not_Fav_THC.
                    if (80.0f < m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[tShowcaseProductIndex]
                        || (xClient.m_fValueBuying * 2) < m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[tShowcaseProductIndex])
                    {
                        // 喜好喔～！
                        rResult = eGameRoom_ClientSelectResult.High_THC;
                    }
                    else
                    {
                        // 沒事
                    }
                }
            }
            // CBD
            if (xClient.m_fValueSpeed > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[tShowcaseProductIndex])
            {
                // 沒有 CBD 喜好，只有 THC 喜好；CBD 低的話應該沒差
                if (eGameClientWeedType.Indica != xWantType)
                {
                }
                else
                {
                    // 真·負面
                    rResult = eGameRoom_ClientSelectResult.Not_Fav_CBD;
                }
            }
            else
            {
                // 有挑剔CBD
                if (eGameRoom_ClientSelectResult.None == rResult)
                {
                    // The CBD rule mirrors the THC rule, using m_fValueSpeed and Indica. Because
                    // it checks for None first, a High_THC found above keeps High_CBD from being
                    // reported. A Not_Fav_CBD, however, replaces any earlier reason.
                    if (80.0f < m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[tShowcaseProductIndex]
                        || (xClient.m_fValueSpeed * 2) < m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[tShowcaseProductIndex])
                    {
                        // 喜好喔～！
                        rResult = eGameRoom_ClientSelectResult.High_CBD;
                    }
                    else
                    {
                        // 沒事
                    }
                }
            }
            // 保存期限
            if (m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[tShowcaseProductIndex] >= m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[tShowcaseProductIndex])
            {
                // 保存期限過久，將不會有客人購買
                rResult = eGameRoom_ClientSelectResult.Not_Fresh;
                // A product whose display time has reached its shelf life is refused outright,
                // overriding any reason found above.
                return 0;
            }

            // The int Random.Range excludes its upper bound, hence the + 1. The wanted grams are
            // uniform from m_nBuying to the friendship-based maximum, both ends included.
            int yWantWeight = Random.Range(xClient.m_nBuying, xClient.Get_Buy_Maximum_Value(tFriendShipLv) + 1);
            int yUsed_Weight = yWantWeight;
            // Example: 4 grams wanted with yAdd 2 gives 4 * 3 = 12. With yAdd 0 it gives 4 / 5 =
            // 0, raised to the 1 gram floor, and the reason becomes Not_Fav_Effect.
            if (0 < yAdd)
            {
                yUsed_Weight *= yAdd + 1;
            }
            else
            {
                rResult = eGameRoom_ClientSelectResult.Not_Fav_Effect;

                yUsed_Weight /= 5;
                if (1 > yUsed_Weight)
                {
                    yUsed_Weight = 1;
                }
            }

            // For a client with a known taste, flavor decides rResult outright and replaces
            // anything set so far, including Not_Fav_THC, Not_Fav_CBD and Not_Fav_Effect. A
            // mismatch resets it to OK; a match gives High_No_Reason and five times the grams.
            switch (xClient.m_eTaste)
            {
                case eGameClientPreference_Flavor.Unknown:
                    {
                    }
                    break;
                default:
                    {
                        if (xClient.m_eTaste != m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Flavor[tShowcaseProductIndex])
                        {
                            rResult = eGameRoom_ClientSelectResult.OK;
                        }
                        else
                        {
                            rResult = eGameRoom_ClientSelectResult.High_No_Reason;
                            yUsed_Weight *= 5;
                        }
                        
                    }
                    break;
            }

            // Because of the flavor step, Not_Fav_THC or Not_Fav_CBD can still be set here only
            // for clients whose taste is Unknown; those cut the grams to a fifth, with a 1 gram
            // floor. Otherwise m_fParam_03 acts as a percent chance, tested against an int draw of
            // 0 to 99, to double the grams.
            if (eGameRoom_ClientSelectResult.Not_Fav_THC == rResult
                || eGameRoom_ClientSelectResult.Not_Fav_CBD == rResult)
            {
                yUsed_Weight /= 5;
                if (1 > yUsed_Weight)
                {
                    yUsed_Weight = 1;
                }
            }
            else
            {
                // 其他無特別原因 - 隨機性買更多
                if (0 < xClient.m_fParam_03
                    && xClient.m_fParam_03 > Random.Range(0, 100))
                {
                    rResult = eGameRoom_ClientSelectResult.High_No_Reason;
                    yUsed_Weight *= 2;
                }
            }

            // Friendship level is capped at 19 before the quality lookup. The cap changes only
            // this local copy of the parameter.
            if (19 < tFriendShipLv)
            {
                tFriendShipLv = 19;
            }

            // yWeed_Quality is the quality this client demands at its friendship level, compared
            // with the seed's dailySupplement. If the demand is higher, the sale shrinks to a
            // tenth of the wanted grams (floor 1) and the wanted amount is lowered to match, so no
            // tip can result; for example, 25 wanted gives 2 grams. A supplement above 80, or more
            // than twice the demand, reports High_Quality instead.
            int yWeed_Quality = xClient.GetQuality_Value(tFriendShipLv);

            if (yWeed_Quality > xSeed.dailySupplement)
            {
                // 品質不足
                rResult = eGameRoom_ClientSelectResult.Low_Quality;
                yUsed_Weight = yWantWeight / 10;
                if (1 > yUsed_Weight)
                {
                    yUsed_Weight = 1;
                }

                yWantWeight = yUsed_Weight;
            }

            else if (80 < xSeed.dailySupplement
                     || (yWeed_Quality * 2) < xSeed.dailySupplement)
            {
                // 品質讚啦 ^ ^b

                rResult = eGameRoom_ClientSelectResult.High_Quality;
            }
            else
            {
                // 沒事
            }

            // The grams taken never exceed the stock. Grams up to the wanted amount are charged as
            // price and any grams beyond it become tip, both at the slot's price per gram.
            // Example: wanted 4, used 60, stock 30 and 10 per gram give used 30, price 40 and tip
            // 260. Using 3 of a wanted 4 gives price 30 and no tip.
            if (yUsed_Weight > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[tShowcaseProductIndex])
            {
                yUsed_Weight = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[tShowcaseProductIndex];
            }

            int yPrice_Per_Gram = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[tShowcaseProductIndex];

            if (yUsed_Weight > yWantWeight)
            {
                rPrice = (yWantWeight * yPrice_Per_Gram);
                rTip = (yUsed_Weight - yWantWeight) * yPrice_Per_Gram;
            }
            else
            {
                rPrice = (yUsed_Weight * yPrice_Per_Gram);
                rTip = 0;
            }

            // OK
            if (eGameRoom_ClientSelectResult.None == rResult)
            {
                // Any path that set no reason counts as a plain OK sale.
                rResult = eGameRoom_ClientSelectResult.OK;
            }

            return yUsed_Weight;
        }

        /// <summary>
        /// Removes a client from the lobby by ID. The first seat holding the client plays the
        /// exit-face fade, frees the seat and gives the client a return delay of three times its
        /// m_nSpeed. Every entrance slot holding the same ID is cleared too, with its wait reset.
        /// Each removal counts one kick, so a client found both in a seat and at the door is
        /// counted twice. A client found nowhere is left untouched.
        /// </summary>
        public void Do_Exit_Client(int tTargetClient)
        {
            for (int i = 0; i < 6; ++i)
            {
                if (tTargetClient == m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i])
                {
                    // 顯示
                    m_vChair_Client_Exit_Face_Sprite[i].SetActive(true);

                    // 啟動
                    m_vChair_Client_Exit_Face_Sprite[i].GetComponent<TweenAlpha>().ResetToBeginning();
                    m_vChair_Client_Exit_Face_Sprite[i].GetComponent<TweenAlpha>().enabled = true;

                    // ========================================
                    // 客人驅離
                    m_LoadSave.m_S_WD_Client_PositionType[tTargetClient] = eGameClient_PositionType.None;
                    m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i] = -1;
                    ++m_LoadSave.m_vS_WD_Client_Kicked_Cnt_Acc[tTargetClient];
                    m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[tTargetClient] = GameConstData.dul.m_Const_lstClients[tTargetClient].m_nSpeed * 3;
                    // ========================================
                    break;
                }
            }

            for (int i = 0; i < 6; ++i)
            {
                if (tTargetClient == m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i])
                {
                    // ========================================
                    // 客人驅離
                    m_LoadSave.m_S_WD_Client_PositionType[tTargetClient] = eGameClient_PositionType.None;
                    m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i] = -1;
                    m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[i] = 0;
                    ++m_LoadSave.m_vS_WD_Client_Kicked_Cnt_Acc[tTargetClient];
                    m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[tTargetClient] = GameConstData.dul.m_Const_lstClients[tTargetClient].m_nSpeed * 3;
                    // ========================================
                }
            }
        }

        /// <summary>
        /// Decides whether new visitors are held back. A free seat is a chair that exists with no
        /// client, and any free seat means the room is not busy. With every seat full or missing,
        /// ranks below 3 always count as busy; ranks 3 and 4 count as busy once more than one
        /// client waits at the door; ranks 5 to 9 once more than three wait; rank 10 and above
        /// never. Example: rank 4, no free seat and 2 at the door returns true.
        /// </summary>
        private bool IsTooBusyRoom_For_CongestionControl()
        {
            // ========================================
            // 計算這間房間目前有幾個空座位
            int yRoomNum = 0;
            for (int i = 0; i < 6; ++i)
            {
                // 無此座位；不可安排
                if (0 > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[i])
                {
                    continue;
                }

                // 沒有人；可安排
                if (0 > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i])
                {
                    ++yRoomNum;
                }
            }
            // ========================================

            // ========================================
            // 計算這間房間門口有幾個客人
            int yDoorNum = 0;
            // The door count uses the allocated slot number, while RefreshUI_Notice_Panel and
            // RefreshUI_Door_Client scan all six entrance slots.
            for (int i = 0; i < m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; ++i)
            {
                // 無此客人
                if (0 > m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i])
                {
                }
                // 有此客人
                else
                {
                    ++yDoorNum;
                }
            }
            // ========================================

            // ========================================
            // 有座位
            if (0 < yRoomNum)
            {
                // 可安排客人
                return false;
            }
            // ========================================


            // ========================================
            if (3 > m_LoadSave.m_S_Rank)
            {
                return true;
            }
            // ========================================


            // ========================================
            else if (5 > m_LoadSave.m_S_Rank)
            {
                if (1 < yDoorNum)
                {
                    return true;
                }
            }
            else if (10 > m_LoadSave.m_S_Rank)
            {
                if (3 < yDoorNum)
                {
                    return true;
                }
            }
            // ========================================

            return false;
        }

        /// <summary>
        /// Reports a stale showcase when more than 10 products have reached their shelf life, or
        /// when at least one product is on display and none of them is fresh. Example: 3 expired
        /// and 0 fresh returns true; 3 expired and 1 fresh returns false; an empty showcase returns
        /// false.
        /// </summary>
        private bool IsTooMany_Expiration_Product_In_Showcase()
        {
            // ========================================
            int yNot_Fresh = 0;
            int yIs_Fresh = 0;
            for (int i = 0; i < 20; ++i)
            {
                // 無產品
                if (0 > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i])
                {
                    continue;
                }

                // 有產品
                if (m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[i] > m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i])
                {
                    ++yIs_Fresh;
                }
                else
                {
                    ++yNot_Fresh;
                }
            }

            // 大於 10
            if (10 < yNot_Fresh)
            {
                return true;
            }
            // ========================================

            // ========================================
            if (0 == yIs_Fresh
                && 0 < yNot_Fresh)
            {
                return true;
            }
            // ========================================

            return false;
        }

        /// <summary>
        /// Runs one step of the client simulation in stages. First it unlocks and counts down idle
        /// clients; then it may bring one client to the door and times out door visitors; then each
        /// seated client acts by being driven away, sampling, leaving or buying. The first stage
        /// always runs. Everything from the door onward is skipped until at least one harvest has
        /// been made.
        /// </summary>
        private void Update_Lobby_Client()
        {
            // ========================================
            // 等待時間
            ++m_LoadSave.m_S_WD_Client_Visit_After_Time_Cnt;

            // 可安排客人數量
            int yCan_Visit_Client_Cnt = 0;
            // ========================================

            // ========================================
            bool ax_Visit_Client_OnePercentage = false;
            // One coin flip per call decides unlocking. On a losing flip no locked client can
            // unlock this step; on a winning flip every locked client whose m_bActiveClient rank
            // has been reached unlocks at once.
            if (50.0f > Random.Range(0.0f, 100.0f))
            {
                ax_Visit_Client_OnePercentage = true;
            }

            // All client loops here cover 58 entries, which matches the round-robin cursor below
            // that wraps after index 57.
            for (int i = 0; i < 58; ++i)
            {
                if (eHaveStatus.Have <= m_LoadSave.m_vS_WD_Client_Value[i])
                {
                    // Unlocked clients count their return delay down to 0. Only a client at 0 that
                    // is neither at the door nor in a seat counts toward yCan_Visit_Client_Cnt.
                    if (0 < m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[i])
                    {
                        --m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[i];
                    }
                    else
                    {
                        // 客人狀態為閒置
                        if (eGameClient_PositionType.None == m_LoadSave.m_S_WD_Client_PositionType[i])
                        {
                            // 可安排客人數量
                            ++yCan_Visit_Client_Cnt;
                        }
                    }
                }
                else
                {
                    if (false == ax_Visit_Client_OnePercentage)
                    {
                        // 這次沒有百分率 - 不會讓客人解鎖
                        continue;
                    }

                    m_Client = GameConstData.dul.m_Const_lstClients[i];
                    if (m_Client.m_bActiveClient <= m_LoadSave.m_S_Rank)
                    {
                        m_LoadSave.m_vS_WD_Client_Value[i] = eHaveStatus.Have;

                        // A newly unlocked client that has never visited waits a third of its
                        // m_nSpeed delay, so m_nSpeed 90 gives 30 and its first visit comes
                        // sooner. A client that has visited before waits the full m_nSpeed.
                        if (0 == m_LoadSave.m_vS_WD_Client_VisitNum_Acc[i])
                        {
                            // 最初三分之一時間就會出現
                            m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[i] = m_Client.m_nSpeed / 3;
                        }
                        else
                        {
                            m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[i] = m_Client.m_nSpeed;
                        }

                        m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                    }
                }
            }
            // ========================================

            // ========================================
            // 從未販賣過商品
            if (0 >= m_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc)
            {
                // 禁止客人前來看
                return;
            }
            // ========================================

            // =================================================
            // =================================================
            m_Door = GameConstData.dul.m_Const_lstProps_Door[m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID];

            // The visit chance per step is 5 percent, plus the door's Condition when a door is
            // allocated; door Condition 10 gives 15 percent. The chance becomes 100 after more
            // than 60 steps without a visit, or while no client has ever visited. An arrival still
            // needs an idle client, a room that is not too busy and a free entrance slot.
            float axRandom = Random.Range(0.0f, 100.0f);
            float axChance = 5.0f;
            if (0 <= m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID)
            {
                axChance += m_Door.Condition;
            }
            if (60 < m_LoadSave.m_S_WD_Client_Visit_After_Time_Cnt)
            {
                // 超過 60 次就出現客人
                axChance = 100.0f;
            }
            if (0 == m_LoadSave.m_S_WD_TotalClient_VisitNum_Acc)
            {
                // 總客人為 0
                axChance = 100.0f;
            }

            // Congestion is checked once per step, before any visitor is chosen.
            bool axTooBusy = IsTooBusyRoom_For_CongestionControl();
            // 有機率要加入客人 - 還存在著閒置客人
            if (axChance > axRandom
                && 0 < yCan_Visit_Client_Cnt
                && false == axTooBusy)
            {
                int axEmptyIndex = -1;
                // Only the first empty entrance slot is filled, so at most one client arrives per
                // step.
                for (int i = 0; i < m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; ++i)
                {
                    if (0 > m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i])
                    {
                        axEmptyIndex = i;
                        break;
                    }
                }

                if (-1 != axEmptyIndex)
                {
                    // ========================================
                    bool ax_Result = false;
                    int ax_VisitClientID = 0;
                    // Walks all 58 clients round-robin from the saved cursor. The cursor moves
                    // forward before each check and wraps from 57 back to 0, so each new search
                    // starts after the last client examined rather than from client 0. The first
                    // client that is unlocked, idle and off its return delay takes the slot.
                    for (int i = 0; i < 58; ++i)
                    {
                        // ========================================
                        ++m_LoadSave.m_S_WD_Client_Visit_Check_Circle_Cnt;
                        if (57 < m_LoadSave.m_S_WD_Client_Visit_Check_Circle_Cnt)
                        {
                            m_LoadSave.m_S_WD_Client_Visit_Check_Circle_Cnt = 0;
                        }
                        ax_VisitClientID = m_LoadSave.m_S_WD_Client_Visit_Check_Circle_Cnt;
                        // ========================================

                        // ========================================
                        // 已解鎖
                        if (eHaveStatus.Have <= m_LoadSave.m_vS_WD_Client_Value[ax_VisitClientID]

                            // ======================================

                            // 客人的狀態要是閒置
                            && eGameClient_PositionType.None == m_LoadSave.m_S_WD_Client_PositionType[ax_VisitClientID]

                            // 客人的等待時間要 0
                            && 0 == m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[ax_VisitClientID]

                            )
                        {
                            // 記錄最新出現的客人編號
                            m_LoadSave.m_S_WD_Lastest_CilentID = (sbyte)ax_VisitClientID;
                            // The arrival resets the steps-since-visit counter, counts the visit
                            // and marks the client as Entrance, matching the slot entry written
                            // next. OnGameLoaded relies on the position mark and the slot
                            // agreeing.
                            ax_Result = true;

                            // ========================================
                            m_Client = GameConstData.dul.m_Const_lstClients[ax_VisitClientID];

                            // ========================================
                            m_LoadSave.m_S_WD_Client_Visit_After_Time_Cnt = 0;

                            // 客人到來次數++
                            ++m_LoadSave.m_vS_WD_Client_VisitNum_Acc[ax_VisitClientID];

                            // ========================================
                            // 客人；門口狀態
                            m_LoadSave.m_S_WD_Client_PositionType[ax_VisitClientID] = eGameClient_PositionType.Entrance;

                            // 做成門的資訊
                            m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[axEmptyIndex] = (sbyte)ax_VisitClientID;
                            m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[axEmptyIndex] = 0;

                            // ========================================
                            switch (m_Client.m_Recognition_of_Identity)
                            {
                                // Each recognition type plays its own knock; a type not listed
                                // here plays no knock.
                                case eGameClient_Recognition.Female_1:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Female1);
                                    }
                                    break;
                                case eGameClient_Recognition.Female_2:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Female2);
                                    }
                                    break;
                                case eGameClient_Recognition.Female_3:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Female3);
                                    }
                                    break;
                                case eGameClient_Recognition.Male_1:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Male_1);
                                    }
                                    break;
                                case eGameClient_Recognition.Male_2:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Male_2);
                                    }
                                    break;
                                case eGameClient_Recognition.Male_Politeness:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Male_Politeness);
                                    }
                                    break;
                                case eGameClient_Recognition.Male_Urgent:
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Door_Knock_Male_Urgent);
                                    }
                                    break;
                            }

                            // ========================================
                            if (0 == m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc
                                && false == m_OnOffManager.IsVisible_Y_MessageBox())
                            {
                                // Until the first sale, each arrival shows the new-client message
                                // unless another Y message box is already open.
                                m_OnOffManager.SetOnOff_Y_MessageBox(
                                    eUIMessageBox_Y.New_Client_In_Door,
                                    eUIMessageBox_Y_TypeValue.None, true,
                                    eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
                            }
                            // ========================================
                        }
                        // ========================================

                        if (true == ax_Result)
                        {
                            // 成功安排此次客人 - 停止處理下個客人
                            break;
                        }
                        // ========================================
                    }
                    // ========================================
                }
            }
            // =================================================

            // =================================================
            // 等待時間處理
            // =================================================
            for (int i = 0; i < m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; ++i)
            {
                // Door visitors gain wait time every step, except while no client has ever
                // visited. Once the wait exceeds the client's m_nLevel_Limit, the visitor is sent
                // away with a full m_nSpeed return delay, and the door and notice UI are redrawn
                // at once.
                int ax_SeatClientID = m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i];

                // 無此客人
                if (0 > ax_SeatClientID)
                {
                    continue;
                }

                // ========================================
                // 有此客人
                if (0 == m_LoadSave.m_S_WD_TotalClient_VisitNum_Acc)
                {
                    // 這時不等待客人深思時間
                }
                else
                {
                    ++m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[i];
                }
                // ========================================

                // ========================================
                m_Client = GameConstData.dul.m_Const_lstClients[ax_SeatClientID];

                // 移除客人
                if (m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[i] > m_Client.m_nLevel_Limit)
                {
                    // 客人驅離
                    m_LoadSave.m_S_WD_Client_PositionType[ax_SeatClientID] = eGameClient_PositionType.None;
                    m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i] = -1;
                    m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[i] = 0;

                    // 下次再過來吧
                    m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[ax_SeatClientID] = m_Client.m_nSpeed;

                    RefreshUI_Door_Client();
                    RefreshUI_Notice_Panel();
                }
                // ========================================
            }
            // =================================================

            // ========================================
            int axRoom_Client_Cnt = 0;

            // Seated clients are counted once, before any of them acts this step. That total sets
            // the threshold for the showcase-empty message.
            for (int i = 0; i < 6; ++i)
            {
                // 無客人
                if (0 > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i])
                {
                    continue;
                }

                // 有客人
                ++axRoom_Client_Cnt;
            }
            // ========================================


            // ========================================
            // 處裡房間內客人行為
            // ========================================
            for (int i = 0; i < 6; ++i)
            {
                // 無客人
                int ax_SeatClientID = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i];
                // A seated client acts only when its behaviour timer is 0 and its sleep count has
                // reached its maximum. In a step where either one is still running, that counter
                // moves on, the client is skipped, and the step is not added to Behavior_Num.
                if (0 > ax_SeatClientID)
                {
                    continue;
                }

                // ========================================
                bool ax_Action = false;

                // ========================================
                // 客人行動時間剩多少
                if (0 < m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i])
                {
                    ax_Action = true;
                    --m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i];
                }

                if (m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[i] > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[i])
                {
                    ax_Action = true;
                    ++m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[i];
                }

                // 還有動作 = 這隻客人需等下次
                if (true == ax_Action)
                {
                    continue;
                }
                // ========================================

                // ========================================
                m_Client = GameConstData.dul.m_Const_lstClients[ax_SeatClientID];

                // ========================================

                // ========================================
                // 客人可以單純坐 X sec 再繼續
                m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i] = 7;

                // ========================================
                float ax_Behavior_CoolDownSec = Random.Range(0.0f, 100.0f);
                // After acting, the client waits 7 steps. Above rank 10, m_fParam_02 is a percent
                // chance of stretching that wait to between 7 and 21 steps (7 times a float from 1
                // to 3, truncated). The same draw stays in ax_Behavior_CoolDownSec, and the
                // departure check reuses it unless the sample stage draws again.
                if (10 < m_LoadSave.m_S_Rank
                    && ax_Behavior_CoolDownSec < m_Client.m_fParam_02)
                {
                    // 他改變主意？
                    m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i] = (int)(m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i] * Random.Range(1.0f, 3.0f));
                }
                // ========================================

                // ========================================
                bool ax_IS_In_Conversation = false;

                // ========================================
                // ========================================
                bool ax_IsExist_WEED_Showcase = m_LoadSave.IsExist_WEED_Showcase();

                // ========================================
                // 無產品
                if (false == ax_IS_In_Conversation)
                {
                    // ax_IS_In_Conversation is always false at this point, so every acting client
                    // goes through this check. If the showcase is empty, or no slot passes
                    // IsExist_WEED_Showcase_For_ClientSample, the client shows an angry face for
                    // its behaviour time and its sample and smoking overlays are hidden.
                    bool ax_Drive_Away = false;

					// ========================================
					if (false == ax_IsExist_WEED_Showcase)
					{
						ax_Drive_Away = true;
					}
					else
					{
						// ========================================
						bool ax_Flag = false;
						for (int j = 0; j < 20; ++j)
						{
							// One slot that qualifies for a sample is enough to avoid the
							// drive-away this step.
							if (m_LoadSave.IsExist_WEED_Showcase_For_ClientSample(j))
							{
								ax_Flag = true;
								break;
							}
						}

						// ========================================
						if (false == ax_Flag)
						{
							ax_Drive_Away = true;
						}
					}

					// ========================================
					if (true == ax_Drive_Away)
					{
						// 行動
						m_vChair_Client_Emotion_Sprite[i].GetComponent<MyLobbyClientIconMesg>().SetIconMesg(eGameRoom_ClientEmoticon.Angry, m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i]);
						m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Client_uhoh_pitch);

						m_vChair_Client_SAMPLE_Label[i].SetActive(false);
						m_vChair_Client_Smoking_Smoke_Sprite[i].SetActive(false);
						m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(false);
						m_vChair_Client_Smoking_Tool_Vaporizer[i].SetActive(false);

						// 結束
						++m_ShowcaseEmpty_Cnt;
						// Example: with 3 seated clients, the showcase-empty message comes on the
						// 16th drive-away and the count starts over. If a Y message box is already
						// open, that message is skipped. Below rank 10, while the player is in the
						// lobby, the message also raises the cultivation hints.
						if (axRoom_Client_Cnt * 5 < m_ShowcaseEmpty_Cnt)
						{
							m_ShowcaseEmpty_Cnt = 0;
							if (false == m_OnOffManager.IsVisible_Y_MessageBox())
							{
								m_OnOffManager.SetOnOff_Y_MessageBox(
									eUIMessageBox_Y.Showcase_Is_Empty,
									eUIMessageBox_Y_TypeValue.None, true,
									eGameCostType.None, eGamePrizeType.None, 0, 0, 0);

								if (10 > m_LoadSave.m_S_Rank
									&& eGameRoomPositionType.Lobby == m_LoadSave.m_Current_Room_PositionType)
								{
									m_Entrance_Cultivation_Help.SetActive(true);
									m_Notice_Go_Cultivation_Help.SetActive(true);
								}
							}
						}
						// Marking the client as in conversation skips the sample, departure and
						// purchase stages for this step.
						ax_IS_In_Conversation = true;
					}
				}

				// ========================================
				if (false == ax_IS_In_Conversation
					&& ax_IsExist_WEED_Showcase)
				{
                    // 客人可要樣品
                    if (m_Client.m_nLevel_Max > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i]
                        && 0 > m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i])
                    {
                        // A client with no chosen product and fewer samples than its m_nLevel_Max
                        // may sample. The first sample is certain whenever m_fExpectedCustomers is
                        // above 0, because the draw is forced to 0; later samples happen with
                        // m_fExpectedCustomers percent chance. The sample count doubles as the
                        // showcase slot index, so the nth sample tries slot n.
                        ax_Behavior_CoolDownSec = Random.Range(0.0f, 100.0f);
                        if (0 == m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i])
                        {
                            // 第一次要保證使用他
                            ax_Behavior_CoolDownSec = 0;
                        }

                        if (ax_Behavior_CoolDownSec < m_Client.m_fExpectedCustomers)
                        {
                            // 回傳 可讓客人購買的品質指標
                            eGameRoom_ClientSelectResult x_Client_Select_Result = eGameRoom_ClientSelectResult.None;

                            int ax_ShowcaseIndex = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i];
                            if (true == m_LoadSave.IsExist_WEED_Showcase_For_ClientSample(ax_ShowcaseIndex))
                            {
                                // The sample is judged by the same rules as a sale, but the grams,
                                // price and tip it returns are ignored and only the reason is
                                // used. Before any sale, the reason is forced to OK, so the client
                                // picks this slot if stock remains.
                                long ax_Price = 0;
                                long ax_Tip = 0;

                                // ========================================
                                Check_Client_Want_ShowcaseProduct(ref m_Client, m_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ax_SeatClientID], ax_ShowcaseIndex, ref x_Client_Select_Result, ref ax_Price, ref ax_Tip);
                                ax_IS_In_Conversation = true;

                                // 沒銷售經驗時，都品質讚啦
                                if (0 == m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc)
                                {
                                    x_Client_Select_Result = eGameRoom_ClientSelectResult.OK;
                                }
                                // ========================================

                                // ========================================
                                m_vChair_Client_SAMPLE_Label[i].SetActive(true);

                                m_vChair_Client_SAMPLE_Label[i].GetComponent<TweenAlpha>().ResetToBeginning();
                                m_vChair_Client_SAMPLE_Label[i].GetComponent<TweenAlpha>().enabled = true;

                                m_vChair_Client_SAMPLE_Label[i].GetComponent<TweenScale>().ResetToBeginning();
                                m_vChair_Client_SAMPLE_Label[i].GetComponent<TweenScale>().enabled = true;
                                // ========================================

                                // ========================================
                                m_vChair_Client_Smoking_Smoke_Sprite[i].SetActive(true);

                                // The smoke overlay is shown for every sample; the tool and sound
                                // are picked at random below.
                                eGameSoundEffectType ax_SoundFile = eGameSoundEffectType.None;

                                // ========================================
                                m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(false);
                                m_vChair_Client_Smoking_Tool_Vaporizer[i].SetActive(false);
                                // ========================================

                                // ========================================
                                if (Application.platform == RuntimePlatform.IPhonePlayer)
                                {
                                    // On iPhone the tool slot shows a check icon and plays one of
                                    // seven breathe sounds. The int range 0 to 7 excludes 7, so
                                    // the default case is not reached.
                                    m_vChair_Client_Smoking_Tool_Joint_Bong[i].GetComponent<UISprite>().spriteName = "Icon_Weed_Check";
                                    m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(true);

                                    switch (UnityEngine.Random.Range(0, 7))
                                    {
                                        case 0:
                                            ax_SoundFile = eGameSoundEffectType.Breathe1;
                                            break;
                                        case 1:
                                            ax_SoundFile = eGameSoundEffectType.Breathe2;
                                            break;
                                        case 2:
                                            ax_SoundFile = eGameSoundEffectType.Breathe3;
                                            break;
                                        case 3:
                                            ax_SoundFile = eGameSoundEffectType.Breathe4;
                                            break;
                                        case 4:
                                            ax_SoundFile = eGameSoundEffectType.Breathe5;
                                            break;
                                        case 5:
                                            ax_SoundFile = eGameSoundEffectType.Breathe6;
                                            break;
                                        case 6:
                                            ax_SoundFile = eGameSoundEffectType.Breathe7;
                                            break;
                                        default:
                                            ax_SoundFile = eGameSoundEffectType.Breathe1;
                                            break;
                                    }

                                    if (eGameSoundEffectType.None != ax_SoundFile)
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(ax_SoundFile);
                                    }
                                }
                                else
                                {
                                    // On other platforms the smoking type is drawn from the enum
                                    // values Joint through Vaporizer; the + 1 makes the int range
                                    // include Vaporizer. The type sets the smoke width, the tool,
                                    // and one of five joint or bong sounds or the single vaporizer
                                    // sound.
                                    eGameClientPreference_SmokingType ax_MyType = (eGameClientPreference_SmokingType)UnityEngine.Random.Range((int)eGameClientPreference_SmokingType.Joint, (int)eGameClientPreference_SmokingType.Vaporizer + 1);
                                    switch (ax_MyType)
                                    {
                                        case eGameClientPreference_SmokingType.Joint:
                                            {
                                                m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISprite>().width = GameCommonStruct.Const_BigSize_Smoke_0_JOINT;
                                                m_vChair_Client_Smoking_Tool_Joint_Bong[i].GetComponent<UISprite>().spriteName = "Icon_Joint";
                                                m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(true);

                                                switch (UnityEngine.Random.Range(0, 5))
                                                {
                                                    case 0:
                                                        ax_SoundFile = eGameSoundEffectType.Joint1;
                                                        break;
                                                    case 1:
                                                        ax_SoundFile = eGameSoundEffectType.Joint2;
                                                        break;
                                                    case 2:
                                                        ax_SoundFile = eGameSoundEffectType.Joint3;
                                                        break;
                                                    case 3:
                                                        ax_SoundFile = eGameSoundEffectType.Joint4;
                                                        break;
                                                    case 4:
                                                        ax_SoundFile = eGameSoundEffectType.Joint5;
                                                        break;
                                                    default:
                                                        ax_SoundFile = eGameSoundEffectType.Joint1;
                                                        break;
                                                }
                                            }
                                            break;
                                        case eGameClientPreference_SmokingType.Bong:
                                            {
                                                m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISprite>().width = GameCommonStruct.Const_BigSize_Smoke_1_BONG;
                                                m_vChair_Client_Smoking_Tool_Joint_Bong[i].GetComponent<UISprite>().spriteName = "Icon_Bong";
                                                m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(true);

                                                switch (UnityEngine.Random.Range(0, 5))
                                                {
                                                    case 0:
                                                        ax_SoundFile = eGameSoundEffectType.Bong1;
                                                        break;
                                                    case 1:
                                                        ax_SoundFile = eGameSoundEffectType.Bong2;
                                                        break;
                                                    case 2:
                                                        ax_SoundFile = eGameSoundEffectType.Bong3;
                                                        break;
                                                    case 3:
                                                        ax_SoundFile = eGameSoundEffectType.Bong4;
                                                        break;
                                                    case 4:
                                                        ax_SoundFile = eGameSoundEffectType.Bong5;
                                                        break;
                                                    default:
                                                        ax_SoundFile = eGameSoundEffectType.Bong1;
                                                        break;
                                                }
                                            }
                                            break;
                                        case eGameClientPreference_SmokingType.Vaporizer:
                                            {
                                                m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISprite>().width = GameCommonStruct.Const_BigSize_Smoke_2_Vaporizer;
                                                m_vChair_Client_Smoking_Tool_Vaporizer[i].SetActive(true);

                                                m_vChair_Client_Smoking_Tool_Vaporizer_AirBag[i].GetComponent<TweenAlpha>().ResetToBeginning();
                                                m_vChair_Client_Smoking_Tool_Vaporizer_AirBag[i].GetComponent<TweenAlpha>().enabled = true;

                                                ax_SoundFile = eGameSoundEffectType.Vaporizer;
                                            }
                                            break;
                                    }

                                    if (eGameSoundEffectType.None != ax_SoundFile)
                                    {
                                        m_OnOffManager.Spawn_SoundEffect(ax_SoundFile);
                                    }
                                }
                                // ========================================

                                // 成績單
                                m_LoadSave.Input_WD_Room_Weed_Sell_Info(m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[ax_ShowcaseIndex], m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[ax_ShowcaseIndex], (sbyte)ax_SeatClientID,
                                                                       0,
                                                                       1);
                                // Each sample is recorded as a sale of 0 money and 1 gram, and it
                                // removes 1 gram from the slot. A slot emptied by the sample is
                                // removed from the showcase.
                                --m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[ax_ShowcaseIndex];

                                if (0 >= m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[ax_ShowcaseIndex])
                                {
                                    m_LoadSave.Remove_WD_Showcase_Product(ax_ShowcaseIndex);
                                }

                                // A reason at or after OK in enum order, with stock still in the
                                // slot, makes the client choose this slot for buying. The slot's
                                // seed ID is stored as well, so the purchase stage can tell if the
                                // slot later holds a different product.
                                if (eGameRoom_ClientSelectResult.OK <= x_Client_Select_Result

                                    // ======================================
                                    && 0 < m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[ax_ShowcaseIndex])
                                {
                                    m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i] = ax_ShowcaseIndex;
                                    m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[i] = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[ax_ShowcaseIndex];
                                }
                                else
                                {
                                    // ========================================
                                    bool ax_Start_SleepEmoticon = false;

                                    // ========================================
                                    float ax_WEED_TYPE_Value = 0.0f;
                                    // Otherwise the client reacts. For a seed with GrowthStage
                                    // above 0, m_fParam_01 is a percent chance of falling asleep
                                    // for 10 to 29 steps, which blocks the client's actions until
                                    // the sleep count catches up. If the client does not sleep,
                                    // the emoticon for the reason is shown.
                                    int ax_SeedID = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[ax_ShowcaseIndex];

                                    // ========================================
                                    GameConstData_Seed ax_Seed = null;

                                    if (0 <= ax_SeedID)
                                    {
                                        ax_Seed = GameConstData.dul.m_Const_lstSeeds[ax_SeedID];
                                    }

                                    if (null != ax_Seed
                                        && 0 < ax_Seed.GrowthStage)
                                    {
                                        ax_WEED_TYPE_Value = Random.Range(0.0f, 100.0f);
                                        if (m_Client.m_fParam_01 > ax_WEED_TYPE_Value)
                                        {
                                            ax_Start_SleepEmoticon = true;
                                            m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[i] = Random.Range(10, 30);
                                            m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[i] = 0;

                                            m_vChair_Client_Emotion_Sprite[i].GetComponent<MyLobbyClientIconMesg>().SetIconMesg(eGameRoom_ClientEmoticon.Sleepy, m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[i]);
                                        }
                                    }

                                    // ========================================
                                    if (false == ax_Start_SleepEmoticon)
                                    {
                                        Setup_Emoticon(x_Client_Select_Result, i);
                                    }
                                }

                                // ========================================
                                // 少一次可用樣品
                                ++m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i];

                                // 客人試用次數
                                ++m_LoadSave.m_vS_WD_Client_GetSampleProductCnt_Acc[ax_SeatClientID];
                            }
                            else
                            {
                                // 整個展示櫃都沒有產品 - 不會有反應
                                m_vChair_Leave_Flag[i] = true;
                            }
                        }
                    }
                    else if (m_Client.m_nLevel_Max <= m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i])
                    {
                        // 品嚐成功 - 不購買時 - 不回表情
                        m_vChair_Leave_Flag[i] = true;
                    }
                }
                // ========================================

                // ========================================
                // 客人可以隨時離開
                if (false == ax_IS_In_Conversation
                    && 0 < m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[i])
                {
                    // Departure is checked only when no earlier stage handled the client and from
                    // its second acting step onward, that is, with Behavior_Num above 0. The rate
                    // is m_fLeadership (0 before the first sale), plus 25 per purchase and 5 per
                    // sample in this seat, compared with the latest percent draw. Example:
                    // m_fLeadership 10, one purchase and two samples give 45, about a 45 percent
                    // chance. A raised leave flag forces departure.
                    float ax_RateOfDeparture = m_Client.m_fLeadership;

                    // 都無銷售紀錄 - 至少要有一次銷售
                    if (0 == m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc)
                    {
                        ax_RateOfDeparture = 0.0f;
                    }

                    ax_RateOfDeparture += (float)m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[i] * 25.0f;
                    ax_RateOfDeparture += (float)m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i] * 5.0f;

                    // 離開
                    if (ax_Behavior_CoolDownSec < ax_RateOfDeparture
                        || true == m_vChair_Leave_Flag[i])
                    {
                        m_vChair_Client_Exit_Face_Sprite[i].SetActive(true);

                        // 啟動
                        m_vChair_Client_Exit_Face_Sprite[i].GetComponent<TweenAlpha>().ResetToBeginning();
                        m_vChair_Client_Exit_Face_Sprite[i].GetComponent<TweenAlpha>().enabled = true;

                        // ========================================
                        // 客人驅離
                        m_LoadSave.m_S_WD_Client_PositionType[ax_SeatClientID] = eGameClient_PositionType.None;
                        // Only the client is removed; the chair stays. The normal return delay is
                        // m_nSpeed, tripled when the leave flag forced the exit. The flag is then
                        // cleared, so the next client in this seat starts without it.
                        m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i] = -1;
                        m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[ax_SeatClientID] = m_Client.m_nSpeed;

                        if (true == m_vChair_Leave_Flag[i])
                        {
                            m_vChair_Leave_Flag[i] = false;

                            m_LoadSave.m_vS_WD_Cilent_TimeLeftSec[ax_SeatClientID] = m_Client.m_nSpeed*3;
                        }

                        // ========================================
                        ax_IS_In_Conversation = true;
                    }
                }
                // ========================================

                // ========================================
                ax_IsExist_WEED_Showcase = m_LoadSave.IsExist_WEED_Showcase();
                // The showcase is checked again because sampling may have emptied the last
                // product. A client that chose a product buys only while that slot still holds the
                // same seed ID.
                if (false == ax_IS_In_Conversation
                    && ax_IsExist_WEED_Showcase)
                {
                    // 客人要購買
                    if (0 <= m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i])
                    {
                        // 回傳 可讓客人購買的品質指標
                        eGameRoom_ClientSelectResult x_Client_Select_Result = eGameRoom_ClientSelectResult.None;

                        bool x_Result = false;

                        int x_Result_Client_ProductSeedID = -1;
                        int x_Result_Client_ProductSeedGrade = 0;

                        long x_Result_Client_Price = 0;
                        long x_Result_Client_Tip = 0;
                        long x_Result_Wight = 0;

                        // ========================================
                        // 依產品的位置處理
                        // ========================================
                        if (0 <= m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i])
                        {
                            // The stored seed ID detects a slot that has been emptied and refilled
                            // with another product since the client chose it. On a mismatch
                            // nothing is sold, and the reason stays None, so no emoticon appears.
                            int ax_CheckProduct = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i];
                            int ax_CheckID = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[i];

                            // 客人選的商品 ID
                            if (ax_CheckID == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[ax_CheckProduct])
                            {
                                long ax_Price = 0;
                                long ax_Tip = 0;
                                // The sale takes at least 1 gram even when the check returned 0,
                                // as for a stale product. That gram is still removed from stock,
                                // but the price stays 0, so no sale is recorded below.
                                int ax_Used_Weight = Check_Client_Want_ShowcaseProduct(ref m_Client, m_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ax_SeatClientID], ax_CheckProduct, ref x_Client_Select_Result, ref ax_Price, ref ax_Tip);

                                if (1 > ax_Used_Weight)
                                {
                                    ax_Used_Weight = 1;     // 至少一g
                                }

                                // 販賣品
                                x_Result = true;
                                x_Result_Client_ProductSeedID = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[ax_CheckProduct];
                                x_Result_Client_ProductSeedGrade = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[ax_CheckProduct];

                                x_Result_Client_Price = ax_Price;
                                x_Result_Client_Tip = ax_Tip;
                                x_Result_Wight = ax_Used_Weight;

                                // ========================================
                                // 扣除此展示櫃裡產品重量
                                m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[ax_CheckProduct] -= ax_Used_Weight;

                                if (0 >= m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[ax_CheckProduct])
                                {
                                    m_LoadSave.Remove_WD_Showcase_Product(ax_CheckProduct);
                                }
                            }
                        }
                        else
                        {
                            // 找不到商品 - 重新挑選
                            m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i] = 2;
                        }
                        // ========================================
                        // 依產品的位置處理
                        // ========================================


                        // ========================================
                        // 客人判定成功
                        // ========================================
                        if (0 < x_Result_Client_Price)
                        {
                            // ========================================
                            float ax_AddNum = m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[i];

                            // ========================================
                            if (m_OnOffManager.IsPlaying_BGM())
                            {
                                // The bonus starts from this seat's FeelUpRate and, while music
                                // plays, adds the Condition of the matching music prop. A track
                                // type not listed adds nothing.
                                eGameBGMType ax_GameBGMType = m_OnOffManager.Get_Current_BGMType();
                                switch (ax_GameBGMType)
                                {
                                    case eGameBGMType.SilverSnow_Good_Morning:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[0].Condition;
                                        break;
                                    case eGameBGMType.AudioQuattro_SKY:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[1].Condition;
                                        break;
                                    case eGameBGMType.The_World_Is_Yours:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[2].Condition;
                                        break;
                                    case eGameBGMType.Ragga_Bounce:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[3].Condition;
                                        break;
                                    case eGameBGMType.Energetic_Psy_Trance:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[4].Condition;
                                        break;
                                    case eGameBGMType.Missing_You:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[5].Condition;
                                        break;
                                    case eGameBGMType.Summer_Grooving:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[6].Condition;
                                        break;
                                    case eGameBGMType.Happy_Melody:
                                        ax_AddNum += GameConstData.dul.m_Const_lstProps_Music[7].Condition;
                                        break;
                                }
                            }
                            // ========================================

                            // ========================================
                            float x_Prize_Rate = Random.Range(m_Client.m_fAdvertisement, m_Client.m_fSalesRegions);
                            x_Prize_Rate += ax_AddNum;

                            // ========================================
                            // CEO - Client Get More Prise
                            if (eHaveStatus.Have <= m_LoadSave.m_vS_CEOItems_Value[34])
                            {
                                x_Prize_Rate += 10;
                            }

                            // ========================================
                            // CEO - Client Get More Prise
                            if (eHaveStatus.Have <= m_LoadSave.m_vS_CEOItems_Value[35])
                            {
                                x_Prize_Rate += 10;
                            }

                            // ========================================
                            long x_Tip_Val = (long)((double)x_Result_Client_Price * (x_Prize_Rate / 100.0f));

                            // ========================================
                            long x_Tip_Val_2 = (long)((double)x_Result_Client_Tip * (x_Prize_Rate / 100.0f));
                            // The base price and the extra-gram tip each get the same percentage
                            // added on top, truncated to whole units. Example: price 40, tip 260
                            // and rate 25 give 10 and 65, for 375 in total. The main label then
                            // shows 40 + 10 = 50 and the extra label shows 260 + 65 = 325.
                            long x_All_Money = (x_Result_Client_Price + x_Tip_Val + x_Result_Client_Tip + x_Tip_Val_2);

                            // ========================================
                            // 成績單
                            m_LoadSave.Input_WD_Room_Weed_Sell_Info((short)x_Result_Client_ProductSeedID, (byte)x_Result_Client_ProductSeedGrade, (sbyte)ax_SeatClientID,
                                                                   (int)x_All_Money,
                                                                   (ushort)x_Result_Wight);


                            // ========================================
                            // 客人有效購買次數增加
                            bool ax_IsEffectiveBuy = true;

                            // Sales with a negative reason still pay, but they do not add to this
                            // seat's purchase count, which raises the departure rate by 25 per
                            // purchase.
                            switch (x_Client_Select_Result)
                            {
                                case eGameRoom_ClientSelectResult.NO_WEED:
                                case eGameRoom_ClientSelectResult.Low_Quality:
                                case eGameRoom_ClientSelectResult.Low_Weight:
                                case eGameRoom_ClientSelectResult.Not_Fav_Type:
                                case eGameRoom_ClientSelectResult.Not_Fav_Flavor:
                                case eGameRoom_ClientSelectResult.Not_Fav_Effect:
                                case eGameRoom_ClientSelectResult.Not_Fav_THC:
                                case eGameRoom_ClientSelectResult.Not_Fav_CBD:
                                case eGameRoom_ClientSelectResult.Not_Fresh:
                                    ax_IsEffectiveBuy = false;
                                    break;
                            }

                            if (true == ax_IsEffectiveBuy)
                            {
                                // ========================================
                                ++m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[i];
                            }

                            // ========================================
                            // Client Buy
                            m_OnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Client_Buy);

                            // ========================================
                            // 效果通知
                            m_vChair_Client_HIGH_Label[i].SetActive(true);
                            // The label text differs by platform only in the unit word. {0:n0}
                            // formats the amount with group separators and no decimals.
                            if (Application.platform == RuntimePlatform.IPhonePlayer)
                            {
                                m_vChair_Client_HIGH_Label[i].GetComponent<UILabel>().text = string.Format("{0:n0} HEAL", (x_Result_Client_Price + x_Tip_Val));
                            }
                            else
                            {
                                m_vChair_Client_HIGH_Label[i].GetComponent<UILabel>().text = string.Format("{0:n0} HIGH", (x_Result_Client_Price + x_Tip_Val));
                            }
                            m_vChair_Client_HIGH_Label[i].GetComponent<TweenAlpha>().ResetToBeginning();
                            m_vChair_Client_HIGH_Label[i].GetComponent<TweenAlpha>().enabled = true;
                            m_vChair_Client_HIGH_Label[i].GetComponent<TweenScale>().ResetToBeginning();
                            m_vChair_Client_HIGH_Label[i].GetComponent<TweenScale>().enabled = true;

                            // The extra label appears only when extra grams or their bonus paid
                            // something. Otherwise it is hidden, so an old amount does not stay on
                            // screen.
                            if (0 < (x_Result_Client_Tip + x_Tip_Val_2))
                            {
                                m_vChair_Client_ADD_HIGH_Label[i].SetActive(true);
                                if (Application.platform == RuntimePlatform.IPhonePlayer)
                                {
                                    m_vChair_Client_ADD_HIGH_Label[i].GetComponent<UILabel>().text = string.Format("[00ff00]+ {0:n0} HEAL[-]", (x_Result_Client_Tip + x_Tip_Val_2));
                                }
                                else
                                {
                                    m_vChair_Client_ADD_HIGH_Label[i].GetComponent<UILabel>().text = string.Format("[00ff00]+ {0:n0} HIGH[-]", (x_Result_Client_Tip + x_Tip_Val_2));
                                }
                                m_vChair_Client_ADD_HIGH_Label[i].GetComponent<TweenAlpha>().ResetToBeginning();
                                m_vChair_Client_ADD_HIGH_Label[i].GetComponent<TweenAlpha>().enabled = true;
                                m_vChair_Client_ADD_HIGH_Label[i].GetComponent<TweenScale>().ResetToBeginning();
                                m_vChair_Client_ADD_HIGH_Label[i].GetComponent<TweenScale>().enabled = true;
                            }
                            else
                            {
                                m_vChair_Client_ADD_HIGH_Label[i].SetActive(false);
                            }

                            // ========================================
                            m_LoadSave.m_vS_WD_Client_TotalSales_Acc[ax_SeatClientID] += x_All_Money;         // 總銷售金額
                            // In these per-client totals, the tip total gains only the bonus on
                            // the base price, not the extra-gram tip or its bonus.
                            m_LoadSave.m_vS_WD_Client_TotalWeight_Acc[ax_SeatClientID] += x_Result_Wight;             // 總銷售重量
                            ++m_LoadSave.m_vS_WD_Client_BuyProductCnt_Acc[ax_SeatClientID];                // 銷售次數
                            m_LoadSave.m_vS_WD_Client_TotalTip_Acc[ax_SeatClientID] += x_Tip_Val;          // 總販售小費

                            // 綜合統整
                            m_OnOffManager.Apply_Value_HIGH(x_All_Money, eSpecialPayType.None);

                            // ========================================
                            // 商品銷售量
                            ++m_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc;
                            // The full amount has already gone to the shared currency through
                            // Apply_Value_HIGH. Here it is added to the lobby totals, and the rank
                            // and friendship counters below rise by one per sale.
                            m_LoadSave.m_S_WD_HIGH_Acc += x_All_Money;

                            // ========================================
                            if (true == x_Result)
                            {
                                // ========================================
                                // 有效購買次數
                                ++m_LoadSave.m_S_WD_WEEDSELL_FOR_RANK;

                                // ========================================
                                // 品牌好感度增加
                                ++m_LoadSave.m_vS_WD_Client_FriendShipExp_Current[ax_SeatClientID];
                                ++m_LoadSave.m_vS_WD_Client_FriendShipExp_Acc[ax_SeatClientID];
                            }
                        }
                        
                        // ========================================
                        Setup_Emoticon(x_Client_Select_Result, i);
                    }
                }
                // ========================================

                // ========================================
                // 客人累積行為次數
                ++m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[i];
                // ========================================
            }
            // ========================================
        }

        /// <summary>
        /// Maps a selection reason to the face shown above seat ax_ClientIndex, displayed for the
        /// seat's current behaviour time. None, and any reason not listed, shows nothing. Several
        /// reasons share a face; for example, NO_WEED and Low_Quality both show Angry.
        /// </summary>
        private void Setup_Emoticon(eGameRoom_ClientSelectResult ax_Client_Select_Result, int ax_ClientIndex)
        {
            eGameRoom_ClientEmoticon ax_Client_Emoticon = eGameRoom_ClientEmoticon.None;
            switch (ax_Client_Select_Result)
            {
                case eGameRoom_ClientSelectResult.NO_WEED:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Angry;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Low_Quality:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Angry;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Low_Weight:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Cry;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fav_Type:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Sad3;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fav_Flavor:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Sad2;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fav_Effect:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Calm;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fav_THC:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Sad2;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fav_CBD:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Sulky;
                    }
                    break;
                case eGameRoom_ClientSelectResult.Not_Fresh:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Not_Refresh;
                    }
                    break;
                case eGameRoom_ClientSelectResult.OK:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Smile;
                    }
                    break;
                case eGameRoom_ClientSelectResult.High_No_Reason:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Tongue;
                    }
                    break;
                case eGameRoom_ClientSelectResult.High_Quality:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Tongue;
                    }
                    break;
                case eGameRoom_ClientSelectResult.High_THC:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Crazy;
                    }
                    break;
                case eGameRoom_ClientSelectResult.High_CBD:
                    {
                        ax_Client_Emoticon = eGameRoom_ClientEmoticon.Surprised;
                    }
                    break;
            }


            if (eGameRoom_ClientEmoticon.None != ax_Client_Emoticon)
            {
                m_vChair_Client_Emotion_Sprite[ax_ClientIndex].GetComponent<MyLobbyClientIconMesg>().SetIconMesg(ax_Client_Emoticon, m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[ax_ClientIndex]);
            }
        }

        public void Select_Props_Lobby(eGameRoomPropsType tSelectType, int tSelectUnitIndex, int tRoom_CharIndex)
        {
        }

        /// <summary>
        /// Any press in the lobby hides the scroll hint icon.
        /// </summary>
        public void OnPress_Room_Lobby(GameObject inButton)
        {
            m_Notice_Scroll_Icon.SetActive(false);
        }

        public void Check_Lock()
        {
        }

        public bool Check_New()
        {
            GameLogicData xGameLogicData = m_GAMELOGIC.GetComponent<GameLogicData>();
            if (false == xGameLogicData.IsReady())
            {
                return false;
            }

            return false;
        }


        // ========================================
        public void OnGameInit()
        {
            // ========================================
            if (null == m_LoadSave)
            {
                // OnGameInit caches each component reference only while it is still null, so
                // repeated calls keep the first references. It has to run before Update_Lobby and
                // the refresh methods, which use these references.
                m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (null == m_OnOffManager)
            {
                m_OnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            // ========================================
            if (null == m_CustomSoundManager)
            {
                m_CustomSoundManager = m_SoundManager.GetComponent<GameWorld_CustomSoundManager>();
            }

            // ========================================
            if (null == m_Window_Room)
            {
                m_Window_Room = this.GetComponent<Window_Room>();
            }

            if (null == m_Lobby_OnClick)
            {
                m_Lobby_OnClick = this.GetComponent<Window_Room_Lobby_OnClick>();
            }

            if (null == m_Cultivation)
            {
                m_Cultivation = this.GetComponent<Window_Room_Cultivation>();
            }

            if (null == m_Cultivation_OnClick)
            {
                m_Cultivation_OnClick = this.GetComponent<Window_Room_Cultivation_OnClick>();
            }
            // ========================================

            // ========================================
            // ========================================
            if (3 < m_LoadSave.m_S_Rank)
            {
                // The scroll hint is hidden from rank 4 onward.
                m_Notice_Scroll_Icon.SetActive(false);
            }

            // ========================================
            m_UFO_1_Btn.SetActive(false);
            m_UFO_2_Btn.SetActive(false);

            // ========================================
            m_UFO_1_UnlockRank = GameConstData.dul.m_Const_lstClients[m_UFO_1_ClientID].m_bActiveClient;
            // UFO unlock ranks come from each UFO client's m_bActiveClient. Until this line runs
            // both ranks are 0, which would let Update_Lobby_UFO consider the UFOs at any rank.
            m_UFO_2_UnlockRank = GameConstData.dul.m_Const_lstClients[m_UFO_2_ClientID].m_bActiveClient;

            // ========================================
            m_vChair_Empty_Unlock_Level_Label[1].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 2);
            // These label levels are the ranks at which RefreshUI_Chair hides each seat's unlock
            // label, so the two lists have to change together.
            m_vChair_Empty_Unlock_Level_Label[2].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 3);
            m_vChair_Empty_Unlock_Level_Label[3].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 5);
            m_vChair_Empty_Unlock_Level_Label[4].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 7);
            m_vChair_Empty_Unlock_Level_Label[5].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 9);

            // ========================================
            for (int i = 0; i < 6; ++i)
            {
                // Every seat's temporary overlays start hidden; Update_Lobby_Client shows them as
                // clients act.
                m_vChair_Client_HIGH_Label[i].SetActive(false);
                m_vChair_Client_ADD_HIGH_Label[i].SetActive(false);
                m_vChair_Client_SAMPLE_Label[i].SetActive(false);
                m_vChair_Client_Emotion_Sprite[i].SetActive(false);
                m_vChair_Client_Emotion_BG[i].SetActive(false);
                m_vChair_Client_Text_Label[i].SetActive(false);
                m_vChair_Client_Exit_Face_Sprite[i].SetActive(false);
                m_vChair_Client_Smoking_Smoke_Sprite[i].SetActive(false);
                m_vChair_Client_Smoking_Tool_Joint_Bong[i].SetActive(false);
                m_vChair_Client_Smoking_Tool_Vaporizer[i].SetActive(false);

                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // On iPhone the sale icon beside each seat uses a different sprite, which
                    // matches the HEAL wording of the sale labels.
                    m_vChair_Client_HIGH_Sprite[i].GetComponent<UISprite>().spriteName = "Icon_Heal";
                }
            }

            // ========================================
            m_Notice_View_WorldRank.SetActive(false);
            m_Notice_View_ClientList.SetActive(false);

            // ========================================
            for (int i = 0; i < 6; ++i)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISpriteAnimation>().namePrefix = "r_Smoke_Big_";
                    m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISprite>().spriteName = "r_Smoke_Big_0";
                }
                else
                {
                    m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISpriteAnimation>().namePrefix = "r_Smoke_Big_";
                    m_vChair_Client_Smoking_Smoke_Sprite[i].GetComponent<UISprite>().spriteName = "r_Smoke_Big_0";
                }
            }
            // ========================================
        }

        /// <summary>
        /// After a load, clears the saved position of any client whose Entrance or Chair mark is
        /// not backed by the slot it names. This returns the client to None so it can visit again.
        /// Only the position flag is corrected; slot entries are left as they are.
        /// </summary>
        public void OnGameLoaded()
        {
            Check_Lock();

            // ========================================
            for (int i = 0; i < 58; ++i)
            {
                switch (m_LoadSave.m_S_WD_Client_PositionType[i])
                {
                    case eGameClient_PositionType.Entrance:
                        {
                            bool ax_Result = false;
                            // An Entrance mark is checked against every allocated door slot, while
                            // each Chair mark is checked only against its own seat.
                            for (int j = 0; j < m_LoadSave.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; ++j)
                            {
                                if (i == m_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[j])
                                {
                                    ax_Result = true;
                                    break;
                                }
                            }

                            if (false == ax_Result)
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_00:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[0])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_01:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[1])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_02:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[2])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_03:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[3])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_04:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[4])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                    case eGameClient_PositionType.Chair_05:
                        {
                            if (i != m_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[5])
                            {
                                m_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None;
                            }
                        }
                        break;
                }
            }
            // ========================================
        }

        /// <summary>
        /// Redraws every lobby element from the save data. RefreshUI_Door hides all visitor faces,
        /// so RefreshUI_Door_Client has to follow it.
        /// </summary>
        private void Load_UI()
        {
            RefreshUI_Notice_Panel();
            RefreshUI_BG();

            RefreshUI_Door();
            RefreshUI_Door_Client();

            for (int i = 0; i < 6; ++i)
            {
                RefreshUI_Chair(i);
            }

            RefreshUI_Showcase();

            RefreshUI_Audio_OnOff();
            RefreshUI_Audio();
        }

        /// <summary>
        /// Clears all six leave flags when the component wakes.
        /// </summary>
        private void Awake()
        {
            for (int i = 0; i < 6; ++i)
            {
                m_vChair_Leave_Flag[i] = false;
            }
        }

        /// <summary>
        /// The cultivation badge and hint start hidden. Update_Lobby_Client can show the hint
        /// later, when the showcase runs empty.
        /// </summary>
        private void Start()
        {
            m_Notice_Go_Cultivation_New.SetActive(false);
            m_Notice_Go_Cultivation_Help.SetActive(false);
        }

        private void Update()
        {
        }
    }
} // GameLogic
