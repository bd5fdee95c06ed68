/*
 * Handles taps on the room lobby screen. Each public handler takes the clicked GameObject and acts
 * through shared data in GameLogicData_LoadSave and through window changes in GameOnOffManager,
 * Window_Room and Window_Room_Lobby. Most handlers write an operation mode into
 * m_Room_Operation_Type and then open the shared Room_Inventory window, so one window serves
 * chairs, clients, the door, the showcase, the client list and music. The numbered chair, client
 * and door-visitor handlers only forward a fixed slot index into private workers. Start must fill
 * the component references before any handler runs. The longest path moves a waiting door visitor
 * onto the first free seat that has a chair, resets that seat's state and redraws the lobby.
 */
using UnityEngine;
using System;
using System.Text;
 

namespace GameLogic
{
/// <summary>
/// Start looks up Window_Room, Window_Room_Lobby and the cultivation components with GetComponent
/// on this GameObject, so they must sit beside this script.
/// </summary>
public class Window_Room_Lobby_OnClick : MonoBehaviour
{
   
   /// <summary>
   /// Assigned in the inspector. Start reads GameLogicData_LoadSave and GameOnOffManager from it,
   /// and the save-then-leave handlers read GameLogicData from it on every click, so it must be set
   /// before any click arrives.
   /// </summary>
   public GameObject  m_GAMELOGIC;
   
   /// <summary>
   /// Shared state that the handlers read and change: slot arrays, the current operation mode,
   /// selected IDs and counters. Looked up in Start from m_GAMELOGIC.
   /// </summary>
   private GameLogicData_LoadSave                   m_GameData_LoadSave;
   
   /// <summary>
   /// Opens and closes windows and message boxes and plays sound effects for the handlers. Looked
   /// up in Start from m_GAMELOGIC.
   /// </summary>
   private GameOnOffManager                         m_GameWinOnOff;
   
   private Window_Room                              m_Window_Room;
   
   /// <summary>
   /// Supplies the door help sprite, the per-seat overlay objects and the refresh methods used
   /// after a visitor is seated.
   /// </summary>
   private Window_Room_Lobby                        m_Window_Room_Lobby;
   
   private Window_Room_Cultivation                  m_Window_Room_Cultivation;
   
   private Window_Room_Cultivation_OnClick          m_Window_Room_Cultivation_Click;
   
   private string                                   strTmpText;
   private StringBuilder                            sbTmp            = new StringBuilder();
   
