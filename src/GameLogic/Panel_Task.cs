/*
 * Drives the task board: it shows the current task's text, region flag and reward, and lets the
 * player move the focus to the task's region for a heart cost. Awake caches GameOnOffManager,
 * GameLogicData_LoadSave and InGame_TaskManager from m_GAMELOGIC, and every handler below relies
 * on those references. Content comes in through SetTask_RegionFlag and SetTask_Content, and button
 * handlers forward to the task manager and GameOnOffManager and update help tips. The
 * auto-selection button's visibility is recomputed from saved focus region and task value whenever
 * the region, reward state or board visibility changes.
 */
using System.Text;
using UnityEngine;


namespace GameLogic
{
/// <summary>
/// Task board component; button and touch handlers take the touched GameObject, which none of them
/// use.
/// </summary>
public class  Panel_Task : MonoBehaviour
{
// ---------------------------------------------------------
// Public member variable.
public GameObject  m_UI_Event_Handler = null;
public GameObject  m_GAMELOGIC = null;
// ---------------------------------------------------------
public GameObject  m_Root = null;
public GameObject  m_Move = null;

// ---------------------------------------------------------
public GameObject  m_ShowButton_NewTask_Icon = null;
public GameObject  m_ShowButton_CompleteTask_Icon = null;
// ---------------------------------------------------------
public GameObject  m_Task_BG = null;
public GameObject  m_Task = null;

public GameObject  m_Task_icon_Completed_Mark = null;
public GameObject  m_Task_icon_Completed_Receive_Reward_Mark = null;

public GameObject  m_Task_icon_TaskType = null;

public GameObject  m_Task_icon_Region = null;
public GameObject  m_Task_RegionName_Label = null;
public GameObject  m_Task_Content_Label = null;
public GameObject  m_Task_icon_Reward_Type = null;
public GameObject  m_Task_Reward_Value_Label = null;
public GameObject  m_Task_Get_Btn = null;

public GameObject  m_Task_Region_AutoSelection_Btn = null;
public GameObject  m_Task_Region_AutoSelection_Flag = null;
public GameObject  m_Task_Region_AutoSelection_HeartValue_Label = null;
// ---------------------------------------------------------
public GameObject  m_Move_Show_Btn = null;
public GameObject  m_Move_Show_Lock_Icon = null;

public GameObject  m_Move_Hide_Btn = null;
// ---------------------------------------------------------
byte  TaskRegion_ID = 0;
// ---------------------------------------------------------
bool  bClickedUIArea = false;
// ---------------------------------------------------------
InGame_TaskManager  taskmgr = null;
// ---------------------------------------------------------
GameOnOffManager  onoffmgr = null;

GameLogicData_LoadSave  loadsave = null;
// ---------------------------------------------------------
System.Text.StringBuilder sb = new System.Text.StringBuilder();
// ---------------------------------------------------------
// ---------------------------------------------------------

public  void  SetVisible_ShowButton_NewTask_Icon( bool b )
{
	m_ShowButton_NewTask_Icon.SetActive( b );
}

public  void  SetVisible_ShowButton_CompleteTask_Icon( bool b )
{
	m_ShowButton_CompleteTask_Icon.SetActive( b );
}

public  bool  IsShow()
{
	// Reports the background object's own active flag, not whether it is visible in the hierarchy.
	return m_Task_BG.activeSelf;
}

public  void  Open_Taskboard()
{
	m_Move.GetComponent<ShowHideControl_Panel_Task>().Do_Show();
}

public  void  Close_TaskBoard()
{
	m_Move.GetComponent<ShowHideControl_Panel_Task>().Do_Hide();
}

public  void  SetVisible_Task_Complete( bool b )
{
	m_Task_icon_Completed_Mark.SetActive( b );
}

public  void  SetVisible_Task_Complete_Receive_Reward( bool b )
{
	m_Task_icon_Completed_Receive_Reward_Mark.SetActive( b );
	
	// Hiding or showing the reward mark can change whether the auto-selection button should
	// appear.
	Refresh_AutoSelection_Btn_Visible();
}

public  byte  Get_Task_RegionID()
{
	return TaskRegion_ID;
}
// ---------------------------------------------------------
string	sFlagText;
// ---------------------------------------------------------
public  void  SetTask_RegionFlag( int RegionID )
{
	TaskRegion_ID = (byte)RegionID;
	// GetFlagInfo_From_RegionID fills SetOfFlag by reference and returns a state. 0 hides the flag
	// and the button, and any state above 1 uses the flag name plus "_B" as the name key.
	int	iState = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.SetOfFlag, RegionID );
	if( 0 == iState )
	{
		m_Task_icon_Region.SetActive( false );
		
		m_Task_Region_AutoSelection_Btn.SetActive( false );
	}
	else
	{
		m_Task_icon_Region.SetActive( true );
		
		// The flag sprite, name key and auto-selection flag all use the first entry that the
		// lookup left in SetOfFlag.
		m_Task_icon_Region.GetComponent< UISprite >().spriteName = RegionDataSingleton.SetOfFlag[0];
		if( 1 < iState )
		{
			sFlagText = string.Format( "{0}_B",  RegionDataSingleton.SetOfFlag[0] );
		}
		else
		{
			sFlagText = string.Format( "{0}",  RegionDataSingleton.SetOfFlag[0] );
		}
		m_Task_RegionName_Label.GetComponent< Custom_UILocalize >().key = sFlagText;
		
		m_Task_RegionName_Label.GetComponent< Custom_UILocalize >().GetLocalizeString( ref sFlagText );
		m_Task_RegionName_Label.GetComponent< UILabel >().text = sFlagText;
		
		m_Task_Region_AutoSelection_Flag.GetComponent< UISprite >().spriteName = RegionDataSingleton.SetOfFlag[0];
		
		m_Task_Region_AutoSelection_Btn.SetActive( true );
		
		// The button is switched on first and then this check may hide it again.
		Refresh_AutoSelection_Btn_Visible();
	}
}
// ---------------------------------------------------------
public  void  Refresh_AutoSelection_Btn_Visible()
{
	// Does nothing until Awake has fetched loadsave.
	if( null == loadsave )
	{
		return;
	}
	
	// The button appears only when the task region is not already the focused region and the saved
	// task value is zero; the second check overrides the first.
	if( TaskRegion_ID != loadsave.m_S_CurrentFocus_Region )
	{
		m_Task_Region_AutoSelection_Btn.SetActive( true );
	}
	else
	{
		m_Task_Region_AutoSelection_Btn.SetActive( false );
	}
	
	if( 0 != loadsave.m_S_Task_Value )
	{
		m_Task_Region_AutoSelection_Btn.SetActive( false );
	}
}
// ---------------------------------------------------------
public  void  OnClick_TaskPanelArea( GameObject ch )
{
}

public  void  OnClick_Auto_Selection_Btn( GameObject ch )
{
	if( false == m_Task_icon_Region.active )
	{
		return;
	}

	// Moving focus costs 500 hearts. Example: with 499 hearts and no unlimited time an OK message
	// box opens, unless one is already shown, and nothing changes. With unlimited time this check
	// is skipped and -500 is still applied.
	if( 500 > loadsave.Get_Heart_UIValue() && false == loadsave.IsHeart_UNLIMITED() )
	{
		if( false == onoffmgr.IsVisible_Y_MessageBox() )
		{
			onoffmgr.SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, true );
		}
		return;
	}
	
