/*
 * Runs a guided tutorial whose progress is one integer step in the save data, compared against the
 * eTutorialSeq values up to END. SetStatus_Tutorial hides every highlight and skips steps that the
 * saved game already satisfies. It then shows the highlight for the current step and locks the
 * world map to the tutorial region. Game code reports player actions through OnTutorial_Trigger,
 * which advances one step only when the event matches the current step; for most local steps the
 * focused region must match too. OnGameLoaded must run first: it caches the components the other
 * methods read and resumes an unfinished tutorial.
 */
namespace GameLogic
{
  using UnityEngine;

  public class InGame_Tutorial : MonoBehaviour 
  {
    /// <summary>
    /// Used both as an index into m_lstRegions and as the value compared with trigger region
    /// arguments, the focused region and the map lock.
    /// </summary>
    public const int TUTORIAL_REGION = 79;
    /// <summary>
    /// Worker count in the tutorial region at or above which SetStatus_Tutorial jumps from any
    /// branch step to Click_Close_Local.
    /// </summary>
    public const int TUTORIAL_REGION_BRANCH_NUM = 5;
    public const long TUTORIAL_REWARD_MONEY = 5000000L;
    public const long TUTORIAL_REWARD_HIGH = 5000L;
    public const long TUTORIAL_REWARD_DIAMOND = 500L;

    /// <summary>
    /// Sibling components cached in OnGameLoaded. Until then m_GameLogicData_LoadSave is null,
    /// which Check_Tutorial_Task_Condition tests.
    /// </summary>
    private GameLogicData m_GameLogicData;
    private GameLogicData_LoadSave m_GameLogicData_LoadSave;
    private GameOnOffManager m_GameOnOff;

    /// <summary>
    /// The map lock goes to this object's WorldViewControl, and the lock refresh goes to the
    /// Panel_MainControl on the next field.
    /// </summary>
    public GameObject m_GameWorld;
    public GameObject m_Panel_MainControl;
    /// <summary>
    /// From here down are the step highlights. Reset_Tutorial hides all fourteen, and
    /// SetStatus_Tutorial turns on the ones for the current step. SetFocusLockRegion_WorldMap also
    /// toggles the two PanelMainControl_Local objects.
    /// </summary>
    public GameObject m_Task_Open;
    public GameObject m_Task_Task_Press;
    public GameObject m_Task_Close;
    public GameObject m_Task_Task_Get_Reward;
    public GameObject m_PanelMainControl_LocalSelect;
    public GameObject m_PanelMainControl_LocalOpen;
    public GameObject m_Local_Advance;
    public GameObject m_Local_Tab_Product;
    public GameObject m_Local_Product_Selection;
    public GameObject m_Local_Product_Development;
    public GameObject m_Local_Tab_Branch;
    public GameObject m_Local_Branch_Tab_Worker;
    public GameObject m_Local_Branch_Worker_Add;
    public GameObject m_Local_Close;

    /// <summary>
    /// Called on load. Any saved step below END is rebuilt from scratch through SetStatus_Tutorial.
    /// </summary>
    public void Start_Tutorial()
    {
      // A finished tour (END) stays finished; a new game (-1) or a step in between is shown.
      if( (int)eTutorialSeq.END > m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        SetStatus_Tutorial();
      }
    }

    public void OnGameInit()
    {

    }

    /// <summary>
    /// The components are cached before Start_Tutorial, because SetStatus_Tutorial reads the save
    /// data through them.
    /// </summary>
    public void OnGameLoaded()
    {
      m_GameLogicData = this.GetComponent<GameLogicData>();
      m_GameLogicData_LoadSave = this.GetComponent<GameLogicData_LoadSave>();
      m_GameOnOff = this.GetComponent<GameOnOffManager>();

      Start_Tutorial();
    }

    /// <summary>
    /// Goal test for task 0, called by InGame_TaskManager. The tutorial region's local business
    /// must have started, and at least one of its product lines must be Have. A passing check also
    /// hides the local select and open highlights, so each true result changes the UI.
    /// </summary>
    public bool Check_Tutorial_Task_Condition()
    {
      if( null == m_GameLogicData_LoadSave )
      {
        return false;
      }
      GameLogicData_LoadSave_Part___Region l_Region = m_GameLogicData_LoadSave.m_lstRegions[ TUTORIAL_REGION ];
      if( l_Region.IsLocalStart() == false )
      {
        return false;
      }
      bool l_bHaveBuild = false;
      // The loop runs over the region's product line count and stops at the first line marked
      // Have.
      for( int i = 0 ; i < l_Region.GameLogic_yRegion_TotalProductLineCount ; ++i )
      {
        if( l_Region.GameLogic_yRegion_LocalPlayerHaveProduct[i] == eHaveStatus.Have )
        {
          l_bHaveBuild = true;
          break;
        }
      }
      if( l_bHaveBuild == false )
      {
        return false;
      }

      // 關閉教學相關
      this.m_PanelMainControl_LocalSelect.SetActive( false );      
      this.m_PanelMainControl_LocalOpen.SetActive( false );      

      return true;
    }

