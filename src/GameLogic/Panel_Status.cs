/*
 * Shows the player's money, extra money, hearts, HIGH and diamond values in the status bar, and
 * plays floating "+/-" labels and scale pulses when one of them changes. The Refresh_ methods read
 * values from the GameLogicData_LoadSave component on m_GAMELOGIC and push them into
 * number-counting labels, while the Set_Hud_ methods animate a single delta. OnGameInit must run
 * before any Set_Hud_, Refresh_ or Show_CountIcon call, because it caches the data, label and
 * tween components the rest of the class uses. Update_Heart_1Sec also changes the saved heart
 * timers, one second per call. The cash store is opened from here on a tab chosen by the last
 * reported shortage.
 */
using System.Text;
using UnityEngine;


namespace GameLogic
{
/// <summary>
/// Status bar component; the UI calls its OnPress_, OnClick_ and Clicked_ handlers with the touched
/// GameObject, which they ignore.
/// </summary>
public class  Panel_Status : MonoBehaviour
{
// ---------------------------------------------------------
// Public member variable.
public GameObject  m_UI_Event_Handler = null;
public GameObject  m_GAMELOGIC = null;
// ---------------------------------------------------------
public GameObject  m_Root = null;
// ---------------------------------------------------------
public GameObject  m_Money_Sprite = null;
public GameObject  m_Money_Label = null;
public GameObject  m_ExtraMoney_Label = null;
// ---------------------------------------------------------
public GameObject  m_Heart_Sprite = null;
public GameObject  m_Heart_Label = null;
// ---------------------------------------------------------
public GameObject  m_HIGH_Sprite = null;
public GameObject  m_HIGH_Label = null;
// ---------------------------------------------------------
public GameObject  m_Diamond_Sprite = null;
public GameObject  m_Diamond_Label = null;
// ---------------------------------------------------------
TweenScale Money_TweenScale_S = null;
TweenScale Heart_TweenScale_S = null;
TweenScale HIGH_TweenScale_S = null;
TweenScale Diamond_TweenScale_S = null;

TweenScale Money_TweenScale_B = null;
TweenScale Heart_TweenScale_B = null;
TweenScale HIGH_TweenScale_B = null;
TweenScale Diamond_TweenScale_B = null;

/// <summary>
/// Money_OrigColor holds the color last written to the money label, so the widget is only touched
/// when the sign of the balance changes.
/// </summary>
Color Money_OrigColor;
Color Money_NowColor;
// ---------------------------------------------------------
public GameObject  m_BG = null;
// ---------------------------------------------------------

GameLogicData_LoadSave  loadsave = null;

GameOnOffManager  onoffmgr = null;
// ---------------------------------------------------------
public GameObject  m_Money_Hud_Label = null;
public GameObject  m_Heart_Hud_Label = null;
public GameObject  m_HIGH_Hud_Label = null;
public GameObject  m_Diamond_Hud_Label = null;

/// <summary>
/// Floating HUD labels that show a "+ n" or "- n" delta next to each counter. Their TweenAlpha
/// fades the text out after each change.
/// </summary>
UILabel Money_HudLabel = null;
UILabel Heart_HudLabel = null;
UILabel HIGH_HudLabel = null;
UILabel Diamond_HudLabel = null;

TweenAlpha Money_HudTweenAlpha_Text = null;
TweenAlpha Heart_HudTweenAlpha_Text = null;
TweenAlpha HIGH_HudTweenAlpha_Text = null;
TweenAlpha Diamond_HudTweenAlpha_Text = null;

/// <summary>
/// Fades on the main counters themselves. Hearts have no entry here, so a heart change only fades
/// the floating label.
/// </summary>
TweenAlpha Money_TweenAlpha_Text = null;
TweenAlpha HIGH_TweenAlpha_Text = null;
TweenAlpha Diamond_TweenAlpha_Text = null;

/// <summary>
/// One buffer shared by SetUIValue_Heart and every Set_Hud_ method; each clears it by setting
/// Length to 0 before appending.
/// </summary>
System.Text.StringBuilder sbHudText = new System.Text.StringBuilder();

// ---------------------------------------------------------
bool  bClickedUIArea = false;
// ---------------------------------------------------------

long  cH = 0;
int  cM = 0;
int  cgv = 0;
int  cgw = 0;

// ---------------------------------------------------------
// Insufficient Resource Task Management
public eGameCostType  m_LastInsufficientCostType = eGameCostType.Diamond;
// ---------------------------------------------------------
public GameObject  m_StoreIcon = null;
public GameObject  m_CountIcon = null;
// ---------------------------------------------------------
UISprite  tUISprite_CountIcon = null;
// ---------------------------------------------------------
TweenAlpha  CountIcon_TweenAlpha = null;
// ---------------------------------------------------------
public GameObject  m_Background_Clear = null;
TweenAlpha  Background_TweenAlpha = null;
// ---------------------------------------------------------

public  void  SetUIValue_Money( long a )
{
	#region COLOR
	// Negative balances get a color with only the red channel set; zero or more sets all three
	// channels to the same value, alpha always 1.
	Money_NowColor.a = 1.0f;
	if( 0 > a )
	{
		Money_NowColor.r = 255.0f;
		Money_NowColor.g =   0.0f;
		Money_NowColor.b =   0.0f;
	}
	else
	{
		Money_NowColor.r = 255.0f;
		Money_NowColor.g = 255.0f;
		Money_NowColor.b = 255.0f;
	}
	
	// Writes the widget color only when the color differs from the last one applied.
	if( Money_OrigColor != Money_NowColor )
	{
		Money_OrigColor = Money_NowColor;
		m_Money_Label.GetComponent<UIWidget>().color = Money_OrigColor;
	}
	#endregion
	
	// The counting component receives the target value and moves the shown number toward it.
	m_Money_Label.GetComponent< SmoothNumberCounting_For_UILabel >().SetNumber( a );
}
// ---------------------------------------------------------
public  void  SetUIValue_ExtraMoney( long a )
{
	// A zero amount hides the extra money label entirely instead of showing 0.
	if( 0 == a )
	{
		m_ExtraMoney_Label.SetActive( false );
	}
	else
	{
		m_ExtraMoney_Label.SetActive( true );
		m_ExtraMoney_Label.GetComponent< SmoothNumberCounting_For_UILabel >().SetNumber( a );
	}
}
// ---------------------------------------------------------
public  void  SetUIValue_Heart( long nCurHeart, int nCountdown_Sec, int addHeart, int nUnlimited_Countdown_Sec )
{
	sbHudText.Length = 0;
	// Unlimited time overrides the normal display. Example: 125 seconds gives m = 2, s = 5, shown
	// as "(2:05)".
	if( 0 < nUnlimited_Countdown_Sec )
	{
		int	m = (int)(nUnlimited_Countdown_Sec / 60);
		int	s = (int)(nUnlimited_Countdown_Sec - (m * 60));
		sbHudText.Append( string.Format( "[ff00b9]UNLIMITED[-]  [ff0000]({0}:{1:D2})[-]", m, s ) );
	}
	else
	{
		int	m = (int)(nCountdown_Sec / 60);
		int	s = (int)(nCountdown_Sec - (m * 60));
		// At or above the current maximum no countdown is shown, only the count and "MAX".
		if( loadsave.m_Current_MAX_HEART_VALUE <= nCurHeart )
		{
			sbHudText.Append( string.Format( "[ff00b9]{0:n0}[-] [ff0000]MAX[-]", nCurHeart ) );
		}
		else
		{
			// Example: 40 hearts, 95 seconds and a gain of 5 give "40  1:35 (+5)", with the colors
			// written as NGUI color tags.
			sbHudText.Append( string.Format( "[ff00b9]{0:n0}[-]  [ff0000]{1}:{2:D2} (+{3:n0})[-]", nCurHeart, m, s, addHeart ) );
		}
	}

	m_Heart_Label.GetComponent< UILabel >().text = sbHudText.ToString();
}
// ---------------------------------------------------------
public  void  SetUIValue_HIGH( long a )
{
	m_HIGH_Label.GetComponent< SmoothNumberCounting_For_UILabel >().SetNumber( a );
}
// ---------------------------------------------------------
public  void  SetUIValue_Diamond( long a )
{
	m_Diamond_Label.GetComponent< SmoothNumberCounting_For_UILabel >().SetNumber( a );
}
// ---------------------------------------------------------
public  void  SetVisible( bool bVisible )
{
	m_Money_Hud_Label.SetActive( bVisible );
	m_Heart_Hud_Label.SetActive( bVisible );
	m_HIGH_Hud_Label.SetActive( bVisible );
	m_Diamond_Hud_Label.SetActive( bVisible );
}
// ---------------------------------------------------------
public  void  Set_Hud_Diamond( long l, eSpecialPayType spt = eSpecialPayType.None )
{
	// A zero delta plays nothing and leaves the floating label's old text in place.
	if( 0==l )
	{
		return;
	}

	sbHudText.Length = 0;
	// Positive values print "+ n" and negative ones "- n" with group separators, e.g. -1500 shows
	// "- 1,500".
	if( 0 < l )
	{
		sbHudText.Append( string.Format( "+ {0:n0}", l ) );
	}
	else
	{
		sbHudText.Append( string.Format( "- {0:n0}", Mathf.Abs( l ) ) );
	}
	
	Diamond_HudLabel.text = sbHudText.ToString();
	Diamond_HudLabel.color = GameCommonStruct.kFENVORIAColor_DIAMOND;
	
	// Both fades restart from the beginning so a quick second change replays the animation instead
	// of continuing the old one.
	Diamond_HudTweenAlpha_Text.ResetToBeginning();
	Diamond_HudTweenAlpha_Text.enabled = true;

	Diamond_TweenAlpha_Text.ResetToBeginning();
	Diamond_TweenAlpha_Text.enabled = true;
	
	// Gains pulse with the _B tween and losses with the _S tween.
	if( 0 < l )
	{
		Diamond_TweenScale_B.ResetToBeginning();
		Diamond_TweenScale_B.enabled = true;
	}
	else
	{
		Diamond_TweenScale_S.ResetToBeginning();
		Diamond_TweenScale_S.enabled = true;
	}
}
// ---------------------------------------------------------
public  void  Set_Hud_Money( long i64Val, eSpecialPayType spt = eSpecialPayType.None )
{
	if( 0 == i64Val )
	{
		return;
	}

	if( eSpecialPayType.Day_Profit == spt )
	{
		// 밭.전 수입이면
		return;
	}

	// Any other pay type follows the same path as the diamond and HIGH variants.
	sbHudText.Length = 0;
	if( 0 < i64Val )
	{
		sbHudText.Append( string.Format( "+ {0:n0}", i64Val ) );
	}
	else
	{
		sbHudText.Append( string.Format( "- {0:n0}", Mathf.Abs( i64Val ) ) );
	}
	
	Money_HudLabel.text = sbHudText.ToString();
	Money_HudLabel.color = GameCommonStruct.kFENVORIAColor_Money;
	
	Money_HudTweenAlpha_Text.ResetToBeginning();
	Money_HudTweenAlpha_Text.enabled = true;

	Money_TweenAlpha_Text.ResetToBeginning();
	Money_TweenAlpha_Text.enabled = true;
	
	if( 0 < i64Val )
	{
		Money_TweenScale_B.ResetToBeginning();
		Money_TweenScale_B.enabled = true;
	}
	else
	{
		Money_TweenScale_S.ResetToBeginning();
		Money_TweenScale_S.enabled = true;
	}
}
// ---------------------------------------------------------
public  void  Set_Hud_HIGH( long l, eSpecialPayType spt = eSpecialPayType.None )
{
	if( 0 == l )
	{
		return;
	}

	sbHudText.Length = 0;
	if( 0 < l )
	{
		sbHudText.Append( string.Format( "+ {0:n0}", l ) );
	}
	else
	{
		sbHudText.Append( string.Format( "- {0:n0}", Mathf.Abs( l ) ) );
	}
	
	HIGH_HudLabel.text = sbHudText.ToString();
	HIGH_HudLabel.color = GameCommonStruct.kFENVORIAColor_HIGH_02;
	
	HIGH_HudTweenAlpha_Text.ResetToBeginning();
	HIGH_HudTweenAlpha_Text.enabled = true;

	HIGH_TweenAlpha_Text.ResetToBeginning();
	HIGH_TweenAlpha_Text.enabled = true;
	
	if( 0 < l )
	{
		HIGH_TweenScale_B.ResetToBeginning();
		HIGH_TweenScale_B.enabled = true;
	}
	else
	{
		HIGH_TweenScale_S.ResetToBeginning();
		HIGH_TweenScale_S.enabled = true;
	}
}
// ---------------------------------------------------------
public  void  Set_Hud_Heart( long l )
{
	// Same flow as the other Set_Hud_ methods, but without a main-label fade.
	if( 0 == l )
	{
		return;
	}

	sbHudText.Length = 0;
	if( 0 < l )
	{
		sbHudText.Append( string.Format( "+ {0:n0}", l ) );
	}
	else
	{
		sbHudText.Append( string.Format( "- {0:n0}", Mathf.Abs( l ) ) );
	}
	
	Heart_HudLabel.text = sbHudText.ToString();
	Heart_HudLabel.color = GameCommonStruct.kFENVORIAColor_HeartType;
	
	Heart_HudTweenAlpha_Text.ResetToBeginning();
	Heart_HudTweenAlpha_Text.enabled = true;
	
	if( 0 < l )
	{
		Heart_TweenScale_B.ResetToBeginning();
		Heart_TweenScale_B.enabled = true;
	}
	else
	{
		Heart_TweenScale_S.ResetToBeginning();
		Heart_TweenScale_S.enabled = true;
	}
}
// ---------------------------------------------------------
public  bool  GetClickedUIArea()
{
	return bClickedUIArea;
}
// ---------------------------------------------------------
public  void  OnPress_UIArea( GameObject ch )
{
	// Marks the UI as touched before forwarding, so world input handled elsewhere can check
	// GetClickedUIArea during the same touch.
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
public  void  Clicked_Panel_Status( GameObject ch )
{
	Open_CashStore();
}
// ---------------------------------------------------------
public  void  Open_CashStore()
{	
	// Each guard returns before the store icon is reset or the window opens; only the tutorial
	// case plays a sound.
	if( loadsave.IsTutorialStatus() )
	{
		// 튜토리얼 중에는 더 이상 캐시창 열 수 없도록
		m_GAMELOGIC.GetComponent< GameOnOffManager>().Spawn_SoundEffect( eGameSoundEffectType.Open_Insufficient );
		return;
	}

	// While an X window is open the store can only replace the room inventory window.
	if( m_GAMELOGIC.GetComponent< GameOnOffManager >().IsVisible_X_Window() )
	{
		// 인벤토리에서는 캐시창 열 수 잇도록
		if( eUIWindowType_X.Room_Inventory != m_GAMELOGIC.GetComponent< GameOnOffManager>().m_CurrentWindowType_X )
		{
			return;
		}
	}
	
	if( m_GAMELOGIC.GetComponent< GameOnOffManager >().IsVisible_Y_MessageBox() )
	{
		return;
	}
	
	// Heart uses tab 0, Money and HIGH share tab 1, Diamond uses 2 and Others 3; any other cost
	// type keeps tab 0.
	int	nCountryTabIndex = 0;
	switch( m_LastInsufficientCostType )
	{
		case eGameCostType.Money:		nCountryTabIndex = 1; break;
		case eGameCostType.Heart:		nCountryTabIndex = 0; break;
		case eGameCostType.HIGH:		nCountryTabIndex = 1; break;
		case eGameCostType.Diamond:		nCountryTabIndex = 2; break;
		case eGameCostType.Others:		nCountryTabIndex = 3; break;
	}
	
	// Stops the store icon's alpha tween and restores it to white before the store opens.
	Insufficient_Confirm();

	m_GAMELOGIC.GetComponent< GameOnOffManager >().SetOnOff_X_Window( eUIWindowType_X.CashStore, nCountryTabIndex );
}
// ---------------------------------------------------------

public  void  Refresh_UI()
{
	// Refreshes every counter from saved data; Refresh_Heart redraws only if a heart value changed
	// since its last call.
	Refresh_Diamond();
	Refresh_Money();
	Refresh_HIGH();
	Refresh_Heart();
}

public  void  Refresh_Diamond()
{
	SetUIValue_Diamond( loadsave.Get_Diamond_UIValue() );
}

public  void  Refresh_Money()
{
	SetUIValue_Money( loadsave.Get_Money_UIValue() );
	SetUIValue_ExtraMoney( loadsave.Get_ExtraMoney_UIValue() );
}

public  void  Refresh_HIGH()
{
	SetUIValue_HIGH( loadsave.Get_HIGH_UIValue() );
}

public  void  Update_Heart_1Sec()
{
	// Each call counts one second. While unlimited time remains it counts down and the
	// regeneration timer is held at 180; at or above the maximum the timer is also held at 180.
	if( 0 < loadsave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec )
	{
		loadsave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec--;
		
		loadsave.m_S_Heart_Generation_LeftTime_Sec = 180;
	}
	else if( loadsave.Get_Heart_UIValue() >= loadsave.m_Current_MAX_HEART_VALUE )
	{
		loadsave.m_S_Heart_Generation_LeftTime_Sec = 180;
	}
	else
	{
		loadsave.m_S_Heart_Generation_LeftTime_Sec--;
		
		if( 0 >= loadsave.m_S_Heart_Generation_LeftTime_Sec )
		{
			long	distValue = loadsave.m_Current_Heart_Generation_Value;
			// The gain is clamped to the maximum. Example: max 100, current 95, generation value
			// 10 gives a gain of 100 - 95 = 5.
			if( loadsave.m_Current_MAX_HEART_VALUE <  loadsave.Get_Heart_UIValue() + loadsave.m_Current_Heart_Generation_Value )
			{
				distValue = loadsave.m_Current_MAX_HEART_VALUE -  loadsave.Get_Heart_UIValue();
			}
			
			// The gain goes through GameOnOffManager, then the timer restarts at 180 seconds.
			onoffmgr.Apply_Value_Heart( distValue );
			loadsave.m_S_Heart_Generation_LeftTime_Sec = 180;
		}
	}
}

public  void  Refresh_Heart()
{
	bool	bNeedToUpdate = false;
	// Compares the four cached values with saved data and redraws once if any differs. When all
	// still match, including the initial zeros on the first call, the label is left as it is.
	if( cH  != loadsave.Get_Heart_UIValue() ) { cH  = loadsave.Get_Heart_UIValue();  bNeedToUpdate = true; }
	if( cM  != loadsave.m_S_Heart_Generation_LeftTime_Sec ) { cM  = loadsave.m_S_Heart_Generation_LeftTime_Sec; bNeedToUpdate = true; }
	if( cgv != loadsave.m_Current_Heart_Generation_Value ) { cgv = loadsave.m_Current_Heart_Generation_Value; bNeedToUpdate = true; }
	if( cgw != loadsave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec ) { cgw = loadsave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec; bNeedToUpdate = true; }
	
	if( bNeedToUpdate )
	{
		SetUIValue_Heart( cH, cM, cgv, cgw );
	}
}
// ---------------------------------------------------------

public  void  SetVisible_StoreIcon( bool bVisible )
{
	m_StoreIcon.SetActive( bVisible );
}

public  void  Insufficient_Cost( eGameCostType ect )
{
	// Only records the cost type; Open_CashStore reads it later to pick the tab.
	m_LastInsufficientCostType = ect;
}
void  Insufficient_Confirm()
{
	// Resetting and then disabling the tween leaves the icon at the tween's start value, and the
	// color is then forced to white.
	m_StoreIcon.GetComponent< TweenAlpha >().ResetToBeginning();
	m_StoreIcon.GetComponent< TweenAlpha >().enabled = false;
	
	m_StoreIcon.GetComponent< UIWidget >().color = Color.white;
}

public  void  Show_CountIcon( long i64Change )
{
	// Zero counts as a gain and shows green; only negative changes show red.
	if( 0 <= i64Change )
	{
		tUISprite_CountIcon.color = Color.green;
	}
	else
	{
		tUISprite_CountIcon.color = Color.red;
	}
	
	m_CountIcon.SetActive( true );
	
	CountIcon_TweenAlpha.ResetToBeginning();
	CountIcon_TweenAlpha.enabled = true;
}

public  void  OnGameInit()
{
	m_CountIcon.SetActive( false );
	
	// The data components are fetched only once, so repeated OnGameInit calls keep the first
	// references.
	if( null == loadsave )
	{
		loadsave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >();
	}
	
	if( null == onoffmgr )
	{
		onoffmgr = m_GAMELOGIC.GetComponent< GameOnOffManager >();
	}

	Money_HudLabel = m_Money_Hud_Label.GetComponent< UILabel >();
	Heart_HudLabel = m_Heart_Hud_Label.GetComponent< UILabel >();
	HIGH_HudLabel = m_HIGH_Hud_Label.GetComponent< UILabel >();
	Diamond_HudLabel = m_Diamond_Hud_Label.GetComponent< UILabel >();

	Money_HudTweenAlpha_Text = m_Money_Hud_Label.GetComponent< TweenAlpha >();
	Heart_HudTweenAlpha_Text = m_Heart_Hud_Label.GetComponent< TweenAlpha >();
	HIGH_HudTweenAlpha_Text = m_HIGH_Hud_Label.GetComponent< TweenAlpha >();
	Diamond_HudTweenAlpha_Text = m_Diamond_Hud_Label.GetComponent< TweenAlpha >();

	Money_TweenAlpha_Text = m_Money_Label.GetComponent< TweenAlpha >();
	HIGH_TweenAlpha_Text = m_HIGH_Label.GetComponent< TweenAlpha >();
	Diamond_TweenAlpha_Text = m_Diamond_Label.GetComponent< TweenAlpha >();
	
	tUISprite_CountIcon = m_CountIcon.GetComponent< UISprite >();
	CountIcon_TweenAlpha = m_CountIcon.GetComponent< TweenAlpha >();
	
	TweenScale[] components;
	
	// Needs at least two TweenScale components on each sprite; their order on the object decides
	// which one becomes _B and which _S.
	components = m_Money_Sprite.GetComponents< TweenScale >();
	Money_TweenScale_B = components[0];
	Money_TweenScale_S = components[1];
	
	components = m_Heart_Sprite.GetComponents< TweenScale >();
	Heart_TweenScale_B = components[0];
	Heart_TweenScale_S = components[1];
	
	components = m_HIGH_Sprite.GetComponents< TweenScale >();
	HIGH_TweenScale_B = components[0];
	HIGH_TweenScale_S = components[1];
	
	components = m_Diamond_Sprite.GetComponents< TweenScale >();
	Diamond_TweenScale_B = components[0];
	Diamond_TweenScale_S = components[1];
}
// ---------------------------------------------------------

public  void  OnGameLoaded()
{
	// Loads the counters from saved data and clears any leftover store icon flash.
	Refresh_UI();
	Insufficient_Confirm();
}

// ---------------------------------------------------------
public  void  SetVisible_Background( bool bVisible )
{
	// On every platform except iPhone this method does nothing and the background stays as Start
	// left it.
	if( RuntimePlatform.IPhonePlayer != Application.platform )
	{
		return;
	}
	
	if( null == Background_TweenAlpha )
	{
		Background_TweenAlpha = m_Background_Clear.GetComponent< TweenAlpha >();
	}
	
	m_Background_Clear.SetActive( true );
	
	Background_TweenAlpha.ResetToBeginning();
	// The tween is reset and stopped first, so showing leaves the background at the tween's start
	// value.
	Background_TweenAlpha.enabled = false;
	
	// Hiding restarts the tween from its start so it plays through.
	if( false == bVisible )
	{
		Background_TweenAlpha.enabled = true;
	}
}
// ---------------------------------------------------------
void  Start()
{
	// The background starts inactive; SetVisible_Background activates it.
	m_Background_Clear.SetActive( false );
}
// ---------------------------------------------------------
void  Update()
{
}
// ---------------------------------------------------------
void  LateUpdate()
{
	// Clears the flag once no finger is on the screen; with no touch input touchCount is 0, so it
	// clears in the first LateUpdate after the click.
	if( true == bClickedUIArea )
	{
		if( 0 == Input.touchCount )
		{
			bClickedUIArea = false;
		}
	}
}
// ---------------------------------------------------------
// ---------------------------------------------------------
} // public class Panel_Status

} // namespace GameLogic
