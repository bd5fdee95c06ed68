/*
 * Runs the cultivation room screen: five planting slots, a storage box panel, a ventilator and a
 * notice button. State is read from and written to ME, the GameLogicData_LoadSave component on
 * m_GAMELOGIC, and item limits come from the tables in GameConstData.dul. From that state the code
 * shows or hides the wired GameObjects and turns their BoxColliders on or off. Update_Cultivation
 * is the simulation step: it changes water, growth time, life energy, item wear and ventilator run
 * time, and can then redraw status through RefreshUI_Slot_StatusRecord. Refresh_UI and Load_UI
 * redraw everything from state. ME must first be fetched by OnGameInit or Test_Enable, because
 * most methods use it without a null check.
 */
namespace GameLogic
{
	using UnityEngine;
	using System.Text;
	
	
	
	
	/// <summary>
	/// Per-slot data lives in parallel arrays indexed 0 to 4, and every slot loop here runs to 5.
	/// Every array entry must therefore be assigned in the inspector, or the first refresh will
	/// throw.
	/// </summary>
	public class Window_Room_Cultivation : MonoBehaviour
	{
		// Instant Member
		public GameObject						m_GAMELOGIC;					
		/// <summary>
		/// Turned on and off by SetOnOff_ItemCamera, which needs a Camera component on this object.
		/// </summary>
		public GameObject						m_Item_Camera;					
		
		private string							m_strProp;									
		/// <summary>
		/// Save-data component for all cultivation, storage and ventilator fields. It is fetched
		/// lazily in Test_Enable and OnGameInit; methods called before either of those will
		/// dereference null.
		/// </summary>
		private GameLogicData_LoadSave			ME;							
		/// <summary>
		/// Sibling components on the same GameObject, cached once in OnGameInit.
		/// </summary>
		private Window_Room						MGRROOM;					
		private Window_Room_Cultivation_OnClick CLICKROOM;					
		private Window_Room_Lobby				MGRROOMLOBBY;						
		private Window_Room_Lobby_OnClick		CLICKROOMLOBBY;						
		
		public GameObject				m_BG_Cultivation;					
		public GameObject				m_Exit_Lobby_Btn;					
		public GameObject 				m_Safe;								
		public GameObject 				m_Safe_Control_Panel;				
		public GameObject				m_Safe_Control_Cover_Sprite;		
		public GameObject				m_Safe_Control_0_Exit_Btn;			
		public GameObject				m_Safe_Control_1_Seed_Btn;			
		public GameObject				m_Safe_Control_1_Seed_Lock;			
		public GameObject				m_Safe_Control_1_Seed_New;			
		public GameObject				m_Safe_Control_2_Pot_Btn;			
		public GameObject				m_Safe_Control_2_Pot_Lock;			
		public GameObject				m_Safe_Control_2_Pot_New;			
		public GameObject				m_Safe_Control_3_Soil_Btn;			
		public GameObject				m_Safe_Control_3_Soil_Lock;			
		public GameObject				m_Safe_Control_3_Soil_New;			
		public GameObject				m_Safe_Control_4_Light_Btn;			
		public GameObject				m_Safe_Control_4_Light_Lock;		
		public GameObject				m_Safe_Control_4_Light_New;			
		public GameObject				m_Safe_Control_5_Gem_Btn;			
		public GameObject				m_Safe_Control_5_Gem_Lock;			
		public GameObject				m_Safe_Control_5_Gem_New;			
		public GameObject				m_Safe_Control_6_Nutrition_Btn;		
		public GameObject				m_Safe_Control_6_Nutrition_Lock;	
		public GameObject				m_Safe_Control_6_Nutrition_New;		
		public GameObject				m_Safe_Control_7_Safe_Btn;			
		public GameObject				m_Safe_Control_7_Safe_Lock;			
		public GameObject				m_Safe_Control_7_Safe_New;			
		public GameObject				m_Safe_Btn;							
		public GameObject				m_Safe_Help_Sprite;					
		public GameObject				m_Safe_Sprite;						
		
		public GameObject				m_Slot_First_Help_Sprite;			
		
		/// <summary>
		/// Root object of each slot; OnGameInit and RefreshUI_Slot set it active.
		/// </summary>
		public GameObject[] 			m_vSlot = new GameObject[5];	
		
		/// <summary>
		/// Per-slot item panel. Its open state is what the ESC helpers test, and many code paths
		/// close it when a plant finishes or dies.
		/// </summary>
		public GameObject[] 			m_vSlot_Control_Panel = new GameObject[5];		
		public GameObject[] 			m_vSlot_Control_Cover_Sprite = new GameObject[5]; 
		public GameObject[] 			m_vSlot_Control_Exit_Btn = new GameObject[5];		
		public GameObject[] 			m_vSlot_Control_Seed_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Seed_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Pot_Btn = new GameObject[5];		
		public GameObject[] 			m_vSlot_Control_Pot_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Soil_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Soil_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Light_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Light_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Nutrition_Btn = new GameObject[5]; 	
		public GameObject[] 			m_vSlot_Control_Nutrition_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Gem_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Gem_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Delete_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Delete_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Seed_Help = new GameObject[5];	 
		public GameObject[] 			m_vSlot_Control_Pot_Help = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Soil_Help = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Light_Help = new GameObject[5];
		public GameObject[] 			m_vSlot_Control_Delete_Help = new GameObject[5];
		/// <summary>
		/// Warning icons that RefreshUI_Slot_Control_Panel shows while the slot is in setup mode
		/// and the matching item is missing or worn out.
		/// </summary>
		public GameObject[] 			m_vSlot_Control_Warning_Seed = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Warning_Pot = new GameObject[5];	
		public GameObject[] 			m_vSlot_Control_Warning_Soil = new GameObject[5];	
		public GameObject[]				m_vSlot_Control_Warning_Light = new GameObject[5];
		
		public GameObject[] 			m_vSlot_Operation_Panel = new GameObject[5];	
		public GameObject[] 			m_vSlot_Operation_Cut = new GameObject[5];	
		public GameObject[] 			m_vSlot_Operation_Cut_Heart_Consume_Label = new GameObject[5];	
		public GameObject[] 			m_vSlot_Operation_Cut_Weed = new GameObject[5];	
		public GameObject[] 			m_vSlot_Operation_Trash = new GameObject[5];	
		
		/// <summary>
		/// Seed picture, shown only after a seed is chosen and before growth starts; the Weed
		/// sprites below draw the growing plant in three layers.
		/// </summary>
		public GameObject[] 			m_vSlot_Plant_Seed_Sprite = new GameObject[5];
		public GameObject[] 			m_vSlot_Plant_Weed_Btn = new GameObject[5];
		public GameObject[] 			m_vSlot_Plant_Weed_Sprite_Main = new GameObject[5];
		public GameObject[] 			m_vSlot_Plant_Weed_Sprite_Sub1 = new GameObject[5];
		public GameObject[]				m_vSlot_Plant_Weed_Sprite_Sub2 = new GameObject[5];
		
		public GameObject[] 			m_vSlot_Slot_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Slot_Empty = new GameObject[5];	
		/// <summary>
		/// Labels for slots 1 to 4 only. OnGameInit writes unlock levels 2, 3, 5 and 7 into them,
		/// and RefreshUI_Slot hides each one once the rank reaches that level.
		/// </summary>
		public GameObject[] 			m_vSlot_Slot_Empty_Unlock_Level_Label = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_Light_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Light_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Light_Broken_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Light_Gem_Filter_Sprite = new GameObject[5];	
		/// <summary>
		/// Light cone for a slot. Several checks in RefreshUI_Slot and RefreshUI_Slot_StatusRecord
		/// can each hide it, and the jewel in use tints it.
		/// </summary>
		public GameObject[] 			m_vSlot_Light_LightBrush_Sprite = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_Pot_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Pot_Broken_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Pot_Soil_Sprite = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_Soil_Sprite = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_Seed_Info_Btn = new GameObject[5];	
		public GameObject[] 			m_vSlot_Seed_Info_BG_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Seed_Info_Seed_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Seed_Info_Star_Sprite = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_TimeLeft = new GameObject[5];	
		public GameObject[] 			m_vSlot_TimeLeft_Label = new GameObject[5];	
		
		public GameObject[] 			m_vSlot_Vital_Panel = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_Nutrition = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_Nutrition_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_Nutrition_PercentageBar = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_Nutrition_Dot_Sprite = new GameObject[5];
		/// <summary>
		/// Life-energy bar, filled with current/MAX and coloured through
		/// m_vSlot_Vital_VitalValue_Sigh.
		/// </summary>
		public GameObject[] 			m_vSlot_Vital_Vital_PercentageBar = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_VitalSave_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_VitalSave_Value_Label = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_VitalValue_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_Vital_VitalValue_Sigh = new GameObject[5];
		
		public GameObject[] 			m_vSlot_Water_Panel = new GameObject[5];	
		public GameObject[] 			m_vSlot_Water_Heart_Consume_Label = new GameObject[5];
		public GameObject[] 			m_vSlot_Water = new GameObject[5];		
		/// <summary>
		/// Water bar, filled with Pot_Water / Pot_WaterSize_MAX; its value drops to 0 when the pot
		/// is dry.
		/// </summary>
		public GameObject[] 			m_vSlot_Water_PercentageBar = new GameObject[5];		
		public GameObject[] 			m_vSlot_WaterCup_Sprite = new GameObject[5];		
		public GameObject[] 			m_vSlot_WaterValue_Sprite = new GameObject[5];	
		public GameObject[] 			m_vSlot_WaterValue_Bad_Sprite = new GameObject[5];		
		public GameObject[] 			m_vSlot_WaterValue_Good_Sprite = new GameObject[5];		
		public GameObject[] 			m_vSlot_Watering_Btn = new GameObject[5];
		public GameObject[] 			m_vSlot_Watering_Lock = new GameObject[5];
		public GameObject[] 			m_vSlot_Watering_Help1 = new GameObject[5];
		public GameObject[] 			m_vSlot_Watering_Help2 = new GameObject[5];

