/*
 * Runs a chain of tasks kept in the save data. The save holds an index into the constant task list
 * and a state for the current task: NotSee, See, Complete or AlreadyGet. OnGameLoaded must run
 * first, because it caches the sibling components that every other method reads. CheckUpdate is
 * the central poll. It lets the game start and end message boxes take over first, then moves the
 * current task from NotSee to See to Complete and shows the reward controls. After AlreadyGet it
 * advances to the next task and saves. Receive_Reward pays a completed task, and the button
 * handlers also send events to InGame_Tutorial.
 */
namespace GameLogic
{
  using UnityEngine;

  public class InGame_TaskManager : MonoBehaviour 
  {
    /// <summary>
    /// Sibling components on the same GameObject, cached in OnGameLoaded. Until then they are null,
    /// and CheckUpdate uses m_GameLogicData as its not-yet-loaded guard.
    /// </summary>
    private GameLogicData m_GameLogicData;
    private GameLogicData_LoadSave m_GameLogicData_LoadSave;
    private GameOnOffManager m_GameOnOff;

    /// <summary>
    /// Set in the Inspector. Its Panel_Task component is looked up in OnGameLoaded, and every UI
    /// change in this class goes through that component.
    /// </summary>
    public GameObject m_GameObject_Panel_Task;
    private Panel_Task m_Panel_Task;

    /// <summary>
    /// Reused holder for the text key passed by ref to SetTask_Content.
    /// </summary>
    private string m_uiString;

    public void OnGameInit()
    {
    }

    /// <summary>
    /// The components are fetched before the redraw and the first CheckUpdate, because both use
    /// them at once; a loaded save therefore shows its task state right away.
    /// </summary>
    public void OnGameLoaded()
    {
      m_GameLogicData = this.GetComponent<GameLogicData>();
      m_GameLogicData_LoadSave = this.GetComponent<GameLogicData_LoadSave>();
      m_GameOnOff = this.GetComponent<GameOnOffManager>();

      m_Panel_Task = m_GameObject_Panel_Task.GetComponent<Panel_Task>();

      Refresh_CurrentTask_UI();

      CheckUpdate();

    }

    /// <summary>
    /// Brings the panel in line with the saved task state. It does nothing before OnGameLoaded,
    /// while the panel reports it is shown, or while the game start or game end box is the current
    /// Y box. It ends with the panel's lock check.
    /// </summary>
    public void CheckUpdate()
    {
      if( null == m_GameLogicData )
      {
        return ;
      }

      if( true == m_Panel_Task.IsShow() )
      {
        return ;
      }

      // Keeps the start or end box from being raised again while one of them is already the
      // current Y box.
      if( m_GameOnOff.m_CurrentMessageBox_Y == eUIMessageBox_Y.GameStart || m_GameOnOff.m_CurrentMessageBox_Y == eUIMessageBox_Y.GameEnd )
      {
        return ;
      }

      if( m_GameOnOff.IsTimeStopMode() == false && m_GameOnOff.IsVisible_Window() == false )
      {
        // A Begin status raises the start box and ends this pass, so the task logic is not reached
        // until a later call.
        if( m_GameLogicData_LoadSave.m_S_Game_Status == (int)eGame_Status.Begin )
        {
          m_GameOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.GameStart , eUIMessageBox_Y_TypeValue.None , true , eGameCostType.None , eGamePrizeType.None , 0 , 0 , 0.0f );
          return ;
        }

        if( m_GameLogicData_LoadSave.m_S_Game_Status == (int)eGame_Status.MissionComplete )
        {
          // The end box is raised only when no other Y box is visible. If one is visible, the task
          // logic below still runs.
          if( m_GameOnOff.IsVisible_Y_MessageBox() == false )
          {
            m_GameOnOff.SetOnOff_Y_MessageBox( eUIMessageBox_Y.GameEnd , eUIMessageBox_Y_TypeValue.None , true , eGameCostType.None , eGamePrizeType.None , 0 , 0 , 0.0f );
            return ;
          }
        }
      }

      
      