   // =====================================================================================
   // =====================================================================================
   void OnDisable()
   {
   }
   // =====================================================================================
   // =====================================================================================
   void OnEnable()
   {
   }
   // =====================================================================================
   // BTN: 往種植
   // =====================================================================================
   public void OnClick_Lobby_Go_Cultivation(GameObject csOBJ)
   {
       // A save is requested before the room changes, so it runs before Set_Room_Cultivation
       // switches the view.
       m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
       
       m_Window_Room.Set_Room_Cultivation();
   }
   // =====================================================================================
   // BTN: 入口 往種植房
   // =====================================================================================
   public void OnClick_Entrance_Cultivation(GameObject csOBJ)
   {
       // Same steps as OnClick_Lobby_Go_Cultivation: save first, then switch to the cultivation
       // room.
       m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
       
       m_Window_Room.Set_Room_Cultivation();
   }
   // =====================================================================================
   // BTN: 往大門
   // =====================================================================================
   public void OnClick_Lobby_Go_Lobby_Door(GameObject csOBJ)
   {
       // Only moves the lobby view to the door. No shared data changes and no save is requested.
       m_Window_Room_Lobby.Container_Reposition_Door();
   }
   // =====================================================================================
   // BTN: 回世界
   // =====================================================================================
   public void OnClick_Entrance_World(GameObject csOBJ)
   {
       // Saves before closing the room window, the same save-then-leave order as the cultivation
       // buttons. The clicked object is passed on to the close handler.
       m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
       
       m_GameWinOnOff.On_Window_Room_Click_CLOSE(csOBJ);
   }
   // =====================================================================================
   // BTN: 排行榜
   // =====================================================================================
   public void OnClick_Entrance_Rank(GameObject csOBJ)
   {
       // Uses no shared data and needs no preparation before the leaderboard is shown.
       m_GameWinOnOff.Show_Leaderboard();
   }
   // =====================================================================================
   // BTN: 來客清單
   // =====================================================================================
   public void OnClick_View_ClientList(GameObject csOBJ)
   {
       // Unlike the chair handlers, this does not call Reset_Room_Value_Operation and sets no
       // client ID, so any selection already in the shared data is left as it is when the
       // inventory opens.
       m_GameData_LoadSave.m_Room_Operation_Type    = eGameRoom_Operation.Client;
       
       // Every Room_Inventory opening in this class passes the same 0, true, true arguments. Only
       // the operation type written just before the call differs between the buttons.
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 音樂設定
   // =====================================================================================
   public void OnClick_BGM(GameObject csOBJ)
   {
       // The lobby's audio help object is hidden as soon as the music button is used.
       m_Window_Room_Lobby.m_Audio_Help.SetActive( false );
       
       // Music_Select is written before the window is opened, the same write-then-open order the
       // other inventory buttons follow.
       m_GameData_LoadSave.m_Room_Operation_Type    = eGameRoom_Operation.Music_Select;
       
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 沙發陳列 - 設置
   // =====================================================================================
   void OnClick_Chair(Int32 _Slot_ID)
   {
       // Called first so that the slot and mode written below come after the reset and are not
       // cleared by it.
       m_GameData_LoadSave.Reset_Room_Value_Operation();
       
       // Reads the chair placed in this slot. A negative ID in this array means the slot has no
       // chair, as the door-visitor loops treat it.
       Int32 _Current_Chair_ID = m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[_Slot_ID];
       
       // The chosen slot is kept in shared data rather than passed to the window, which is opened
       // with no slot argument.
       m_GameData_LoadSave.m_Current_Selected_Lobby_SlotID       =  _Slot_ID;
       
       m_GameData_LoadSave.m_Room_Operation_Type                 =  eGameRoom_Operation.Chair;
       
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 沙發陳列空位置 - 設置
   // =====================================================================================
   void OnClick_Chair_Empty(Int32 _Slot_ID)
   {
       // Slot 0 skips the rank check and is always allowed. Slots 1 to 5 need an m_S_Rank of at
       // least 2, 3, 5, 7 and 9. For example, at rank 4 slots 1 and 2 open the inventory, while
       // slot 3 plays the insufficient sound and returns.
       if(0 < _Slot_ID)
       {
           // Starts as closed, so a slot number with no case, meaning above 5, is refused in the
           // same way as a slot whose rank is too low.
           Boolean bOpen = false;
           switch(_Slot_ID)
           {
           case 1:
               if( 2 <= m_GameData_LoadSave.m_S_Rank)
               {
                   bOpen = true;
               }
               break;
           case 2:
               if( 3 <= m_GameData_LoadSave.m_S_Rank)
               {
                   bOpen = true;
               }
               break;
           case 3:
               if( 5 <= m_GameData_LoadSave.m_S_Rank)
               {
                   bOpen = true;
               }
               break;
           case 4:
               if( 7 <= m_GameData_LoadSave.m_S_Rank)
               {
                   bOpen = true;
               }
               break;
           case 5:
               if( 9 <= m_GameData_LoadSave.m_S_Rank)
               {
                   bOpen = true;
               }
               break;
           }
           
           if(false == bOpen)
           {
               // Refusal is only a sound effect. No shared data has been touched yet, because the
               // reset and the writes come after this check.
               m_GameWinOnOff.Spawn_SoundEffect( eGameSoundEffectType.Open_Insufficient );
               
               return;
           }
       }
       
       // Past the rank gate, the steps match OnClick_Chair: reset, store the slot, set Chair mode,
       // open Room_Inventory.
       m_GameData_LoadSave.Reset_Room_Value_Operation();
       
       m_GameData_LoadSave.m_Current_Selected_Lobby_SlotID       =  _Slot_ID;
       
       m_GameData_LoadSave.m_Room_Operation_Type                 =  eGameRoom_Operation.Chair;
       
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 沙發客人 - 查看
   // =====================================================================================
   void OnClick_Client(Int32 _Slot_ID)
   {
       // Reset happens before the seat is inspected. If the seat turns out empty, OnClick_Chair
       // resets again, which gives the same result.
       m_GameData_LoadSave.Reset_Room_Value_Operation();
       
       // Reads which client sits in this seat. The value comes from the same array that
       // OnClick_Door_Visitor fills when it seats a visitor.
       Int32 _Current_Client_ID = m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[_Slot_ID];
       
       // A negative client ID marks an empty seat. The tap is then handled as a chair tap on the
       // same slot, so tapping a seat with no client opens the chair inventory instead.
       if(0 > _Current_Client_ID)
       {
           OnClick_Chair( _Slot_ID );
           return;
       }
       
       // The seated client's ID is cast to SByte for storage and becomes the client that Client
       // mode works with.
       m_GameData_LoadSave.m_S_WD_Lastest_CilentID               =  (SByte)_Current_Client_ID;
       
       m_GameData_LoadSave.m_Room_Operation_Type                 =  eGameRoom_Operation.Client;
       
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 沙發陳列 一號 - 設置
   // =====================================================================================
   public void OnClick_Chair_0(GameObject csOBJ)
   {
       // The numbered handlers below fix the slot index: Chair_N, Client_N and Chair_N_Empty all
       // pass N, for N from 0 to 5.
       OnClick_Chair(0);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_0(GameObject csOBJ)
   {
       OnClick_Client(0);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_0_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(0);
   }
   // =====================================================================================
   // BTN: 沙發陳列 二號 - 設置
   // =====================================================================================
   public void OnClick_Chair_1(GameObject csOBJ)
   {
       OnClick_Chair(1);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_1(GameObject csOBJ)
   {
       OnClick_Client(1);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_1_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(1);
   }
   // =====================================================================================
   // BTN: 沙發陳列 三號 - 設置
   // =====================================================================================
   public void OnClick_Chair_2(GameObject csOBJ)
   {
       OnClick_Chair(2);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_2(GameObject csOBJ)
   {
       OnClick_Client(2);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_2_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(2);
   }
   // =====================================================================================
   // BTN: 沙發陳列 四號 - 設置
   // =====================================================================================
   public void OnClick_Chair_3(GameObject csOBJ)
   {
       OnClick_Chair(3);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_3(GameObject csOBJ)
   {
       OnClick_Client(3);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_3_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(3);
   }
   // =====================================================================================
   // BTN: 沙發陳列 五號 - 設置
   // =====================================================================================
   public void OnClick_Chair_4(GameObject csOBJ)
   {
       OnClick_Chair(4);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_4(GameObject csOBJ)
   {
       OnClick_Client(4);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_4_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(4);
   }
   // =====================================================================================
   // BTN: 沙發陳列 六號 - 設置
   // =====================================================================================
   public void OnClick_Chair_5(GameObject csOBJ)
   {
       OnClick_Chair(5);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Client_5(GameObject csOBJ)
   {
       OnClick_Client(5);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Chair_5_Empty(GameObject csOBJ)
   {
       OnClick_Chair_Empty(5);
   }
   // =====================================================================================
   // BTN: 大門裝飾 - 設置
   // =====================================================================================
   public void OnClick_Door(GameObject csOBJ)
   {
       // The reset runs even when the door check below returns early, so a tap with no door still
       // clears the room operation values.
       m_GameData_LoadSave.Reset_Room_Value_Operation();
       
       // A negative door ID means no door decoration is placed. The tap then stops here and no
       // window opens.
       if( 0 > m_GameData_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID )
       {
           return;
       }
       
       m_GameData_LoadSave.m_Room_Operation_Type    =  eGameRoom_Operation.Door;
       
       m_GameWinOnOff. SetOnOff_X_Window(                            eUIWindowType_X.Room_Inventory, 
                                                                     0, 
                                                                     true, 
                                                                     true);
   }
   // =====================================================================================
   // BTN: 大門迎賓
   // =====================================================================================
   public void OnClick_Door_Visitor(Int32 _Slot_ID)
   {
       // The door help sprite is hidden on any visitor tap, including taps on an empty door slot
       // that return right after.
       m_Window_Room_Lobby.m_Door_Help_Sprite.SetActive( false );
       
       Int32 _Current_ClientID = m_GameData_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[_Slot_ID];
       
       // An empty waiting slot, shown by a negative client ID, ends the tap with nothing else
       // changed.
       if(0 > _Current_ClientID)
       {
           return;
       }
       
       // Looks for a seat that has a chair (ChairID not negative) but no client (ClientID
       // negative). Seats without a chair are skipped even though no one sits there. Only six
       // seats, indexes 0 to 5, are scanned.
       Boolean bInsert = false;
       for(Int32 t=0; t<6; t++)
       {
           if(0 > m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[t])
           {
               continue;
           }
           
           if(0 > m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[t])
           {
               bInsert = true;
               break;
           }
       }
       
       if(false == bInsert)
       {
           // If every chaired seat is taken, or no chair is placed at all, an OK message box
           // reports too few chairs. The visitor stays at the door and all data is left unchanged.
           m_GameWinOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Room_Chair, true, eGameCostType.None, eGamePrizeType.None,  0, 0, 0 );
           return;
       }
       
       // From here the visitor is committed: the door slot is emptied and its wait timer cleared
       // before any message box is shown.
       m_GameData_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[_Slot_ID]         = -1;
       m_GameData_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[_Slot_ID]        = 0;
       
       // The visit count rises once for each admitted visitor, whether or not a box is shown.
       m_GameData_LoadSave.m_S_WD_TotalClient_VisitNum_Acc++;
       // A zero in m_vS_WD_Client_NewNotify for this client leads to the New_Client box. Any other
       // value leads to the friendship check instead.
       if(0 == m_GameData_LoadSave.m_vS_WD_Client_NewNotify[_Current_ClientID])
       {
           // Boxes are never stacked. If one is already visible, the new-client box is skipped,
           // but the visitor is still seated below.
           if(false == m_GameWinOnOff.IsVisible_Y_MessageBox())
           {
               // The client ID is stored in shared data before the box is opened.
               m_GameData_LoadSave.m_Current_New_ClientID   =  _Current_ClientID;
               
               m_GameWinOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.New_Client, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None,  0, 0, 0 );
           }
       }
       else
       {
           // The client's friendship level indexes m_Const_lstRank, and that entry's
           // Bonus_BaseUnlock_Room_Exact, cast to Int64, is the experience threshold for this
           // level.
           Int32 iClientFriendShipLv      =  m_GameData_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[_Current_ClientID];
           Int64 lClientFriendShipCurExp  =  m_GameData_LoadSave.m_vS_WD_Client_FriendShipExp_Current[_Current_ClientID];
           Int64 lClientFriendShipMaxExp  =  (Int64)GameConstData.dul.m_Const_lstRank[iClientFriendShipLv].Bonus_BaseUnlock_Room_Exact;
           
           // The prize box opens only when current experience has reached the threshold and no
           // other box is visible. For example, with a threshold of 500, experience 500 opens it
           // and 499 does not. Nothing here changes experience or level.
           if( ( ( lClientFriendShipCurExp >=  lClientFriendShipMaxExp ) )
               &&
               (false == m_GameWinOnOff.IsVisible_Y_MessageBox())
             )
           {
               // The levelling client's ID is stored in shared data before the prize box is
               // opened.
               m_GameData_LoadSave.m_Current_LevelUP_ClientID   =  _Current_ClientID;
               
               m_GameWinOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.Client_Friendship_Prize, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None,  0,  0, 0 );
           }
       }
       
       // Repeats the scan of the first loop, seats the visitor in the first chaired empty seat it
       // finds, then stops. For chair IDs [2,-1,5,…] and client IDs [3,-1,-1,…], seat 0 is
       // occupied, seat 1 has no chair, and seat 2 is chosen.
       for(Int32 t=0; t<6; t++)
       {
           if(0 > m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[t])
           {
               continue;
           }
           
           if(0 > m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[t])
           {
               // Every per-seat field is reset, so the new visitor starts with no timers, counts,
               // liked product or sleep values from the previous occupant. A value of -1 marks no
               // liked showcase product.
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[t]                               = (SByte)_Current_ClientID;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Sit_TimeSec[t]                     = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[t]                    = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[t]            = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[t]                    = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[t]                          = 0;
               
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[t]                      = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Use_SpecialAbility[t]              = false;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[t]       = -1;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[t]     = -1;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[t]                = 0;
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[t]            = 0;
               
               // Records which seat the client now uses by mapping the seat index to the matching
               // position value, from Chair_00 to Chair_05. Seat 2 gives Chair_02.
               switch(t)
               {
               case 0:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_00;
                   break;
               case 1:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_01;
                   break;
               case 2:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_02;
                   break;
               case 3:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_03;
                   break;
               case 4:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_04;
                   break;
               case 5:
                   m_GameData_LoadSave.m_S_WD_Client_PositionType[_Current_ClientID]    =  eGameClient_PositionType.Chair_05;
                   break;
               }
               
               Int32 iChairID             =  m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[t];
               
               // Written after the resets, so FeelUpRate, zeroed above, ends up as the Condition
               // value that m_Const_lstProps_Chair holds for the chair type in this seat.
               m_GameData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[t]               =  GameConstData.dul.m_Const_lstProps_Chair[iChairID].Condition;
               
               // Hides overlay objects left from any previous occupant before RefreshUI_Chair
               // redraws this seat.
               m_Window_Room_Lobby.m_vChair_Client_HIGH_Label[t].SetActive(                               false);
               m_Window_Room_Lobby.m_vChair_Client_ADD_HIGH_Label[t].SetActive(                           false);
               m_Window_Room_Lobby.m_vChair_Client_SAMPLE_Label[t].SetActive(                             false);
               m_Window_Room_Lobby.m_vChair_Client_Emotion_Sprite[t].SetActive(                           false);
               m_Window_Room_Lobby.m_vChair_Client_Emotion_BG[t].SetActive(                               false);
               m_Window_Room_Lobby.m_vChair_Client_Text_Label[t].SetActive(                               false);
               m_Window_Room_Lobby.m_vChair_Client_Text_Label[t].SetActive(                               false);
               m_Window_Room_Lobby.m_vChair_Client_Exit_Face_Sprite[t].SetActive(                         false);
               m_Window_Room_Lobby.m_vChair_Client_Smoking_Smoke_Sprite[t].SetActive(                     false);
               m_Window_Room_Lobby.m_vChair_Client_Smoking_Tool_Joint_Bong[t].SetActive(                  false);
               m_Window_Room_Lobby.m_vChair_Client_Smoking_Tool_Vaporizer[t].SetActive(                   false);
               
               // Redraws only the seat that was filled. The break that follows keeps the visitor
               // from being placed in a second empty seat.
               m_Window_Room_Lobby.RefreshUI_Chair(t);
               break;
           }
       }
       
       // The door and notice panels are refreshed after all the data changes above. This also
       // happens when no message box was shown.
       m_Window_Room_Lobby.RefreshUI_Door_Client();
       m_Window_Room_Lobby.RefreshUI_Notice_Panel();
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_1(GameObject csOBJ)
   {
       // Door visitor buttons are numbered from 1 while slot indexes start at 0, so Visitor_1
       // passes 0 and Visitor_6 passes 5.
       OnClick_Door_Visitor(0);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_2(GameObject csOBJ)
   {
       OnClick_Door_Visitor(1);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_3(GameObject csOBJ)
   {
       OnClick_Door_Visitor(2);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_4(GameObject csOBJ)
   {
       OnClick_Door_Visitor(3);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_5(GameObject csOBJ)
   {
       OnClick_Door_Visitor(4);
   }
   // =====================================================================================
   // =====================================================================================
   public void OnClick_Door_Visitor_6(GameObject csOBJ)
   {
       OnClick_Door_Visitor(5);
   }
   // =====================================================================================
   // BTN: 販賣陳列 - 設置
   // =====================================================================================
   public void OnClick_Sales_Counter(GameObject csOBJ)
   {
       // Showcase mode is set without calling Reset_Room_Value_Operation, unlike the chair, client
       // and door handlers.
       m_GameData_LoadSave.m_Room_Operation_Type   = eGameRoom_Operation.Showcase;
       
       m_GameWinOnOff. SetOnOff_X_Window(                           eUIWindowType_X.Room_Inventory, 
                                                                    0, 
                                                                    true, 
                                                                    true);
   }
   // =====================================================================================
   // BTN: 販售紀錄
   // =====================================================================================
   public void OnClick_Sales_Record(GameObject csOBJ)
   {
       // The first entry of the recent-sales seed list decides whether any sale is on record. A
       // negative seed ID there plays the insufficient sound and opens nothing.
       if(0 > m_GameData_LoadSave.m_vS_WD_Lastest_Sell_Weed___SeedID[0])
       {
           m_GameWinOnOff.Spawn_SoundEffect( eGameSoundEffectType.Open_Insufficient );
           return;
       }
       
       m_GameWinOnOff. SetOnOff_X_Window(                           eUIWindowType_X.Recently_Sell_Info_Detail,
                                                                    0, 
                                                                    true, 
                                                                    true);
   }
   // =====================================================================================
   // BTN: UFO
   // =====================================================================================
   public void OnClick_UFO(GameObject csOBJ)
   {
       // A negative selected UFO client ID means no UFO visitor is waiting, so the tap is ignored.
       if( 0 > m_GameData_LoadSave.m_Current_Selected_UFO_ClientID )
       {
           return;
       }
       
       // The UFO client becomes the current new client. The UFO selection and wait time are
       // cleared before the visibility check, so they are cleared even when another box is showing
       // and the New_Client box is skipped.
       m_GameData_LoadSave.m_Current_New_ClientID         =  m_GameData_LoadSave.m_Current_Selected_UFO_ClientID;
       m_GameData_LoadSave.m_Current_Selected_UFO_ClientID  =  -1;
       m_GameData_LoadSave.m_Current_UFO_Client_WaitingTime =  0;
       
       if( false == m_GameWinOnOff.IsVisible_Y_MessageBox() )
       {
           m_GameWinOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.New_Client, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None,  0, 0, 0 );
       }
   }
   // =====================================================================================
   // =====================================================================================
   void Awake ()
   {
   }
   // =====================================================================================
   // =====================================================================================
   void Start ()
   {
       // Each reference is looked up only if it is still null. The first two come from the
       // m_GAMELOGIC object and the rest from components on this GameObject. A handler that runs
       // before Start would find these fields null.
       if( null == m_GameData_LoadSave )
       {
           m_GameData_LoadSave  =  m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
       }
       if( null == m_GameWinOnOff )
       {
           m_GameWinOnOff  =  m_GAMELOGIC.GetComponent<GameOnOffManager>();
       }
       if( null == m_Window_Room )
       {
           m_Window_Room   =  GetComponent<Window_Room>();
       }
       if( null == m_Window_Room_Lobby )
       {
           m_Window_Room_Lobby =  GetComponent<Window_Room_Lobby>();
       }
       if( null == m_Window_Room_Cultivation )
       {
           m_Window_Room_Cultivation   =  GetComponent<Window_Room_Cultivation>();
       }
       if( null == m_Window_Room_Cultivation_Click )
       {
           m_Window_Room_Cultivation_Click =  GetComponent<Window_Room_Cultivation_OnClick>();
       }
   }
   
   // =====================================================================================
   // =====================================================================================
   void Update ()
   {
   }
   
}
}