		public GameObject				m_Ventilator;						
		public GameObject				m_Ventilator_Btn;					
		public GameObject				m_Ventilator_Empty;					
		public GameObject				m_Ventilator_Sprite;				
		public GameObject				m_Ventilator_Broken_Sprite;			
		public GameObject				m_Ventilator_Rotation_Sprite;		
		public GameObject				m_Ventilator_Help_Sprite;			
		public GameObject				m_Ventilator_Warning_Alarm;			
		
		public GameObject				m_Notice_Panel;						
		public GameObject				m_Notice_Go_Lobby;					
		public GameObject				m_Notice_Go_Lobby_New;				
		public GameObject				m_Notice_Go_Lobby_Help;				
		public GameObject				m_Notice_Scroll_Icon;				
		
		public GameObject				m_BG_Glow;							
		
		public GameObject				m_ItemContainer;					
		public GameObject				m_Camera_Container;					
		
		
		/// <summary>
		/// mLifeTime is created here.
		/// </summary>
		private StringBuilder			mLifeTime = new StringBuilder();
		
		/// <summary>
		/// Scratch references that Update_Cultivation reloads for each slot it processes. Null
		/// means the slot has no item of that kind, which mainly matters for the optional jewel and
		/// supplement.
		/// </summary>
		private GameConstData_Props		m_CDPropsLight;	
		private GameConstData_Props		m_CDPropsJewel;	
		private GameConstData_Props		m_CDPropsPot;	
		private GameConstData_Props		m_CDPropsFertilizer;
		private GameConstData_Props		m_CDPropsNutrition;
		private GameConstData_Seed		m_CDSeed;		
		private GameConstData_Props		m_CDPropsVentilator;
		
		/// <summary>
		/// Base local position of the camera container. Container_Reposition copies it into
		/// mtmpContainerPos on every call, so shifts never add up across calls.
		/// </summary>
		private Vector3					mCONpos_container = new Vector3(1394.670f, 9073.827f, 0.0f);			
		private Vector3					mtmpContainerPos = new Vector3(0, 0, 0);
		
		/// <summary>
		/// Glow width, in UI pixels, above which the container is moved right by half the extra
		/// width.
		/// </summary>
		private int						mExtraGlowWidth = 1928;					
		
		/// <summary>
		/// Slot item IDs copied by Update_Cultivation; -1 means nothing is placed.
		/// </summary>
		private int						mLocalTempLightID = -1;					
		private int						mLocalTempJewelID = -1;					
		private int						mLocalTempPotID = -1;					
		private int						mLocalTempFertilizerID = -1;				
		private int						mLocalTempStimulantID = -1;					
		private int						mLocalTempSeedID = -1;					
		
		private int						mLocalTempVentilatorID = -1;					
		
		/// <summary>
		/// Passed by ref as the tint for the accessory layer of a fully grown plant.
		/// </summary>
		private Color white_255				= new Color(1.0f, 1.0f, 1.0f); 
		
	    public Window_Room_Cultivation()
	    {
	    }
	    
		/// <summary>
		/// Turns both the GameObject and its Camera component on or off, so a camera left disabled
		/// on an active object is covered too.
		/// </summary>
		public void SetOnOff_ItemCamera(bool isOn)
		{
			m_Item_Camera.SetActive(isOn);
			m_Item_Camera.GetComponent<Camera>().enabled = isOn;
		}
	    
		/// <summary>
		/// Releases memory through GameCommonStruct.Manage_Memory each time the window is hidden.
		/// </summary>
		void OnDisable()
		{
			Test_Disable();
			
			GameCommonStruct.Manage_Memory();
		}
		
	    /// <summary>
	    /// Test_Enable runs first so ME is cached and the screen redrawn. The lock checks below are
	    /// skipped while game data is not ready.
	    /// </summary>
	    void OnEnable()
	    {
	    	Test_Enable();
			
			
			if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return;
			}
			
			// Lock state is refreshed for the lobby component on the same GameObject as well as
			// for this one.
			GetComponent<Window_Room_Lobby>().Check_Lock();
			GetComponent<Window_Room_Cultivation>().Check_Lock();
	    }
		
		private void Test_Disable()
		{
		}
		
		/// <summary>
		/// ME is cached before the readiness check, so it is set even when the redraw is skipped.
		/// Refresh_UI runs only once GameLogicData reports ready.
		/// </summary>
		private void Test_Enable()
		{
			if (null == ME)
			{
				ME = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			
			
			if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return;
			}
			
			Refresh_UI();
			Check_Lock();
		}
		
    	/// <summary>
    	/// Assigns the cultivation atlas to the room background and the plant atlas to all three
    	/// plant layers of every slot. Release_Atlas reverses this by setting the same sprites to
    	/// null.
    	/// </summary>
    	public void Setup_Atlas(ref UIAtlas m_atalsCultivation, ref UIAtlas m_atalsCultivationPlant)
    	{
			m_BG_Cultivation.GetComponent<UISprite>().atlas = m_atalsCultivation;
			
			for(int iI = 0;iI < 5; ++iI)
			{
				m_vSlot_Plant_Weed_Sprite_Main[iI].GetComponent<UISprite>().atlas = m_atalsCultivationPlant;
				m_vSlot_Plant_Weed_Sprite_Sub1[iI].GetComponent<UISprite>().atlas = m_atalsCultivationPlant;
				m_vSlot_Plant_Weed_Sprite_Sub2[iI].GetComponent<UISprite>().atlas = m_atalsCultivationPlant;
			}
    	}

    	public void Release_Atlas()
    	{
			m_BG_Cultivation.GetComponent<UISprite>().atlas = null;
			
			for(int iI = 0;iI < 5; ++iI)
			{
				m_vSlot_Plant_Weed_Sprite_Main[iI].GetComponent<UISprite>().atlas = null;
				m_vSlot_Plant_Weed_Sprite_Sub1[iI].GetComponent<UISprite>().atlas = null;
				m_vSlot_Plant_Weed_Sprite_Sub2[iI].GetComponent<UISprite>().atlas = null;
			}
    	}
		
		/// <summary>
		/// Resets the item table, then centres the camera container on the glow sprite. Example: a
		/// glow width of 2128 moves x by (2128 - 1928) / 2 = 100, giving 1494.67. Integer division
		/// drops odd halves, so 2129 also gives 100. Widths up to 1928 keep the base position.
		/// </summary>
		public void Container_Reposition()
		{
			m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
			
			
			mtmpContainerPos = mCONpos_container;
			
			int iGlowSpriteWidth = m_BG_Glow.GetComponent<UISprite>().width;
			if (iGlowSpriteWidth > mExtraGlowWidth)
			{
				mtmpContainerPos.x += (iGlowSpriteWidth - mExtraGlowWidth) / 2;
			}
			
			m_Camera_Container.transform.localPosition = mtmpContainerPos;
		}
		
		/// <summary>
		/// The "new" badge appears when any of the six entrance-door client IDs is not -1. Its help
		/// bubble is shown only together with the badge, and only below rank 3.
		/// </summary>
		public void RefreshUI_Notice_Panel()
		{
			// 침대 가기 버튼
			m_Notice_Panel.SetActive(true);
			m_Notice_Go_Lobby.SetActive(true);
			
			bool isNew = false;
			
			for (int iJ = 0; iJ < 6; iJ++)
			{
				if (-1 != ME.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[iJ])
				{
					isNew = true;
					break;
				}
			}
			
			
			m_Notice_Go_Lobby_New.SetActive(isNew);
			// Help is hidden first, so the badge-off case needs no else branch.
			m_Notice_Go_Lobby_Help.SetActive(false);
			if (isNew)
			{
				if (3 <= ME.m_S_Rank)
				{
					m_Notice_Go_Lobby_Help.SetActive(false);
				}
				else
				{
					m_Notice_Go_Lobby_Help.SetActive(true);
				}
			}
		}
		