    /// <summary>
    /// Index 0 unlocks the map: the two local highlights are hidden and the save's map-lock flag is
    /// cleared. Any other index shows them and sets the flag. Either way Panel_MainControl rechecks
    /// its locks, and WorldViewControl receives the index, 0 included.
    /// </summary>
    public void SetFocusLockRegion_WorldMap( int a_iRegionIndex )
    {
      if( 0 == a_iRegionIndex )
      {
        m_PanelMainControl_LocalSelect.SetActive( false );      
        m_PanelMainControl_LocalOpen.SetActive( false );      
        m_GameLogicData_LoadSave.m_Tutorial_Map_Lock = false;
      }
      else
      {
        m_PanelMainControl_LocalSelect.SetActive( true );      
        m_PanelMainControl_LocalOpen.SetActive( true );      

        m_GameLogicData_LoadSave.m_Tutorial_Map_Lock = true;
      }

      m_Panel_MainControl.GetComponent< Panel_MainControl >().Check_Lock();

      m_GameWorld.GetComponent<WorldViewControl>().Set_Tutorial_Region_Lock( a_iRegionIndex );
    }

    /// <summary>
    /// Rebuilds the overlay for the saved step after Reset_Tutorial. Step -1 becomes 0, then three
    /// ordered checks jump past steps the save already meets. A started tutorial region skips the
    /// market-advance step. m_vS_Product_Value[5] above 0 skips the develop step. Enough workers
    /// skip the branch steps. The second check lands on Click_BranchTab_Btn, so the third can chain
    /// from it within the same call.
    /// </summary>
    public void SetStatus_Tutorial()
    {
      Reset_Tutorial();

      if( - 1 == m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        m_GameLogicData_LoadSave.m_S_Tutorial_Seq = 0;
      }

      if( (int)eTutorialSeq.Click_LocalMarketAdvance_Btn == m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        if( true == m_GameLogicData_LoadSave.m_lstRegions[ TUTORIAL_REGION ].IsLocalStart() )
        {
          m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (int)eTutorialSeq.Click_ProductTab_Btn;
        }
      }
      if( (int)eTutorialSeq.Click_Develop_Btn == m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        if( 0 < m_GameLogicData_LoadSave.m_vS_Product_Value[ 5 ] )
        {
          m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (int)eTutorialSeq.Click_BranchTab_Btn;
        }
      }
      if( (int)eTutorialSeq.Click_BranchTab_Btn <= m_GameLogicData_LoadSave.m_S_Tutorial_Seq &&
          (int)eTutorialSeq.Click_Branch_WorkerAdd_Btn >= m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        if( TUTORIAL_REGION_BRANCH_NUM <= m_GameLogicData_LoadSave.m_lstRegions[ TUTORIAL_REGION ].Get_Department_WO_People_UIValue() )
        {
          m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (int)eTutorialSeq.Click_Close_Local;
        }
      }

      // Any step not listed here, such as END, leaves every highlight hidden and the map lock
      // unchanged.
      switch( (eTutorialSeq)m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        case eTutorialSeq.Open_Task_Panel:
          m_Task_Open.SetActive( true );
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          break;

        case eTutorialSeq.Press_Task_Panel:
          m_Task_Task_Press.SetActive( true );
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          break;

        case eTutorialSeq.Close_Task_Panel:
          m_Task_Close.SetActive( true );
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          break;

        case eTutorialSeq.Select_Region:
          m_Task_Open.SetActive( false );
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          break;

        case eTutorialSeq.Click_Local_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_PanelMainControl_LocalOpen.SetActive( true );
          break;

        case eTutorialSeq.Click_LocalMarketAdvance_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Advance.SetActive( true );
          break;

        case eTutorialSeq.Click_ProductTab_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Tab_Product.SetActive( true );
          break;

        case eTutorialSeq.Click_SelectProduct_Item:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Product_Selection.SetActive( true );
          // Check_Product_Develop can turn the product-tab highlight back on beside this one. It
          // does so when the region has started, no product is held and the local window is not on
          // tab 2.
          Check_Product_Develop();
          break;

        case eTutorialSeq.Click_Develop_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Product_Development.SetActive( true );
          Check_Product_Develop();
          break;

        case eTutorialSeq.Click_BranchTab_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Tab_Branch.SetActive( true );
          break;

        case eTutorialSeq.Click_Branch_WorkerTab_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Branch_Tab_Worker.SetActive( true );
          break;

        case eTutorialSeq.Click_Branch_WorkerAdd_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_Local_Branch_Worker_Add.SetActive( true );
          break;

        case eTutorialSeq.Click_Close_Local:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_PanelMainControl_LocalSelect.SetActive( false );      
          m_PanelMainControl_LocalOpen.SetActive( false );      
          m_Local_Close.SetActive( true );
          break;

        case eTutorialSeq.Reward_Open_Task:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_PanelMainControl_LocalSelect.SetActive( false );      
          m_PanelMainControl_LocalOpen.SetActive( false );      
          m_Task_Open.SetActive( true );
          break;

        case eTutorialSeq.Reward_Click_Btn:
          SetFocusLockRegion_WorldMap( TUTORIAL_REGION );
          m_PanelMainControl_LocalSelect.SetActive( false );      
          m_PanelMainControl_LocalOpen.SetActive( false );      
          m_Task_Task_Get_Reward.SetActive( true );
          m_Task_Open.SetActive( true );
          break;

        // Last step. It unlocks the map, shows the OK box tagged OK_Tutorial_End, sets the step
        // straight to END and saves, so Start_Tutorial leaves a reloaded game alone.
        case eTutorialSeq.Tutorial_MessageBox:
          SetFocusLockRegion_WorldMap( 0 );
          m_Task_Open.SetActive( false );
          m_Task_Task_Get_Reward.SetActive( false );
          m_GameOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK , eUIMessageBox_Y_TypeValue.OK_Tutorial_End , true , eGameCostType.None , eGamePrizeType.None , 0 , 0 , 0.0f );
          m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (int)eTutorialSeq.END;
          m_Panel_MainControl.GetComponent< Panel_MainControl >().Check_Lock();

          m_GameLogicData.GameSaveFile( false );
          break;
      }

    }