	// Focus moves first and the hearts are then taken through Apply_Value_Heart.
	onoffmgr.Set_SelectRegion( TaskRegion_ID, false );
	
	onoffmgr.Apply_Value_Heart( -500 );
	
	m_Task_Region_AutoSelection_Btn.SetActive( false );

	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_Tab_Local, true );
}
// ---------------------------------------------------------
public	void  Hide_Task_Content()
{
	m_Task_Content_Label.SetActive( false );
	m_Task_icon_Reward_Type.SetActive( false );
}

public  void  SetTask_Content( ref string Key, eGameCostType spt = eGameCostType.None, long i64Val = 0 )
{
	m_Task_Content_Label.SetActive( true );
	m_Task_icon_Reward_Type.SetActive( true );
	
	
	// Setting the key alone does not change the text; ChangeText_Task localizes it.
	Custom_UILocalize	local = m_Task_Content_Label.GetComponent< Custom_UILocalize >();
	
	local.key = Key;
	
	ChangeText_Task();
	
	// The zero value of eGameCostType hides the reward icon, overriding the activation above.
	if( 0 == spt )
	{
		m_Task_icon_Reward_Type.SetActive( false );
	}
	else
	{
		m_Task_icon_Reward_Type.SetActive( true );
		
		GameCommonStruct.SetSprite_COSTTYPE( spt, ref m_Task_icon_Reward_Type );
	}
	
	// A zero reward hides the value label instead of showing 0.
	if( 0 == i64Val )
	{
		m_Task_Reward_Value_Label.SetActive( false );
	}
	else
	{
		m_Task_Reward_Value_Label.SetActive( true );
		m_Task_Reward_Value_Label.GetComponent< UILabel >().text = string.Format( "{0:n0}", i64Val );
	}
	
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Open_Farm, false );
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Tab_Local, false );
}
// ---------------------------------------------------------
	