      int l_CurrentIndex = m_GameLogicData_LoadSave.m_S_Task_CurrentIndex;
      // An index of 113 or more only redraws, which shows the Task_Completed text; the state
      // switch is skipped.
      if( 113 <= l_CurrentIndex )
      {
        Refresh_CurrentTask_UI();
        return ;
      }
      // A full cycle takes several calls. The redraw turns NotSee into See. See is tested against
      // the goal and shows the reward controls once it becomes Complete. Complete keeps showing
      // them. AlreadyGet hides them and advances, and the next call redraws the new task from
      // NotSee.
      switch( m_GameLogicData_LoadSave.m_S_Task_Value )
      {
        case eTask_Value.NotSee:
          Refresh_CurrentTask_UI();
          break;

        case eTask_Value.See:
          if( true == Check_Task_Completion() )
          {
            m_Panel_Task.SetVisible_Task_Complete( true );
            Refresh_CompletedCurrentTask_Reward_UI();
          }
          break;

        case eTask_Value.Complete:
          m_Panel_Task.SetVisible_Task_Complete( true );
          Refresh_CompletedCurrentTask_Reward_UI();
          break;

        case eTask_Value.AlreadyGet:
          m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon( false );
          m_Panel_Task.SetVisible_Task_Complete( false );
          m_Panel_Task.SetVisible_Task_Complete_Receive_Reward( true );
          m_Panel_Task.SetVisible_Task_Get_Reward_Btn( false );
          // Set_NextTask saves the game, so the advance is stored before the next CheckUpdate
          // redraws the new task.
          Set_NextTask();
          break;
      }

      m_Panel_Task.Check_Lock();

    }