    /// <summary>
    /// Moves exactly one step, then rebuilds. The skip checks in SetStatus_Tutorial can carry the
    /// step further.
    /// </summary>
    public void SetNextStatus_Tutorial()
    {
      m_GameLogicData_LoadSave.m_S_Tutorial_Seq++;

      SetStatus_Tutorial();
    }

    /// <summary>
    /// Outside tutorial status it only hides every highlight. A product-tab event first refreshes
    /// the product hint. Choosing the tutorial region on the map before Select_Region sets the step
    /// to Select_Region, so the switch then advances to Click_Local_Btn in the same call. Each case
    /// advances only on its own event, and any other event leaves the step unchanged.
    /// </summary>
    public void OnTutorial_Trigger( eTutorial_Trigger a_eEvent , int a_iRegionIndex = 0 )
    {
      if( false == m_GameLogicData_LoadSave.IsTutorialStatus() )
      {
        Reset_Tutorial();
        return ;
      }

      // 產品開發的 menu 處理
      if( eTutorial_Trigger.Do_Tab_LocalProduct == a_eEvent )
      {
        Check_Product_Develop();
      }

      // 點地圖選國家的情況
      if( (int)eTutorialSeq.Select_Region > m_GameLogicData_LoadSave.m_S_Tutorial_Seq &&
          eTutorial_Trigger.Do_Select_Region == a_eEvent &&
          TUTORIAL_REGION == a_iRegionIndex )
      {
        m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (int)eTutorialSeq.Select_Region;
      }

      switch( (eTutorialSeq)m_GameLogicData_LoadSave.m_S_Tutorial_Seq )
      {
        case eTutorialSeq.Open_Task_Panel:
          if( eTutorial_Trigger.Do_Open_Task_Panel == a_eEvent )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Press_Task_Panel:
          if( eTutorial_Trigger.Do_Press_Task_Panel == a_eEvent )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Close_Task_Panel:
          if( eTutorial_Trigger.Do_Close_Task_Panel == a_eEvent )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Select_Region:
          if( eTutorial_Trigger.Do_Select_Region == a_eEvent &&
              TUTORIAL_REGION == a_iRegionIndex )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_Local_Btn:
          // From here to Click_Close_Local, the event counts only while the tutorial region is the
          // focused region in the save.
          if( eTutorial_Trigger.Do_Click_Local_Panel == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_LocalMarketAdvance_Btn:
          if( eTutorial_Trigger.Do_MarketAdvance == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_ProductTab_Btn:
          if( eTutorial_Trigger.Do_Tab_LocalProduct == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_SelectProduct_Item:
          if( eTutorial_Trigger.Do_SelectProduct == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_Develop_Btn:
          if( eTutorial_Trigger.Do_DevelopProduct == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_BranchTab_Btn:
          if( eTutorial_Trigger.Do_Tab_Branch == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_Branch_WorkerTab_Btn:
          if( eTutorial_Trigger.Do_SubTab_WM == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_Branch_WorkerAdd_Btn:
          if( eTutorial_Trigger.Do_Click_Branch_WorkerAdd == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
          }
          break;

        case eTutorialSeq.Click_Close_Local:
          if( eTutorial_Trigger.Do_Close_LocalStatus == a_eEvent &&
              TUTORIAL_REGION == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region )
          {
            this.SetNextStatus_Tutorial();
            m_PanelMainControl_LocalSelect.SetActive( false );      
            m_PanelMainControl_LocalOpen.SetActive( false );      
          }
          break;

        case eTutorialSeq.Reward_Open_Task:
          if( eTutorial_Trigger.Do_Open_Task_Panel == a_eEvent )
          {
            this.SetNextStatus_Tutorial();
            m_PanelMainControl_LocalSelect.SetActive( false );      
            m_PanelMainControl_LocalOpen.SetActive( false );      
          }
          // Runs for any event at this step, also after the advance above, so the open-task
          // highlight stays visible.
          m_Task_Open.SetActive( true );
          break;

        case eTutorialSeq.Reward_Click_Btn:
          if( eTutorial_Trigger.Do_GetReward == a_eEvent )
          {
            // Unlocks the map before advancing. The next step, Tutorial_MessageBox, then shows the
            // end box and sets END inside SetStatus_Tutorial.
            SetFocusLockRegion_WorldMap( 0 );
            this.SetNextStatus_Tutorial();
          }
          m_Task_Open.SetActive( true );
          break;

        case eTutorialSeq.Tutorial_MessageBox:        // 對話窗
          m_Task_Open.SetActive( false );
          if( eTutorial_Trigger.Do_Tutorial_MessageBox_Close == a_eEvent )
          {
            SetFocusLockRegion_WorldMap( 0 );
            this.SetNextStatus_Tutorial();
          }
          break;

      }

    }

    /// <summary>
    /// Hides every step highlight. The map-lock flag and the saved step are left as they are.
    /// </summary>
    private void Reset_Tutorial()
    {
      m_Task_Open.SetActive( false );
      m_Task_Task_Press.SetActive( false );
      m_Task_Close.SetActive( false );
      m_Task_Task_Get_Reward.SetActive( false );
      m_PanelMainControl_LocalSelect.SetActive( false );      
      m_PanelMainControl_LocalOpen.SetActive( false );      
      m_Local_Advance.SetActive( false );
      m_Local_Tab_Product.SetActive( false );
      m_Local_Product_Selection.SetActive( false );
      m_Local_Product_Development.SetActive( false );
      m_Local_Tab_Branch.SetActive( false );
      m_Local_Branch_Tab_Worker.SetActive( false );
      m_Local_Branch_Worker_Add.SetActive( false );
      m_Local_Close.SetActive( false );
    }

    /// <summary>
    /// Decides whether the product-tab highlight shows. It starts hidden and comes back only if all
    /// three hold: the tutorial region has started, none of the first m_S_ProductNum entries of
    /// m_vS_Product_Value is Have, and the local status window is hidden or focused on a tab other
    /// than 2.
    /// </summary>
    private void Check_Product_Develop()
    {
      m_Local_Tab_Product.SetActive( false );
      GameLogicData_LoadSave_Part___Region l_Region = m_GameLogicData_LoadSave.m_lstRegions[ TUTORIAL_REGION ];
      if( l_Region.IsLocalStart() == false )
      {
        return ;
      }

      bool l_bHaveProduceSelection = false;
      // The loop stops at the first product marked Have; in that case the highlight stays hidden.
      for( int i = 0 ; i < m_GameLogicData_LoadSave.m_S_ProductNum ; ++i )
      {
        if( m_GameLogicData_LoadSave.m_vS_Product_Value[i] == eHaveStatus.Have )
        {
          l_bHaveProduceSelection = true;
          break;
        }
      }
      if( l_bHaveProduceSelection == false )
      {
        if( m_GameOnOff.IsVisible_Window_Local_Status() == false || m_GameOnOff.Get_FocusTab_Window_Local_Status() != 2 )
        {
          m_Local_Tab_Product.SetActive( true );
        }
        return ;
      }
    }

	  void Start()
    {
	
	  }
	
	  void Update()
    {
	
	  }
  }

}