		/// <summary>
		/// Redraws the storage box and its control panel. The panel has a "new" badge for each of
		/// seven item categories and lock states that depend on the box type and the player's rank.
		/// </summary>
		public void RefreshUI_Safe()
		{
			// 송이 금고 상태
			if (0 <= ME.m_S_WD_ALLOC___StrongBox_ID)
			{
				m_Safe.SetActive(true);
			}
			else
			{
				m_Safe.SetActive(false);
			}
			
			// 송이 금고 종류
			GameCommonStruct.SetSprite_StrongBox(ME.m_S_WD_ALLOC___StrongBox_ID, ref m_Safe_Sprite);
			
			// 도움말
			if (3 >= ME.m_S_Rank)
			{
				bool isNewBox = false;
				for (int iI = 0; iI < 3; ++iI)
				{
					if (1 <= (int)ME.m_vS_WD_STRONGBOX_Value[iI] // 보유.
					    && 0 == (int)ME.m_vS_WD_STRONGBOX_NewNotify[iI]
					    )
					{
						isNewBox = true;
						break;
					}
				}
				
				if (false == isNewBox)
				{
					m_Safe_Help_Sprite.SetActive(false);
				}
				else
				{
					m_Safe_Help_Sprite.SetActive(true);
				}
			}
			
			
			
			//	================
			// Control
			// 씨앗
			bool isNew = false;
			// Each category loop does two things. It first rewrites LOCK entries to NotHave once
			// the rank meets that entry's requirement (Temperature_1 for seeds, GradeLimit for the
			// others). It then sets the badge on the first entry whose status is 0 or more and
			// whose NewNotify is 0. The break at that entry means later LOCK entries in the
			// category are not rewritten in this call. The counts 180, 10, 20, 10, 35, 10 and 3
			// index the const tables directly, so those tables need at least that many rows.
			for(int iI = 0;iI < 180; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_SEED_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstSeeds[iI].Temperature_1) 
				{
					ME.m_vS_WD_SEED_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if ( 0 <= (int)ME.m_vS_WD_SEED_Value[iI] 
				    && 0 == (int)ME.m_vS_WD_SEED_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			
			m_Safe_Control_1_Seed_New.SetActive(isNew);
			
			// 화분
			isNew = false;
			for (int iI = 0; iI < 10; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_POT_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_Pot[iI].GradeLimit)
				{
					ME.m_vS_WD_POT_Value[iI] = eHaveStatus.NotHave;
				}
				
				if (0 <= (int)ME.m_vS_WD_POT_Value[iI]
				    && 0 == (int)ME.m_vS_WD_POT_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_2_Pot_New.SetActive(isNew);
			
			// 토양
			isNew = false;
			for (int iI = 0; iI < 20; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_FERTILIZER_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_Fertilizer[iI].GradeLimit) 
				{
					ME.m_vS_WD_FERTILIZER_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if (0 <= (int)ME.m_vS_WD_FERTILIZER_Value[iI]
				    && 0 == (int)ME.m_vS_WD_FERTILIZER_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_3_Soil_New.SetActive(isNew);
			
			// 조명.
			isNew = false;
			for (int iI = 0; iI < 10; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_LIGHT_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_Light[iI].GradeLimit) 
				{
					ME.m_vS_WD_LIGHT_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if (0 <= (int)ME.m_vS_WD_LIGHT_Value[iI]
				    && 0 == (int)ME.m_vS_WD_LIGHT_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_4_Light_New.SetActive(isNew);
			
			// 젬
			isNew = false;
			for (int iI = 0; iI < 35; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_JEWEL_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_Jewel[iI].GradeLimit) 
				{
					ME.m_vS_WD_JEWEL_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if (0 <= (int)ME.m_vS_WD_JEWEL_Value[iI]
				    && 0 == (int)ME.m_vS_WD_JEWEL_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_5_Gem_New.SetActive(isNew);
			
			// 영양제.
			isNew = false;
			for (int iI = 0; iI < 10; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_Nutrition[iI].GradeLimit) 
				{
					ME.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if (0 <= (int)ME.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[iI]
				    && 0 == (int)ME.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_6_Nutrition_New.SetActive(isNew);
			
			// 금고.
			isNew = false;
			for (int iI = 0; iI < 3; ++iI)
			{
				// 강제로 잠금 해제.
				if ( eHaveStatus.LOCK == ME.m_vS_WD_STRONGBOX_Value[iI] 
				    && ME.m_S_Rank >= GameConstData.dul.m_Const_lstProps_StrongBox[iI].GradeLimit) 
				{
					ME.m_vS_WD_STRONGBOX_Value[iI] = eHaveStatus.NotHave;
				}
				
				
				if (0 <= (int)ME.m_vS_WD_STRONGBOX_Value[iI]
				    && 0 == (int)ME.m_vS_WD_STRONGBOX_NewNotify[iI]
				    )
				{
					isNew = true;
					break;
				}
			}
			m_Safe_Control_7_Safe_New.SetActive(isNew);
			
			
			
			//	보유량 체크.
			bool isEnable_Gem = false;
			bool isEnable_Nutrition = false;
			// Box type decides which panel buttons work: type 1 enables supplements, type 2
			// enables supplements and gems, and any other ID, including -1, enables neither.
			switch (ME.m_S_WD_ALLOC___StrongBox_ID)
			{
				case 0: break;
				case 1: // 선반.
				{
					isEnable_Nutrition = true;
					break;
				}
				case 2: // 냉장고
				{
					isEnable_Nutrition = true;
					isEnable_Gem = true;
					break;
				}
			}
			
			// 젬을 보유하지 않았을 경우.
			if (isEnable_Gem)
			{
				m_Safe_Control_5_Gem_Btn.GetComponent<BoxCollider>().enabled = true;
				m_Safe_Control_5_Gem_Lock.SetActive(false);
			}
			else
			{
				m_Safe_Control_5_Gem_Btn.GetComponent<BoxCollider>().enabled = false;
				m_Safe_Control_5_Gem_Lock.SetActive(true);
			}
			
			// 영양제를 보유하지 않았을 경우.
			if (isEnable_Nutrition)
			{
				m_Safe_Control_6_Nutrition_Btn.GetComponent<BoxCollider>().enabled = true;
				m_Safe_Control_6_Nutrition_Lock.SetActive(false);
			}
			else
			{
				m_Safe_Control_6_Nutrition_Btn.GetComponent<BoxCollider>().enabled = false;
				m_Safe_Control_6_Nutrition_Lock.SetActive(true);
			}
			
			// 금고관련
			if (1 <= ME.m_S_Rank)
			{
				m_Safe_Control_7_Safe_Btn.GetComponent<BoxCollider>().enabled = true;
				m_Safe_Control_7_Safe_Lock.SetActive(false);
			}
			else
			{
				m_Safe_Control_7_Safe_Btn.GetComponent<BoxCollider>().enabled = false;
				m_Safe_Control_7_Safe_Lock.SetActive(true);
			}
		}
		
		// 송이 금고 판넬 열기.
		public void Open_Safe_Control_Panel()
		{
			// The cover fade is rewound before being enabled, so it plays from the start on every
			// open. All slot panels are then closed, so no slot panel stays open with this one.
			m_Safe_Control_Panel.SetActive(true);
			m_Safe_Control_Cover_Sprite.GetComponent<TweenAlpha>().ResetToBeginning();
			m_Safe_Control_Cover_Sprite.GetComponent<TweenAlpha>().enabled = true;
			
			for (int iI = 0; iI < 5; ++iI)
			{
				Close_Slot_Control_Panel(iI);
			}
		}
		
		// 송이 금고 판넬 닫기.
		public void Close_Safe_Control_Panel()
		{
			// Every slot is redrawn on close, because items chosen in the box panel can change
			// what each slot shows.
			m_Safe_Control_Panel.SetActive(false);
			for (int iI = 0; iI < 5; ++iI)
			{
				RefreshUI_Slot(iI);
			}
		}
		
		/// <summary>
		/// Shows an empty placeholder when no ventilator is placed, otherwise its sprite and a
		/// broken overlay. A help hint appears at rank 5 or below when the ventilator is missing or
		/// broken and any of the four ventilator types is owned.
		/// </summary>
		public void RefreshUI_Fan()
		{
			bool isHelp = false;
			
			// 환풍기의 상태.
			// 없음.
			if (0 > ME.m_S_WD_ALLOC___Air_Circulator_ID)
			{
				m_Ventilator_Btn.SetActive(false);
				m_Ventilator_Empty.SetActive(true);
				m_Ventilator_Sprite.SetActive(false);
				
				isHelp = true;
			}
			// 있음.
			else
			{
				m_Ventilator_Btn.SetActive(true);
				m_Ventilator_Empty.SetActive(false);
				m_Ventilator_Sprite.SetActive(true);
				GameCommonStruct.SetSprite_Ventilator(ME.m_S_WD_ALLOC___Air_Circulator_ID, ref m_Ventilator_Sprite);
				GameCommonStruct.SetNamePrefix_Ventilator(ME.m_S_WD_ALLOC___Air_Circulator_ID, ref m_Ventilator_Rotation_Sprite);
				
				// 파괴된 상태.
				if (ME.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec > GameConstData.dul.m_Const_lstProps_Ventilator[ME.m_S_WD_ALLOC___Air_Circulator_ID].ST_Volume)
				{
					m_Ventilator_Broken_Sprite.SetActive(true);
					isHelp = true;
				}
				else
				{
					m_Ventilator_Broken_Sprite.SetActive(false);
				}
			}
			
			// 도움말
			m_Ventilator_Help_Sprite.SetActive(false);
			if (5 >= ME.m_S_Rank && isHelp)
			{
				// The loop does not break; any owned count above 0 turns the help on, and later
				// entries cannot turn it off.
				for (int iI = 0; iI < 4; ++iI)
				{
					if (0 < ME.m_vS_WD_AIR_CIRCULATOR_HaveNum[iI])
					{
						m_Ventilator_Help_Sprite.SetActive(true);
					}
				}
			}
		}
		
		public void RefreshUI_Slot_All()
		{
			for (int iI = 0; iI < 5; ++iI)
			{
				RefreshUI_Slot(iI);
			}
		}
		
		/// <summary>
		/// Redraws the static look of one slot: empty or planted, pot, soil, seed, jewel filter,
		/// light and supplement icon. Indices of 5 or more return at once. Load_UI calls
		/// RefreshUI_Slot_StatusRecord right after this, and that method may hide the seed sprite,
		/// light cone and cut button again.
		/// </summary>
		public void RefreshUI_Slot(int iSlotIndex)
		{
			if (5 <= iSlotIndex)
			{
				return;
			}
			
			// 잠금해제 레벨에 도달하면 라벨을 숨김.
			switch(iSlotIndex)
			{
				case 1: { if (2 <= ME.m_S_Rank) m_vSlot_Slot_Empty_Unlock_Level_Label[1].SetActive(false); } break;
				case 2: { if (3 <= ME.m_S_Rank) m_vSlot_Slot_Empty_Unlock_Level_Label[2].SetActive(false); } break;
				case 3: { if (5 <= ME.m_S_Rank) m_vSlot_Slot_Empty_Unlock_Level_Label[3].SetActive(false); } break;
				case 4: { if (7 <= ME.m_S_Rank) m_vSlot_Slot_Empty_Unlock_Level_Label[4].SetActive(false); } break;
			}
			
			bool bIsCulture = ME.IsCultivation_Slot(iSlotIndex);
			
			bool bIsCompletion = ME.IsCompletion_Cultivation(iSlotIndex);
			
			
			m_vSlot[iSlotIndex].SetActive(true);
			
			// While the harvest is not complete the cut button is hidden. When it is complete,
			// RefreshUI_Slot_StatusRecord decides whether to show it.
			if (false == bIsCompletion)
			{
				m_vSlot_Operation_Cut[iSlotIndex].SetActive(false);
			}
			
			
			
			int iPotID = ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex];
			
			// 화분이 없승면 초기화면으로 돌아감.
			if (0 > iPotID) // 없음. [강제적으로 가정]
			{
				m_vSlot_Pot_Btn[iSlotIndex].SetActive(false);
				m_vSlot_Slot_Btn[iSlotIndex].SetActive(false);
				m_vSlot_Slot_Empty[iSlotIndex].SetActive(true);
			}
			else // 있음.
			{
				m_vSlot_Pot_Btn[iSlotIndex].SetActive(true);
				m_vSlot_Slot_Btn[iSlotIndex].SetActive(true);
				m_vSlot_Slot_Empty[iSlotIndex].SetActive(false);
				
				
				
				GameCommonStruct.SetSprite_Pot(iPotID, ref m_vSlot_Pot_Btn[iSlotIndex]);
				
				// 깨짐 상태 출력 조건.
				if (ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Pot[iPotID].ST_Volume)
				{
					if (false == bIsCulture)
					{
						m_vSlot_Pot_Broken_Sprite[iSlotIndex].SetActive(true);
					}
				}
				else
				{
					m_vSlot_Pot_Broken_Sprite[iSlotIndex].SetActive(false);
				}
			}
			
			
			int iSoilID = ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlotIndex];
			// 토양이 없으면 그림을 감춤.
			if (0 > iSoilID) // 없음. [강제적으로 가정]
			{
				m_vSlot_Pot_Soil_Sprite[iSlotIndex].SetActive(false);
				m_vSlot_Soil_Sprite[iSlotIndex].SetActive(false);
			}
			else // 있음.
			{
				m_vSlot_Pot_Soil_Sprite[iSlotIndex].SetActive(true);
				m_vSlot_Soil_Sprite[iSlotIndex].SetActive(true);
				
				// The soil-in-pot sprite takes both IDs, and iPotID may still be -1 at this point.
				GameCommonStruct.SetSprite_Pot_Soil(iSoilID, iPotID, ref m_vSlot_Pot_Soil_Sprite[iSlotIndex]);
				GameCommonStruct.SetSprite_Soil(iSoilID, ref m_vSlot_Soil_Sprite[iSlotIndex]);
			}
			
			int iSeedID = ME.m_vS_WD_ALLOC___Cultivation_SeedID[iSlotIndex];
			// 씨앗이 없다면 그림을 감춤. 
			// 재배 중이거나 수확 완료 상태라면 출력을 하지 않는다.               
			if (0 > iSeedID || bIsCulture || bIsCompletion)
			{
				m_vSlot_Plant_Seed_Sprite[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Plant_Seed_Sprite[iSlotIndex].SetActive(true);
				GameCommonStruct.SetSprite_Seed(iSeedID, ref m_vSlot_Plant_Seed_Sprite[iSlotIndex]);
			}
			
			if (0 > iSeedID)
			{
				m_vSlot_Seed_Info_Btn[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Seed_Info_Btn[iSlotIndex].SetActive(true);
				GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[iSeedID].Category, ref m_vSlot_Seed_Info_BG_Sprite[iSlotIndex]);
				GameCommonStruct.SetSprite_Seed(iSeedID, ref m_vSlot_Seed_Info_Seed_Sprite[iSlotIndex]);
				// The star grade is read from the player's seed status array, indexed by seed ID
				// rather than by slot.
				GameCommonStruct.SetSprite_Seed_Grade(ME.m_vS_WD_SEED_Value[iSeedID], ref m_vSlot_Seed_Info_Star_Sprite[iSlotIndex]);
			}

			// 젬 화면 출력 유/무
			int iJewelID = ME.m_vS_WD_ALLOC___Cultivation_JewelID[iSlotIndex];
			if (0 > iJewelID)
			{
				m_vSlot_Light_Gem_Filter_Sprite[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Light_Gem_Filter_Sprite[iSlotIndex].SetActive(true);
				GameCommonStruct.SetSprite_Jewel(iJewelID, ref m_vSlot_Light_Gem_Filter_Sprite[iSlotIndex]);
			}

			// 조명 = 스팟라이트 출력 유/무
			int iLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
			if (0 > iLightID)
			{
				m_vSlot_Light_Btn[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Light_Btn[iSlotIndex].SetActive(true);
				GameCommonStruct.SetSprite_Light(iLightID, ref m_vSlot_Light_Sprite[iSlotIndex]);
				GameCommonStruct.SetSprite_Light_BG(iLightID, ref m_vSlot_Light_LightBrush_Sprite[iSlotIndex]);
				
				// 조명의 파괴 상태 출력 유/무
				if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Light[iLightID].ST_Volume)
				{
					if (false == bIsCulture)
					{
						m_vSlot_Light_Broken_Sprite[iSlotIndex].SetActive(true);
						m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
					}
				}
				else
				{
					m_vSlot_Light_Broken_Sprite[iSlotIndex].SetActive(false);
					
					if (bIsCompletion || false == bIsCulture)
					{
						m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
					}
					else
					{
						m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(true);
					}
				}
				
				// 수확 완료 상태라면 조명 효과를 숨김.
				if (bIsCompletion)
				{
					m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
				}
				
				if (0 >= ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iSlotIndex])
				{
					m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
				}
				
				// The cone takes the jewel colour when a jewel is set, otherwise white.
				if (iJewelID >= 0)
				{
					m_vSlot_Light_LightBrush_Sprite[iSlotIndex].GetComponent<UISprite>().color = GameCommonStruct.GetJewel_Color(iJewelID);
				}
				else
				{
					m_vSlot_Light_LightBrush_Sprite[iSlotIndex].GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
				}
			}
			
			// 영양제 아이콘을 출력.
			int iUsingNutritionID = ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iSlotIndex];
			if (0 > iUsingNutritionID)
			{
				m_vSlot_Vital_Nutrition[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Vital_Nutrition[iSlotIndex].SetActive(true);
				
				GameCommonStruct.SetSprite_Nutrition(iUsingNutritionID, ref m_vSlot_Vital_Nutrition[iSlotIndex]);
				
				// 사용시간을 넘어서면 더 이상 영양제가 남아 있지 않기 때문에 숨김.
				if (ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Nutrition[iUsingNutritionID].ST_Volume)
				{
					m_vSlot_Vital_Nutrition[iSlotIndex].SetActive(false);
				}
				else
				{
					m_vSlot_Vital_Nutrition_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().barSize = (float)ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iSlotIndex] / (float)GameConstData.dul.m_Const_lstProps_Nutrition[iUsingNutritionID].ST_Volume;
				}
				
				m_vSlot_Vital_Nutrition_Dot_Sprite[iSlotIndex].GetComponent<UISprite>().color = GameCommonStruct.GetNutrition_Color(iUsingNutritionID);
			}
		}
		
		/// <summary>
		/// Checks whether a seed may be planted: a light and a pot both present and neither worn
		/// out, plus soil present. The seed itself is not checked.
		/// </summary>
		private bool IsPossible_Cultivation_Ready_For_Seeding(int iSlotIndex)
		{
			// 조명이 없으면 소모 불가.
			int iLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
			if (0 > iLightID)
			{
				return false;
			}
			
			// 조명의 사용가능 시간 불가.
			if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Light[iLightID].ST_Volume)
			{
				return false;
			}
			
			// 화분이 없으면 소모 불가
			int iPotID = ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex];
			if (0 > iPotID)
			{
				return false;
			}
			
			// 화분의 사용가능 시간 불가. 
			if (ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Pot[iPotID].ST_Volume)
			{
				return false;
			}
			
			// 토양이 없으면 소모 불가
			int iSoilID = ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlotIndex];
			if (0 > iSoilID)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Checks whether watering is possible: seed, pot, soil and light all present, and the
		/// light not worn out. Pot wear is not checked here, unlike in the seeding check.
		/// </summary>
		private bool IsPossible_Cultivation_Ready_For_Watering(int iSlotIndex)
		{
			// 씨앗이 없으면 물주기 불가.
			if (0 > ME.m_vS_WD_ALLOC___Cultivation_SeedID[iSlotIndex])
			{
				return false;
			}
			
			// 화분이 없으면 소모 불가
			if (0 > ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex])
			{
				return false;
			}
			
			// 토양이 없으면 소모 불가
			if (0 > ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlotIndex])
			{
				return false;
			}
			
			// 조명이 없으면 소모 불가.
			if (0 > ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex])
			{
				return false;
			}
			
			// 조명의 사용가능 시간 불가.
			if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Light[ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex]].ST_Volume)
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Redraws the changing state of one slot: vital and water panels, watering button, life
		/// and supplement bars, life-saving bonus, time left and plant growth stage. It also writes
		/// save data on completion by clearing an active supplement. Update_Cultivation calls it on
		/// each tick that asks for a UI update.
		/// </summary>
		public void RefreshUI_Slot_StatusRecord(int iSlotIndex)
		{
			if (5 <= iSlotIndex)
			{
				return;
			}
			
			bool bIsCulture = ME.IsCultivation_Slot(iSlotIndex);
			bool bIsReadyToWatering = IsPossible_Cultivation_Ready_For_Watering(iSlotIndex);			// 물주기 가능 여부.
			if (bIsCulture)
			{
				// A growing slot always shows the water panel, even if the watering check fails,
				// for example after the light wore out mid-growth.
				bIsReadyToWatering = true;
			}
			m_vSlot_Vital_Panel[iSlotIndex].SetActive(bIsCulture);
			m_vSlot_Water_Panel[iSlotIndex].SetActive(bIsReadyToWatering);
						
			// 상태.
			bool bIsCompletion = ME.IsCompletion_Cultivation(iSlotIndex);
			// A finished harvest hides the water panel and light cone whatever was decided above.
			if (bIsCompletion)
			{
				m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
				m_vSlot_Water_Panel[iSlotIndex].SetActive(false);
			}
			
			// 수분 상태.
			m_vSlot_Water_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().barSize = ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iSlotIndex] / ME.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[iSlotIndex];
			m_vSlot_Water_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().value = 1.0f;
			
			// 수분이 가득 찾으면 더이상 아이콘 출력을 숨김.
			if (ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iSlotIndex] == ME.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[iSlotIndex])
			{
				m_vSlot_Watering_Btn[iSlotIndex].SetActive(false);
			}
			// 수분은 남아 있는데 생명력이 없을 경우.
			else if (0 < ME.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[iSlotIndex]
			         && 0 >= ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iSlotIndex])
			{
				m_vSlot_Watering_Btn[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Watering_Btn[iSlotIndex].SetActive(true);
			}
			
			// 수분이 없다면 나쁨 아이콘을 출력.
			bool bIsNotWaterError = false;
			// Only exactly 0 water counts as dry; Update_Cultivation clamps negative water to 0f,
			// so a dried-out pot lands on this case. At rank 3 and above the help sprites keep
			// their previous state in this branch.
			if (0f == ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iSlotIndex])
			{
				m_vSlot_Water_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().value = 0.0f;
				m_vSlot_WaterValue_Bad_Sprite[iSlotIndex].SetActive(true);
				m_vSlot_WaterValue_Good_Sprite[iSlotIndex].SetActive(false);
				
				if (2 >= ME.m_S_Rank)
				{
					m_vSlot_Watering_Help1[iSlotIndex].SetActive(true);
					m_vSlot_Watering_Help2[iSlotIndex].SetActive(true);
				}
			}
			else
			{
				m_vSlot_WaterValue_Bad_Sprite[iSlotIndex].SetActive(false);
				m_vSlot_WaterValue_Good_Sprite[iSlotIndex].SetActive(true);
				
				m_vSlot_Watering_Help1[iSlotIndex].SetActive(false);
				m_vSlot_Watering_Help2[iSlotIndex].SetActive(false);
			}
			
			// 생명력 바.
			if (bIsCulture)
			{
				// Example: life 40 of MAX 100 gives 0.4, so the mark turns yellow. Above 0.5 it is
				// green. At 0.0001 or below it is red and the bar value is set to 0.
				float fPercent = (float)ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iSlotIndex] / (float)((float)ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[iSlotIndex]);
				m_vSlot_Vital_Vital_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().barSize = fPercent;
				m_vSlot_Vital_Vital_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().value = 1.0f;
				// 1:녹색, 2:노는색, 3:빨간색
				if (0.5f < fPercent)		
				{
					m_vSlot_Vital_VitalValue_Sigh[iSlotIndex].GetComponent<UISprite>().color = Color.green;
				}
				else if (0.0001f < fPercent)		
				{
					m_vSlot_Vital_VitalValue_Sigh[iSlotIndex].GetComponent<UISprite>().color = Color.yellow;
				}
				else								
				{
					m_vSlot_Vital_VitalValue_Sigh[iSlotIndex].GetComponent<UISprite>().color = Color.red;
					m_vSlot_Vital_Vital_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().value = 0.0f;
				}
			}
			