    // 檢查任務達標 -> 回傳是否可領
    public bool Check_Task_Completion()
    {
      // Returns false before OnGameLoaded. When the goal is met it also writes Complete into the
      // save, while a false result leaves the state unchanged.
      if( null == m_GameLogicData_LoadSave )
      {
        return false;
      }

      // 第0關是教學, 要另外判定
      if( 0 == m_GameLogicData_LoadSave.m_S_Task_CurrentIndex )
      {
        // For task 0, InGame_Tutorial requires that the tutorial region has started and that at
        // least one of its product lines is held.
        if( true == this.gameObject.GetComponent<InGame_Tutorial>().Check_Tutorial_Task_Condition() )
        {
          m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.Complete;
          return true;
        }
      }
      else
      {
        // Other tasks look up their definition by index and pass the condition type, the condition
        // value and both reward numbers to GameLogicData.Check_Condition. This class also uses
        // Reward_Num as a region ID.
        GameConstData_Task l_TaskDefine = GameConstData.dul.m_Const_lstTasks[ m_GameLogicData_LoadSave.m_S_Task_CurrentIndex ];
        if( m_GameLogicData.Check_Condition( l_TaskDefine.Condition_Type , l_TaskDefine.Condition_Value , l_TaskDefine.Reward_Num , l_TaskDefine.Reward_Num2 ) == true )
        {
          m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.Complete;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Clears every completion and reward marker, then redraws the current task. A task not yet
    /// seen becomes See; a completed or taken state, as a loaded game holds it, is kept for the
    /// next CheckUpdate.
    /// </summary>
    public void Refresh_CurrentTask_UI()
    {
      // The region flag starts at 0. The switch below replaces it with Reward_Num for only some
      // condition types.
      m_Panel_Task.SetTask_RegionFlag( 0 );
      m_Panel_Task.Hide_Task_Content();
      m_Panel_Task.SetVisible_Task_Get_Reward_Btn( false );
      m_Panel_Task.SetVisible_Task_Complete( false );
      m_Panel_Task.SetVisible_Task_Complete_Receive_Reward( false );
      m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon( false );

      if( m_GameLogicData_LoadSave.m_S_Task_CurrentIndex < 113 )
      {
        // The new-task icon stays on until OnClick_Task_Show_Btn sets the notice to Confirm.
        if( m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current == eNewNotify.Confirm )
        {
          m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( false );
        }
        else
        {
          m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( true );
        }

        if( m_GameLogicData_LoadSave.m_S_Task_Value == eTask_Value.NotSee )
        {
          m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.See;
        }
        GameConstData_Task l_TaskDefine = GameConstData.dul.m_Const_lstTasks[ m_GameLogicData_LoadSave.m_S_Task_CurrentIndex ];
        // Only Local_MarketShare, Local_Employee, Local_DaySales, Local_DayProduceProduct,
        // Local_Build, Local_Upgrade, Local_Hire_MA, Local_Hire_LO and Local_Hire_WO set the
        // region flag from Reward_Num. Every other case, including Local_SmokingRate and default,
        // keeps 0.
        switch( l_TaskDefine.Condition_Type )
        {
          case eGameConditionCheckType.Build_Product:
          case eGameConditionCheckType.Rank:
          case eGameConditionCheckType.BuyDiamond:
          case eGameConditionCheckType.ProductNum:
          case eGameConditionCheckType.BranchNum:
          case eGameConditionCheckType.Local_SmokingRate:
          case eGameConditionCheckType.Global_SmokingRate:
            break;
          case eGameConditionCheckType.Local_MarketShare:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Global_MarketShare:
            break;
          case eGameConditionCheckType.Local_Employee:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Global_Employee:
            break;
          case eGameConditionCheckType.Local_DaySales:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Global_DaySales:
            break;
          case eGameConditionCheckType.Local_DayProduceProduct:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Global_DayProduceProduct:
          case eGameConditionCheckType.ProduceLeaf:
          case eGameConditionCheckType.Ability_charisma:
          case eGameConditionCheckType.Ability_farm_management:
          case eGameConditionCheckType.Ability_laboratory_management:
          case eGameConditionCheckType.Ability_asset_management:
          case eGameConditionCheckType.Ability_information_gathering:
          case eGameConditionCheckType.Ability_lobbying_activity:
          case eGameConditionCheckType.Ability_luck:
          case eGameConditionCheckType.Hire_banker:
          case eGameConditionCheckType.Hire_fund_manager:
          case eGameConditionCheckType.Hire_real_estate_agent:
          case eGameConditionCheckType.Hire_tax_accountant:
          case eGameConditionCheckType.Hire_lawyer:
          case eGameConditionCheckType.Hire_body_guard:
          case eGameConditionCheckType.Hire_spy:
          case eGameConditionCheckType.Hire_agriculture_consultant:
          case eGameConditionCheckType.Hire_fertilizer_scientist:
          case eGameConditionCheckType.Hire_pesticides_scientist:
            break;
          case eGameConditionCheckType.Local_Build:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Local_Upgrade:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Local_Hire_MA:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Local_Hire_LO:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.Local_Hire_WO:
            m_Panel_Task.SetTask_RegionFlag( (int)l_TaskDefine.Reward_Num );
            break;
          case eGameConditionCheckType.GlobalFarm_Build:
          case eGameConditionCheckType.GlobalFarm_Upgrade:
          case eGameConditionCheckType.GlobalFarm_Hire:
          case eGameConditionCheckType.GlobalLab_Build:
          case eGameConditionCheckType.GlobalLab_Upgrade:
          case eGameConditionCheckType.GlobalLab_Hire:
          case eGameConditionCheckType.Setup_CompanyName:
          case eGameConditionCheckType.Ending:
          case eGameConditionCheckType.Elapsed_Date:
          case eGameConditionCheckType.Have_CEOItem:
            break;
          default:
            break;

        }

        // The text key depends on whether the region with ID Reward_Num is already legalized. This
        // check runs for every condition type, including those that keep region flag 0.
        if( RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID( (int)l_TaskDefine.Reward_Num ) == true )
        {
          m_uiString = string.Format( "Task_Region_Common_AlreadyLegal" );
        }
        else
        {
          m_uiString = string.Format( "Task_Region_Common" );
        }
        m_Panel_Task.SetTask_Content( ref m_uiString , l_TaskDefine.Reward_Type , l_TaskDefine.Reward_Value );
      }
      else
      {
        // Past the end of the chain the panel shows the finished text, with no reward and no
        // new-task icon.
        m_uiString = "Task_Completed";
        m_Panel_Task.SetTask_Content( ref m_uiString , eGameCostType.None , 0 );

        m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( false );        
      }
    }

    /// <summary>
    /// Moves to the next index with state NotSee and saves. The index is clamped: 112 becomes 113
    /// and goes through the notify branch, while 113 becomes 114 and is set back to 113, so
    /// repeated calls stay at the end. With the panel closed, the new task is marked Not_Confirm
    /// and its icon shows. With the panel open, the existing notify state decides the icon.
    /// </summary>
    public void Set_NextTask()
    {
      m_GameLogicData_LoadSave.m_S_Task_CurrentIndex++;
      m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.NotSee;

      if( m_GameLogicData_LoadSave.m_S_Task_CurrentIndex > 113 )
      {
        m_GameLogicData_LoadSave.m_S_Task_CurrentIndex = 113;
      }
      else
      {
        if( m_Panel_Task.IsShow() == false )
        {
          m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current = eNewNotify.Not_Confirm;
        }
        if( m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current == eNewNotify.Confirm )
        {
          m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( false );
        }
        else
        {
          m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( true );
        }
      }


      this.gameObject.GetComponent<GameLogicData>().GameSaveFile(false);

    }

    /// <summary>
    /// Shows the get-reward button, the completion icon on the show button and the completed mark.
    /// CheckUpdate calls it again on each pass while the state is Complete.
    /// </summary>
    public void Refresh_CompletedCurrentTask_Reward_UI()
    {
      m_Panel_Task.SetVisible_Task_Get_Reward_Btn( true );
      m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon( true );
      m_Panel_Task.SetVisible_Task_Complete( true );
    }

    /// <summary>
    /// Pays only while the chain is unfinished and the state is exactly Complete, so a second click
    /// after AlreadyGet pays nothing. Money, HIGH and Diamond rewards go through GameOnOffManager.
    /// Any other reward type pays nothing but still marks the task as taken. The method then hides
    /// the reward controls, plays a sound and saves; the advance to the next task waits for the
    /// following CheckUpdate.
    /// </summary>
    public void Receive_Reward()
    {
      if( 113 <= m_GameLogicData_LoadSave.m_S_Task_CurrentIndex )
      {
        return ;
      }
      if( eTask_Value.Complete != m_GameLogicData_LoadSave.m_S_Task_Value )
      {
        return ;
      }

      GameConstData_Task l_TaskDefine = GameConstData.dul.m_Const_lstTasks[ m_GameLogicData_LoadSave.m_S_Task_CurrentIndex ];

      switch( l_TaskDefine.Reward_Type )
      {
        case eGameCostType.Money:
          m_GameOnOff.Apply_Value_Money( l_TaskDefine.Reward_Value , eSpecialPayType.None );
          break;

        case eGameCostType.HIGH:
          m_GameOnOff.Apply_Value_HIGH( l_TaskDefine.Reward_Value , eSpecialPayType.None );
          break;

        case eGameCostType.Diamond:
          m_GameOnOff.Apply_Value_Diamond( l_TaskDefine.Reward_Value , eSpecialPayType.None );
          break;
      }

      m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.AlreadyGet;

      m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon( false );
      m_Panel_Task.SetVisible_Task_Complete( false );
      m_Panel_Task.SetVisible_Task_Complete_Receive_Reward( true );
      m_Panel_Task.SetVisible_Task_Get_Reward_Btn( false );
      m_Panel_Task.Hide_Task_Content();
      m_Panel_Task.SetTask_RegionFlag( 0 );

      m_GameOnOff.Spawn_SoundEffect( eGameSoundEffectType.Task_GetReward );

      this.gameObject.GetComponent<GameLogicData>().GameSaveFile(false);
    }

    /// <summary>
    /// Opening the panel is what confirms a new task. Not_Confirm becomes Confirm and the icon is
    /// hidden before CheckUpdate runs. The tutorial trigger fires first.
    /// </summary>
    public void OnClick_Task_Show_Btn()
    {
      if( true == m_GameLogicData_LoadSave.IsTutorialStatus() )
      {
        this.gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger( eTutorial_Trigger.Do_Open_Task_Panel );
      }

      if( eNewNotify.Not_Confirm == m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current )
      {
        m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current = eNewNotify.Confirm;
        m_Panel_Task.SetVisible_ShowButton_NewTask_Icon( false );
      }

      CheckUpdate();

    }

    /// <summary>
    /// This handler and the hide handler only send a tutorial event, and only while the tutorial
    /// status is on.
    /// </summary>
    public void OnPress_Task_Panel()
    {
      if( true == m_GameLogicData_LoadSave.IsTutorialStatus() )
      {
        this.gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger( eTutorial_Trigger.Do_Press_Task_Panel );
      }
    }

    public void OnClick_Task_Hide_Btn()
    {
      if( true == m_GameLogicData_LoadSave.IsTutorialStatus() )
      {
        this.gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger( eTutorial_Trigger.Do_Close_Task_Panel );
      }
    }

    /// <summary>
    /// The tutorial event fires before Receive_Reward and does not depend on whether a reward is
    /// actually paid.
    /// </summary>
    public void OnClick_Task_Reward_Btn()
    {
      if( true == m_GameLogicData_LoadSave.IsTutorialStatus() )
      {
        this.gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger( eTutorial_Trigger.Do_GetReward );        
      }
      Receive_Reward();
    }

	  void Awake()
    {
	  }

	  void Start()
    {
	
	  }
	
	  void Update () 
    {
	
	  }
  }


}