void  ChangeText_Task()
{
	Custom_UILocalize	local = m_Task_Content_Label.GetComponent< Custom_UILocalize >();
	
	// An empty key is not localized, so the label keeps its previous text.
	if( 0 < local.key.Length )
	{
		local.Localize();
	}

	// The region name is refreshed on every call, even when the task key is empty.
	m_Task_RegionName_Label.GetComponent< Custom_UILocalize >().GetLocalizeString( ref sFlagText );
	m_Task_RegionName_Label.GetComponent< UILabel >().text = sFlagText;
}
	
public  void  OnLocalize()
{
	ChangeText_Task();
}

// ---------------------------------------------------------
public  void  SetVisible_Task_Get_Reward_Btn( bool bVisible )
{
	m_Task_Get_Btn.SetActive( bVisible );
}
// ---------------------------------------------------------
public  bool  GetClickedUIArea()
{
	return bClickedUIArea;
}
// ---------------------------------------------------------
public  void  OnPress_UIArea( GameObject ch )
{
	bClickedUIArea = true;

	m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >().OnPress_UIArea();
}
// ---------------------------------------------------------
public  void  OnClick_UIArea( GameObject ch )
{
	bClickedUIArea = true;
	
	m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >().OnClick_UIArea();
}
// ---------------------------------------------------------
public  void  OnPress_BG( GameObject ch )
{
	taskmgr.OnPress_Task_Panel();
	
	// Forwards the press to the task manager, then runs the empty panel-area handler.
	OnClick_TaskPanelArea( null );
}

public  void  OnDblClick_BG( GameObject ch )
{
	// Hides the panel's target directly, then runs the same steps as the hide button.
	m_Move.GetComponent< ShowHideControl_Panel_Task >().HideTarget();
	
	OnClick_Hide_Btn( null );
} 

public  void  Check_Lock()
{
	// The show button stays locked, with its collider off and lock icon shown, until
	// m_S_WD_SELL_WEED_Cnt_Acc is above zero.
	if( 0 >= loadsave.m_S_WD_SELL_WEED_Cnt_Acc )
	{
		m_Move_Show_Btn.GetComponent< UnityEngine.BoxCollider >().enabled = false;
			
		m_Move_Show_Lock_Icon.SetActive( true );
	}
	else
	{
		m_Move_Show_Btn.GetComponent< UnityEngine.BoxCollider >().enabled = true;
			
		m_Move_Show_Lock_Icon.SetActive( false );
	}
}

public  void  OnGameInit()
{
	m_Task.SetActive( true );
	
	// This "-500" label must match the 500 hearts spent in OnClick_Auto_Selection_Btn.
	m_Task_Region_AutoSelection_HeartValue_Label.GetComponent< UILabel >().text = string.Format( "-{0}", 500 );
}

public  void  OnGameLoaded()
{
	Check_Lock();
}
// ---------------------------------------------------------
void  Awake()
{
	// References are fetched in Awake so they exist before OnGameInit and any UI callback.
	onoffmgr = m_GAMELOGIC.GetComponent< GameOnOffManager >();
	
	loadsave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >();
	
	taskmgr = m_GAMELOGIC.GetComponent< InGame_TaskManager >();
}
// ---------------------------------------------------------
void  Start()
{
}
// ---------------------------------------------------------
void  Update()
{
}
// ---------------------------------------------------------
void  LateUpdate()
{
	if( true == bClickedUIArea )
	{
		if( 0 == Input.touchCount )
		{
			bClickedUIArea = false;
		}
	}
}
// ---------------------------------------------------------
public  void  OnClick_Show_Btn( GameObject ch )
{
	// Opens the panel through GameOnOffManager and the task manager, then updates help tips and
	// the auto-selection button for the now visible board.
	onoffmgr.Open_Panel_Task();
	taskmgr.OnClick_Task_Show_Btn();
	
	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_ZoomInOut, false );
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Tab_Local, false );
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Close_Task, false );
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Get_TaskReward, false );
	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_Open_Task, false );
	
	Refresh_AutoSelection_Btn_Visible();
}   

public  void  OnClick_Hide_Btn( GameObject ch )
{
	onoffmgr.Close_Panel_Task();
	taskmgr.OnClick_Task_Hide_Btn();

	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_ZoomInOut, true );
}   

public  void  OnClick_Reward_Btn( GameObject ch )
{
	// Closes the panel before the reward is handled and then runs the board's hide animation.
	onoffmgr.Close_Panel_Task();
	taskmgr.OnClick_Task_Reward_Btn();
	
	Close_TaskBoard();
	
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Open_Farm, false );
	onoffmgr.HelpTip_Update( eMyHelpTip.P_Tab_Local, false );
	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_Close_Task, false );
	onoffmgr.HelpTip_SetVisible_Force( eMyHelpTip.P_Get_TaskReward, false );
}   
// ---------------------------------------------------------
// ---------------------------------------------------------

} // public class Panel_Task

} // namespace GameLogic