			// 영양 바.
			int iUsingNutritionID = ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iSlotIndex];
			if (0 <= iUsingNutritionID)
			{
				int iUseSec = ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iSlotIndex];
				int iMaxSec = GameConstData.dul.m_Const_lstProps_Nutrition[iUsingNutritionID].ST_Volume;
				
				// In this bar the supplement shows the share remaining, 1 - used/max: 30 of 120
				// seconds gives 0.75. RefreshUI_Slot fills the same bar with the share used, and
				// the two calls overwrite each other.
				if (iUseSec >= iMaxSec)
				{
					m_vSlot_Vital_Nutrition_Sprite[iSlotIndex].SetActive(false);
				}
				else
				{
					float fPercent = (float)iUseSec / (float)iMaxSec;
					if (1f < fPercent)
						fPercent = 1f;
					
					m_vSlot_Vital_Nutrition_Sprite[iSlotIndex].SetActive(true);
					m_vSlot_Vital_Nutrition_PercentageBar[iSlotIndex].GetComponent<UIScrollBar>().barSize = 1f - fPercent;
				}
			}
			
			// 생명력 세이브 퍼그
			float fVitalSavePerig = 0f;
			int iPotID = ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex];
			if (0 <= iPotID)
			{
				fVitalSavePerig = fVitalSavePerig + GameConstData.dul.m_Const_lstProps_Pot[iPotID].NP_Max;
			}
			
			int iSoilID = ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlotIndex];
			if (0 <= iSoilID)
			{
				fVitalSavePerig = fVitalSavePerig + GameConstData.dul.m_Const_lstProps_Fertilizer[iSoilID].NP_Max;
			}
			
			int iLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
			if (0 <= iLightID)
			{
				int iJewelID = ME.m_vS_WD_ALLOC___Cultivation_JewelID[iSlotIndex];
				if (0 <= iJewelID)
				{
					fVitalSavePerig = fVitalSavePerig + GameConstData.dul.m_Const_lstProps_Jewel[iJewelID].NP_Max;
				}
			}
			if (0 == fVitalSavePerig)
			{
				m_vSlot_Vital_VitalSave_Sprite[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Vital_VitalSave_Sprite[iSlotIndex].SetActive(true);
				m_vSlot_Vital_VitalSave_Value_Label[iSlotIndex].GetComponent<UILabel>().text = string.Format("+{0:F0}%", fVitalSavePerig);
			}

			// 남은 시간!
			int iRemainTimeSec = ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iSlotIndex];
			// Zero seconds left hides the timer. Otherwise it shows minutes and two-digit seconds,
			// e.g. 125 becomes "2:05".
			if (0 == iRemainTimeSec)
			{
				m_vSlot_TimeLeft[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_TimeLeft[iSlotIndex].SetActive(true);
				int iMin = iRemainTimeSec / (60);
				int iSec = iRemainTimeSec - iMin * (60);
				
				m_vSlot_TimeLeft_Label[iSlotIndex].GetComponent<UILabel>().text = string.Format("{0}:{1:D2}", iMin, iSec);
			}
			
			int iSeedID = ME.m_vS_WD_ALLOC___Cultivation_SeedID[iSlotIndex];
			if (0 > iSeedID)
			{
				m_vSlot_Plant_Weed_Btn[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Plant_Weed_Btn[iSlotIndex].SetActive(true);
				
				// 식물 상태.
				GameConstData_Seed tmpCDSeed = GameConstData.dul.m_Const_lstSeeds[iSeedID];
				
				// All three plant layers are hidden before the stage is chosen, so a layer from an
				// earlier stage cannot stay visible. With no growth yet (iCulSec 0) no layer is
				// drawn, and the seed picture from RefreshUI_Slot stays.
				m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(false);
				m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex].SetActive(false);
				m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex].SetActive(false);
				
				int iCulSec = ME.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[iSlotIndex];
				// Full growth time is the seed's grow time shortened by the slot's reduction. For
				// example, 600 - 120 = 480, so 96 s of growth gives 0.2 and moves past the bud
				// stage.
				int culMaxSec = tmpCDSeed.needSeed - ME.m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[iSlotIndex];
				float fPresent = (float)iCulSec / (float)culMaxSec;
				
				
				// Growth stages by fraction of full time: below 0.2 bud, below 0.6 middle with one
				// side layer, below 0.9 full main only, and from 0.9 full main plus side layer
				// plus optional accessory. Each stage uses its own temperature colour from the
				// seed row.
				if (0 < iCulSec)
				{
					if (0.2f > fPresent)
					{
						GameCommonStruct.SetSprite_Plant_Bud(tmpCDSeed.m_Fractal_Bud_Index, ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_1);
						
						m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(true);
						m_vSlot_Plant_Seed_Sprite[iSlotIndex].SetActive(false);
					}
					else if (0.6f > fPresent)
					{
						GameCommonStruct.SetSprite_Plant_Main_Mid(tmpCDSeed.m_Fractal_Main_Mid_Index, ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_2);
						GameCommonStruct.SetSprite_Plant_Sub_Mid(tmpCDSeed.m_cSpritePlantSubIDMid, ref m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_2);
						
						m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(true);
						m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex].SetActive(true);
					}
					else if (0.9f > fPresent)
					{
						GameCommonStruct.SetSprite_Plant_Main_Com(tmpCDSeed.m_Fractal_Main_Com_Index, ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_3);
						
						m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(true);
					}
					else
					{
						GameCommonStruct.SetSprite_Plant_Main_Com(tmpCDSeed.m_Fractal_Main_Com_Index, ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_3);
						GameCommonStruct.SetSprite_Plant_Sub_Com(tmpCDSeed.m_Fractal_Sub_Com_Index, ref m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex], ref tmpCDSeed.TextTemperatureColor_3);
						
						m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(true);
						m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex].SetActive(true);

						// 악세사리가 있다.
						if (0 <= tmpCDSeed.m_Fractal_Acc_Com_Index)
						{
							GameCommonStruct.SetSprite_Plant_Acc_Com(tmpCDSeed.m_Fractal_Acc_Com_Index, ref m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex], ref white_255);
							
							m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex].SetActive(true);
						}
						else
						{
							m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex].SetActive(false);
						}
						
						
						
						// 애니메이션 효과
						if (ME.IsCompletion_Cultivation(iSlotIndex))
						{
							if (false == m_vSlot_Operation_Cut[iSlotIndex].activeSelf)
							{
								m_vSlot_Operation_Cut[iSlotIndex].SetActive(true);
								m_vSlot_Operation_Cut[iSlotIndex].GetComponent<TweenAlpha>().ResetToBeginning();
								m_vSlot_Operation_Cut[iSlotIndex].GetComponent<TweenAlpha>().enabled = false;
								m_vSlot_Operation_Cut[iSlotIndex].GetComponent<TweenScale>().ResetToBeginning();
								m_vSlot_Operation_Cut[iSlotIndex].GetComponent<TweenScale>().enabled = false;
							}
							
							// 수확 완료와 동시에 영양제는 저절로 사라지도록 수정. (ID, 시간을 리셋해버림).
							// 영양제가 사용 중이었을 때만 해당.
							if (0 <= ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iSlotIndex])
							{
								ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iSlotIndex] = -1;
								ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iSlotIndex] = 0;
								
								m_vSlot_Vital_Nutrition[iSlotIndex].SetActive(false);
							}
						}
					}
				}
				
				// 식물 애니메이션.
				if (0 < iCulSec && 0 >= ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iSlotIndex])
				{
					if (0.2f > fPresent)
					{
						GameCommonStruct.SetSprite_Plant_Dead_Bud(ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex]);
					}
					else if (0.6f > fPresent)
					{
						GameCommonStruct.SetSprite_Plant_Dead_Mid(ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex]);
					}
					else
					{
						GameCommonStruct.SetSprite_Plant_Dead_Com(ref m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex]);
					}
					
					
					m_vSlot_Plant_Weed_Sprite_Main[iSlotIndex].SetActive(true);
					
					if (m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex].active)
						m_vSlot_Plant_Weed_Sprite_Sub1[iSlotIndex].SetActive(false);
					if (m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex].active)
						m_vSlot_Plant_Weed_Sprite_Sub2[iSlotIndex].SetActive(false);
					
					m_vSlot_Light_LightBrush_Sprite[iSlotIndex].SetActive(false);
					
					m_vSlot_Operation_Trash[iSlotIndex].SetActive(true);
				}
				else
				{
					m_vSlot_Operation_Trash[iSlotIndex].SetActive(false);
				}
			}
			
			
			
			// 한번도 식물을 키운 적이 없다면 첫번째 슬로에 도움말을 다른다.
			if (0 == iSlotIndex)
			{
				if (0 >= ME.m_S_WD_WEED_Harvest_Cnt_Acc 
				    && false == bIsCulture 
				    && false == m_vSlot_Watering_Btn[0].active)
				{
					m_Slot_First_Help_Sprite.SetActive(true);
				}
				else
				{
					m_Slot_First_Help_Sprite.SetActive(false);
				}
			}
		}
		
		/// <summary>
		/// Sets buttons, locks, warnings and help for one slot's item panel. With no growth and no
		/// harvest the slot is in setup mode: items can be changed but not deleted. Otherwise item
		/// buttons are locked and only delete is allowed. The gem, supplement and status refreshes
		/// follow, and a broken ventilator then locks every item button. This override must run
		/// last.
		/// </summary>
		public void RefreshUI_Slot_Control_Panel(int iSlotIndex)
		{
			if (5 <= iSlotIndex)
			{
				return;
			}
			
			
			// 도움말 초기화.
			m_vSlot_Control_Seed_Help[iSlotIndex].SetActive(false);
			m_vSlot_Control_Pot_Help[iSlotIndex].SetActive(false);
			m_vSlot_Control_Soil_Help[iSlotIndex].SetActive(false);
			m_vSlot_Control_Light_Help[iSlotIndex].SetActive(false);
			
			// 채집 화면이면... 하지만 수확 완료되지 않았다면.
			bool bIsCulture = ME.IsCultivation_Slot(iSlotIndex);
			bool bIsCompletion = ME.IsCompletion_Cultivation(iSlotIndex);
			if (false == bIsCulture && false == bIsCompletion)
			{
				// 폐기 버튼을 막음.
				m_vSlot_Control_Delete_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Delete_Lock[iSlotIndex].SetActive(true);
				
				
				// 경고 플래그.
				bool bIsNoSeed_Error = false;
				bool bIsNoSoil_Error = false;
				bool bIsNoPot_Error = false;
				bool bIsNoLight_Error = false;
				
				// 씨앗이 없으면... 재배 버튼을 막음.
				if (0 > ME.m_vS_WD_ALLOC___Cultivation_SeedID[iSlotIndex])
				{
					bIsNoSeed_Error = true;
					m_vSlot_Control_Warning_Seed[iSlotIndex].SetActive(true);
				}
				else
				{
					m_vSlot_Control_Warning_Seed[iSlotIndex].SetActive(false);
				}
				
				// 토양이 없다면...
				if (0 > ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlotIndex])
				{
					bIsNoSoil_Error = true;
					m_vSlot_Control_Warning_Soil[iSlotIndex].SetActive(true);
				}
				else
				{
					m_vSlot_Control_Warning_Soil[iSlotIndex].SetActive(false);
				}
				
				// 화분이 없거나 수명이 초과 되었다면...
				if (0 > ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex])
				{
					bIsNoPot_Error = true;
					m_vSlot_Control_Warning_Pot[iSlotIndex].SetActive(true);
				}
				else
				{
					int iTmpID = ME.m_vS_WD_ALLOC___Cultivation_PotID[iSlotIndex];
					if (ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Pot[iTmpID].ST_Volume)
					{
						bIsNoPot_Error = true;
						m_vSlot_Control_Warning_Pot[iSlotIndex].SetActive(true);
					}
					else
					{
						m_vSlot_Control_Warning_Pot[iSlotIndex].SetActive(false);
					}
				}
				
				// 조명이 없거나 수명이 초과 되었다면...
				if (0 > ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex])
				{
					bIsNoLight_Error = true;
					m_vSlot_Control_Warning_Light[iSlotIndex].SetActive(true);
				}
				else
				{
					int iTmpID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
					if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Light[iTmpID].ST_Volume)
					{
						bIsNoLight_Error = true;
						m_vSlot_Control_Warning_Light[iSlotIndex].SetActive(true);
					}
					else
					{
						m_vSlot_Control_Warning_Light[iSlotIndex].SetActive(false);
					}
				}
				
				
				// 버튼 조절.
				if (bIsNoPot_Error)
				{
					m_vSlot_Control_Soil_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
					m_vSlot_Control_Soil_Lock[iSlotIndex].SetActive(true);
					m_vSlot_Control_Seed_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
					m_vSlot_Control_Seed_Lock[iSlotIndex].SetActive(true);
				}
				else
				{
					m_vSlot_Control_Soil_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
					m_vSlot_Control_Soil_Lock[iSlotIndex].SetActive(false);
				}
				
				if (bIsNoSoil_Error || bIsNoPot_Error)
				{
					m_vSlot_Control_Seed_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
					m_vSlot_Control_Seed_Lock[iSlotIndex].SetActive(true);
				}
				else
				{
					m_vSlot_Control_Seed_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
					m_vSlot_Control_Seed_Lock[iSlotIndex].SetActive(false);
				}
				
				m_vSlot_Control_Pot_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
				m_vSlot_Control_Light_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
				
				m_vSlot_Control_Pot_Lock[iSlotIndex].SetActive(false);
				m_vSlot_Control_Light_Lock[iSlotIndex].SetActive(false);
				
				
				
				// 도움말.
				if (3 > ME.m_S_Rank)
				{
					if (bIsNoSeed_Error)
					{
						if (false == m_vSlot_Control_Seed_Lock[iSlotIndex].activeSelf)
						{
							m_vSlot_Control_Seed_Help[iSlotIndex].SetActive(true);
						}
					}
					
					if (bIsNoPot_Error)
					{
						if (false == m_vSlot_Control_Pot_Lock[iSlotIndex].activeSelf)
						{
							m_vSlot_Control_Pot_Help[iSlotIndex].SetActive(true);
						}
					}
					
					if (bIsNoSoil_Error)
					{
						if (false == m_vSlot_Control_Soil_Lock[iSlotIndex].activeSelf)
						{
							m_vSlot_Control_Soil_Help[iSlotIndex].SetActive(true);
						}
					}
					
					if (bIsNoLight_Error)
					{
						if (false == m_vSlot_Control_Light_Lock[iSlotIndex].activeSelf)
						{
							m_vSlot_Control_Light_Help[iSlotIndex].SetActive(true);
						}
					}
				}
			}
			else
			{
				m_vSlot_Control_Seed_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Pot_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Soil_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Light_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				
				m_vSlot_Control_Seed_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Pot_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Soil_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Light_Lock[iSlotIndex].SetActive(true);
				
				m_vSlot_Control_Delete_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
				m_vSlot_Control_Delete_Lock[iSlotIndex].SetActive(false);
			}
			
			
			// 생명력이 없어 폐기를 권하는 도움말.
			m_vSlot_Control_Delete_Help[iSlotIndex].SetActive(false);
			
			// Delete help only appears when delete is usable and a growing plant has run out of
			// life energy.
			if (false == m_vSlot_Control_Delete_Lock[iSlotIndex].activeSelf)
			{
				if (true == bIsCulture && 0 >= ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iSlotIndex])
				{
					m_vSlot_Control_Delete_Help[iSlotIndex].SetActive(true);
				}
			}
			
			RefreshUI_Slot_Control_Panel_Light_Gem(iSlotIndex);
			RefreshUI_Slot_Control_Panel_Nutrition(iSlotIndex);
			RefreshUI_Slot_StatusRecord(iSlotIndex);
			
			// The delete button is not included here, so a dead plant can still be thrown away
			// while the ventilator is broken.
			if (IsBroken_Fan())
			{
				m_vSlot_Control_Seed_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Pot_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Soil_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Light_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Nutrition_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Gem_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				
				m_vSlot_Control_Seed_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Pot_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Soil_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Light_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Nutrition_Lock[iSlotIndex].SetActive(true);
				m_vSlot_Control_Gem_Lock[iSlotIndex].SetActive(true);
				
				m_vSlot_Control_Seed_Help[iSlotIndex].SetActive(false);
				m_vSlot_Control_Pot_Help[iSlotIndex].SetActive(false);
				m_vSlot_Control_Soil_Help[iSlotIndex].SetActive(false);
				m_vSlot_Control_Light_Help[iSlotIndex].SetActive(false);
				m_vSlot_Control_Delete_Help[iSlotIndex].SetActive(false);
			}
		}
		
		/// <summary>
		/// The gem button needs box type 2 or higher, no growth in progress, and a light that is
		/// present and not worn out. Anything else locks it.
		/// </summary>
		public void RefreshUI_Slot_Control_Panel_Light_Gem(int iSlotIndex)
		{
			bool isEnable = true;
			
			// 금고에 없으면.
			if (2 > ME.m_S_WD_ALLOC___StrongBox_ID)
			{
				isEnable = false;
			}
			
			bool bIsCulture = ME.IsCultivation_Slot(iSlotIndex);
			int iLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
			
			// 조건을 검사해서.. 최종적으로 버튼을 막는다.
			if (isEnable)
			{
				if (bIsCulture || 0 > iLightID)
				{
					isEnable = false;
				}
				else if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iSlotIndex] >= GameConstData.dul.m_Const_lstProps_Light[iLightID].ST_Volume)
				{
					isEnable = false;
				}
			}
			
			// 버튼 활성화 유/무
			if (isEnable)
			{
				m_vSlot_Control_Gem_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
				m_vSlot_Control_Gem_Lock[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Control_Gem_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Gem_Lock[iSlotIndex].SetActive(true);
			}
		}
		
		/// <summary>
		/// The supplement button needs box type 1 or higher, a plant that is growing, and no
		/// supplement already in use.
		/// </summary>
		public void RefreshUI_Slot_Control_Panel_Nutrition(int iSlotIndex)
		{
			bool isEnable = true;
			
			// 금고에 없으면.
			if (1 > ME.m_S_WD_ALLOC___StrongBox_ID)
			{
				isEnable = false;
			}
			
			bool bIsCulture = ME.IsCultivation_Slot(iSlotIndex);
			int iLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iSlotIndex];
			
			// 조건을 검사해서.. 최종적으로 버튼을 막는다.
			if (isEnable)
			{
				// 이미 영양제가 투여 중이면...
				if (false == bIsCulture || 0 <= ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iSlotIndex])
				{
					isEnable = false;
				}
			}
			
			// 버튼 활성화 유/무
			if (isEnable)
			{
				m_vSlot_Control_Nutrition_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = true;
				m_vSlot_Control_Nutrition_Lock[iSlotIndex].SetActive(false);
			}
			else
			{
				m_vSlot_Control_Nutrition_Btn[iSlotIndex].GetComponent<BoxCollider>().enabled = false;
				m_vSlot_Control_Nutrition_Lock[iSlotIndex].SetActive(true);
			}
		}
		
		// 슬롯 컨트롤 판넬 열기
		public void Open_Slot_Control_Panel(int iSlotIndex)
		{
			if (5 <= iSlotIndex)
			{
				return;
			}
			
			// The panel is redrawn before it is shown, so it never opens with stale locks. The
			// cover fade is rewound so it replays on each open.
			RefreshUI_Slot_Control_Panel(iSlotIndex);
			
			m_vSlot_Control_Panel[iSlotIndex].SetActive(true);
			m_vSlot_Control_Cover_Sprite[iSlotIndex].GetComponent<TweenAlpha>().ResetToBeginning();
			m_vSlot_Control_Cover_Sprite[iSlotIndex].GetComponent<TweenAlpha>().enabled = true;
		}
		
		// 슬롯 컨트럴 판넬 닫기
		public void Close_Slot_Control_Panel(int iSlotIndex)
		{
			if (5 <= iSlotIndex)
			{
				return;
			}
			
			m_vSlot_Control_Panel[iSlotIndex].SetActive(false);
		}
		
		/// <summary>
		/// True once the placed ventilator's run time reaches its ST_Volume; false when none is
		/// placed.
		/// </summary>
		public bool IsBroken_Fan()
		{
			if (0 > ME.m_S_WD_ALLOC___Air_Circulator_ID)
			{
				return false;
			}
			
			int ConfigLifeSec = GameConstData.dul.m_Const_lstProps_Ventilator[ME.m_S_WD_ALLOC___Air_Circulator_ID].ST_Volume;
			if (ME.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec >= ConfigLifeSec)
			{
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Does nothing while the room background is inactive. Otherwise it syncs the broken
		/// overlay, alarm and rotation with the run time, and requests the warning alarm BGM on
		/// every call where the limit has been reached.
		/// </summary>
		public void Update_Check_Fan_Lifetime()
		{
			if (false == m_BG_Cultivation.active)
			{
				return;
			}
			
			if (0 > ME.m_S_WD_ALLOC___Air_Circulator_ID)
			{
				return;
			}
			
			int ConfigLifeSec = GameConstData.dul.m_Const_lstProps_Ventilator[ME.m_S_WD_ALLOC___Air_Circulator_ID].ST_Volume;
			if (ME.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec >= ConfigLifeSec)
			{
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.Warning_Alarm,false);
				
				// 파괴된 상태.
				m_Ventilator_Broken_Sprite.SetActive(true);
				m_Ventilator_Warning_Alarm.SetActive(true);
				m_Ventilator_Rotation_Sprite.SetActive(false);
			}
			else
			{
				m_Ventilator_Broken_Sprite.SetActive(false);
				m_Ventilator_Warning_Alarm.SetActive(false);
				m_Ventilator_Rotation_Sprite.SetActive(true);
			}
		}
		
		/// <summary>
		/// Only restores the fan visuals and, if asked, stops the BGM. Save data such as run time
		/// or the broken flag is left alone.
		/// </summary>
		public void Update_Repair_Fan(bool isPlaySoundStop = false)
		{
			// 파괴된 상태.
			m_Ventilator_Broken_Sprite.SetActive(false);
			m_Ventilator_Warning_Alarm.SetActive(false);
			m_Ventilator_Rotation_Sprite.SetActive(true);
			
			if (isPlaySoundStop)
			{
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Stop_BGM();
			}
		}
		
		public void Refresh_For_CashStore()
		{
		}
		
		
		/// <summary>
		/// Full redraw used when the window is enabled. Refresh_Room_Cultivation does the same
		/// steps apart from the container reposition.
		/// </summary>
		private void Refresh_UI()
		{
			Check_New();
			Load_UI();
			Update_Check_Fan_Lifetime();
			Container_Reposition();
		}
		
		public void Refresh_Room_Cultivation()
		{
			Check_New();
			Load_UI();
			Update_Check_Fan_Lifetime();
		}
		
		/// <summary>
		/// One tick of cultivation. Every slot that is growing, has seed, pot, soil and light, and
		/// has life energy above 0 uses water, gains growth, gains and loses life, and wears its
		/// light, pot and supplement by one each. The ventilator's run time then advances whether
		/// or not any slot ran, and the step that breaks it may kill living plants. Status is
		/// redrawn only when isUpdateUI is true.
		/// </summary>
		public void Update_Cultivation(bool isUpdateUI)
		{
			for (int iIndex = 0; iIndex < 5; ++iIndex)
			{
				if (false == ME.IsCultivation_Slot(iIndex))
				{
					continue;
				}
				
				mLocalTempLightID = ME.m_vS_WD_ALLOC___Cultivation_LightID[iIndex];
				mLocalTempJewelID = ME.m_vS_WD_ALLOC___Cultivation_JewelID[iIndex];
				mLocalTempPotID = ME.m_vS_WD_ALLOC___Cultivation_PotID[iIndex];
				mLocalTempFertilizerID = ME.m_vS_WD_ALLOC___Cultivation_FertilizerID[iIndex];
				mLocalTempStimulantID = ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iIndex];
				mLocalTempSeedID = ME.m_vS_WD_ALLOC___Cultivation_SeedID[iIndex];
				
				// 런타임 에러를 막기 위해서 과간정 종류중에 하나라도 NULL일 경우 배제.
				if (0 > mLocalTempSeedID || 0 > mLocalTempPotID || 0 > mLocalTempFertilizerID || 0 > mLocalTempLightID)
				{
					continue;
				}
				
				m_CDPropsLight = null;
				m_CDPropsJewel = null;
				m_CDPropsPot = null;
				m_CDPropsFertilizer = null;
				m_CDPropsNutrition = null;
				m_CDSeed = null;
					
				if (0 <= mLocalTempLightID)
					m_CDPropsLight = GameConstData.dul.m_Const_lstProps_Light[mLocalTempLightID];
				if (0 <= mLocalTempJewelID)
					m_CDPropsJewel = GameConstData.dul.m_Const_lstProps_Jewel[mLocalTempJewelID];
				if (0 <= mLocalTempPotID)
					m_CDPropsPot = GameConstData.dul.m_Const_lstProps_Pot[mLocalTempPotID];
				if (0 <= mLocalTempFertilizerID)
					m_CDPropsFertilizer = GameConstData.dul.m_Const_lstProps_Fertilizer[mLocalTempFertilizerID];
				if (0 <= mLocalTempStimulantID)
					m_CDPropsNutrition = GameConstData.dul.m_Const_lstProps_Nutrition[mLocalTempStimulantID];
				if (0 <= mLocalTempSeedID)
					m_CDSeed = GameConstData.dul.m_Const_lstSeeds[mLocalTempSeedID];
					
				
				// 기본생명력이 있을 경우 진행.
				bool isProcessing = false;
				// Slots with no life energy left are frozen: no water use, no growth and no wear.
				if (0 < ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex])
				{
					isProcessing = true;
				}
				
				if (isProcessing)
				{
					// 수분 소모량.
					int useValue = 0;
					// Example: a seed WeedGrade of 2 plus a pot NP_CO2 of 1 removes 3 water per
					// tick.
					if (null != m_CDSeed)
					{
						useValue = useValue + m_CDSeed.WeedGrade;
					}
					
					if (null != m_CDPropsPot)
					{
						useValue = useValue + m_CDPropsPot.NP_CO2;
					}
					
					// 수분을 소모 한다.
					bool bIsWaterOK = true;
					// Water that would go negative is clamped to 0. That tick then gives no growth
					// and multiplies the life loss by ten.
					ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iIndex] -= useValue;
					// 마이너스 역시 제한.
					if (0 > ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iIndex])
					{
						bIsWaterOK = false;
						
						// 세부 보정.
						ME.m_vS_WD_ALLOC___Cultivation_Pot_Water[iIndex] = 0f;
					}
					
					// 수분이 있는 상태이면 점점 수확 시간이 줄어든다.
					if (bIsWaterOK)
					{
						// When one second remains before the decrement, growth ends on this tick,
						// so the slot panel is closed first. The remaining time never goes below
						// 0.
						ME.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[iIndex]++;
						// 재배가 끝나는 순간 판넬을 닫음.
						if (bIsWaterOK && 1 == ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iIndex])
						{
							Close_Slot_Control_Panel(iIndex);
						}
						ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iIndex]--;
						if (0 > ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iIndex])
						{
							ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iIndex] = 0;
						}
					}
					
					// 영양제 적용.
					int effectValue = 0;
					if (null != m_CDPropsNutrition)
					{
						effectValue = effectValue + m_CDPropsNutrition.NP_Max;
					}
					// 생명력에 반영.
					ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex] += effectValue;
					
					
					// 생명력 소모량 계산.
					int rawDecrementValue = 0;
					if (null != m_CDSeed)
					{
						rawDecrementValue = rawDecrementValue + m_CDSeed.noNeedSeedToPick;
					}
					
					// 수분이 마이너스 상태라면 10배로 생명력을 감소.
					if (false == bIsWaterOK)
					{
						rawDecrementValue *= 10;
					}
					
					// 각종 환경 요소를 고려해 생명력 소모를 축소.
					int temperment = 0;
					// Pot, jewel and soil NP_Max add up to a percentage that cuts the loss, capped
					// at 95. Example: raw 20 with 30 + 25 = 55 removes (int)11, leaving 9. With
					// raw 10 at the 95 cap, 9.5 truncates to 9, leaving 1. A result below 1 is
					// raised to 1, so a living plant always loses something.
					if (null != m_CDPropsPot)
					{
						temperment = temperment + m_CDPropsPot.NP_Max;
					}
					
					if (null != m_CDPropsJewel)
					{
						temperment = temperment + m_CDPropsJewel.NP_Max;
					}
					
					if (null != m_CDPropsFertilizer)
					{
						temperment = temperment + m_CDPropsFertilizer.NP_Max;
					}
					
					
					// 최대 95%까지만 감소.
					if (95 < temperment)
					{
						temperment = 95;
					}
					
					float fintemperment = temperment / 100f;
					int decementResult = (int)(rawDecrementValue * fintemperment);
					
					// 절충된 것을 빼고.
					rawDecrementValue -= decementResult;
					if (1 > rawDecrementValue)
					{
						// 결과값이 0으로 나오면 강제로 1로 처리.
						rawDecrementValue = 1;
					}
					
					// 한번도 수확하지 않았다면 생명력을 소모하지 않음.
					if (0 == ME.m_S_WD_WEED_Harvest_Cnt_Acc)
					{
						rawDecrementValue = 0;
					}
					
					// 생명력에 실제로 반영.
					ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex] -= rawDecrementValue;
					// The comparison runs after the decrement. The death sound plays and the panel
					// closes when the value is still above 0 but another loss of the same size
					// would reach 0 or below.
					if (0 < ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex]
					    && 0 >= ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex] - rawDecrementValue)
					{
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Dead_Plant);
						
						
						m_vSlot_Watering_Btn[iIndex].SetActive(false);
						Close_Slot_Control_Panel(iIndex);
					}
					
					// 다시 한번 최소값으로 보정.
					if (0 > ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex])
					{
						ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex] = 0;
					}
					
					if (ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[iIndex] < ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex])
					{
						ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iIndex] = ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[iIndex];
					}
					
					// 식물은 재배중이면서도 사용가능 한 시간만큼만 시간을 소비한다.
					if (0 < ME.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[iIndex])
					{
						if (null != m_CDPropsLight)
						{
							ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iIndex]++;
							if (ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iIndex] > m_CDPropsLight.ST_Volume)
							{
								ME.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[iIndex] = m_CDPropsLight.ST_Volume;
							}
						}
						
						if (null != m_CDPropsPot)
						{
							ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iIndex]++;
							if (ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iIndex] > m_CDPropsPot.ST_Volume)
							{
								ME.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[iIndex] = m_CDPropsPot.ST_Volume;
							}
						}
					}
					
					// 영양제는 식물 생장과 무관하게 적용.
					if (null != m_CDPropsNutrition)
					{
						ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iIndex]++;
						if (ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iIndex] > m_CDPropsNutrition.ST_Volume)
						{
							ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[iIndex] = -1;
							ME.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[iIndex] = 0;
						}
					}
				}
			}
			
			
			// 환풍기의 최종적인 사용 시간 체크     (시간을 누적시키는 것을 최우선적으로 해야함. <- UI 없을 때 업데이트 하지 않도록 수정을 했기 때문에)
			mLocalTempVentilatorID = ME.m_S_WD_ALLOC___Air_Circulator_ID;
			m_CDPropsVentilator = null;
			if (0 <= mLocalTempVentilatorID)
			{
				m_CDPropsVentilator = GameConstData.dul.m_Const_lstProps_Ventilator[mLocalTempVentilatorID];
				ME.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec++;
				ME.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[mLocalTempVentilatorID]++;
				
				// 환풍기가 파괴될 경우.
				if (ME.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec >= m_CDPropsVentilator.ST_Volume 
				    && false == ME.m_Broken_Air_Circulator_Status)
				{
					ME.m_Broken_Air_Circulator_Status = true;
					
					// 판넬을 닫음.
					Update_Check_Fan_Lifetime();
					
					for(int iI = 0;iI < 5; ++iI)
					{
						Close_Slot_Control_Panel(iI);
						
						// 채집 유무.
						if (false == ME.IsCultivation_Slot(iI))
						{
							continue;
						}
						
						// 생명력만 갖은 상태라면, 방치해서 죽은 것으로 처리.
						if (0 < ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iI])
						{
							ME.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[iI] = 0;
							
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Dead_Plant);
							
							
							m_vSlot_Watering_Btn[iI].SetActive(false);
							Close_Slot_Control_Panel(iI);
						}
					}
				}
			}
			
			// The UI pass redraws only the changing slot status and the notice panel;
			// RefreshUI_Slot is not called here.
			if (isUpdateUI)
			{
				for(int iI = 0;iI < 5; ++iI)
				{
					RefreshUI_Slot_StatusRecord(iI);
				}
				
				RefreshUI_Notice_Panel();
			}
		}
		
		public void Select_Props_Cultivation(eGameRoomPropsType ePropsType, int iSlotIndex, int iPropsID)
		{
		}
		/// <summary>
		/// Any press on the room hides the scroll hint icon.
		/// </summary>
		public void OnPress_Room_Cultivation(GameObject inSender)
		{
			m_Notice_Scroll_Icon.SetActive(false);
		}
		
		public void Check_Lock()
		{
		}

		public bool Check_New()
		{
			if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return false;
			}
			
			return false;
		}
		
		/// <summary>
		/// Caches the save-data and sibling components, resets every slot's harvest and trash
		/// controls to hidden, and closes all panels and the fan alarm. It then writes unlock
		/// levels 2, 3, 5 and 7 into the empty-slot labels of slots 1 to 4. These must match the
		/// rank thresholds in RefreshUI_Slot.
		/// </summary>
		public void OnGameInit()
		{
			
			if (null == ME)
			{
				ME = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			
			
			if (null == MGRROOM)
			{
				MGRROOM = GetComponent<Window_Room>();
			}
			
			if (null == CLICKROOM)
			{
				CLICKROOM = GetComponent<Window_Room_Cultivation_OnClick>();
			}
			
			if (null == MGRROOMLOBBY)
			{
				MGRROOMLOBBY = GetComponent<Window_Room_Lobby>();
			}
			
			if (null == CLICKROOMLOBBY)
			{
				CLICKROOMLOBBY = GetComponent<Window_Room_Lobby_OnClick>();
			}
			
			for (int iI = 0; iI < 5; ++iI)
			{
				m_vSlot[iI].SetActive(true);
				
				
				m_vSlot_Operation_Panel[iI].SetActive(true);
				m_vSlot_Operation_Cut[iI].SetActive(false);
				m_vSlot_Operation_Cut_Heart_Consume_Label[iI].SetActive(false);
				m_vSlot_Operation_Cut_Weed[iI].SetActive(false);
				m_vSlot_Operation_Trash[iI].SetActive(false);
				
				
				Close_Slot_Control_Panel(iI);
			}
			
			
			m_Safe_Control_Panel.SetActive(false);
			
			
			
			m_Ventilator_Warning_Alarm.SetActive(false);
			
			// 잠금해제 레벨을 라벨에 출력.
			m_vSlot_Slot_Empty_Unlock_Level_Label[1].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 2);
			m_vSlot_Slot_Empty_Unlock_Level_Label[2].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 3);
			m_vSlot_Slot_Empty_Unlock_Level_Label[3].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 5);
			m_vSlot_Slot_Empty_Unlock_Level_Label[4].GetComponent<UILabel>().text = string.Format("[ff0000]UNLOCK\nLEVEL {0}[-]", 7);
		}
		
		public void OnGameLoaded()
		{
			Check_Lock();
		}
		
		/// <summary>
		/// For each slot, RefreshUI_Slot must run before RefreshUI_Slot_StatusRecord. The latter
		/// overrides the seed sprite, light cone and cut button that the former sets.
		/// </summary>
		private void Load_UI()
		{
			for (int iI = 0; iI < 5; ++iI)
			{
				RefreshUI_Slot(iI);			// 농작물
				
				RefreshUI_Slot_StatusRecord(iI);			// 농작물
			}
			
			RefreshUI_Safe();				// 금고
			
			RefreshUI_Fan();				// 환풍기.
			
			RefreshUI_Notice_Panel();			// 침대 가기.
			
		}

		// ESC
		public bool IsShow_Safe_Control_Panel()
		{
			if (m_Safe_Control_Panel.active)
			{
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Closing through Close_Safe_Control_Panel also redraws all five slots.
		/// </summary>
		public void Hide_Safe_Control_Panel_For_ESC()
		{
			Close_Safe_Control_Panel();
		}
		
		/// <summary>
		/// True when any slot panel is open; the caller can then close them all with
		/// Hide_CultivationSlot_Control_Panel_For_ESC.
		/// </summary>
		public bool IsShow_CultivationSlot_Control_Panel()
		{
			for (int iI = 0; iI < 5; ++iI)
			{
				if (m_vSlot_Control_Panel[iI].active)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public void Hide_CultivationSlot_Control_Panel_For_ESC()
		{
			for (int iI = 0; iI < 5; ++iI)
			{
				if (m_vSlot_Control_Panel[iI].active)
				{
					Close_Slot_Control_Panel(iI);
				}
			}
		}
		
		
		
		void Awake()
		{
		}		
		
	    void Start()
	    {
			
	    }
	    
	    void Update()
	    {
	    }
   }
}
