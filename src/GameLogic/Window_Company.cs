/*
 * Runs the company window. It switches between three tab contents and forwards presses and clicks
 * on the window area to a UI event handler. It also passes game init, game load and fade events on
 * to its sibling components on the same GameObject: Window_Company_Information,
 * Window_Company_ProductAll and Window_Company_Setup. The press and click handlers set
 * m_bClicked_UIArea, which LateUpdate clears once no touches remain, and GetClickedUIArea reads
 * it. OnEnable updates the new-item icon only after GameLogicData reports that it is ready.
 */
using UnityEngine;

namespace GameLogic
{
	public class Window_Company : MonoBehaviour {

		public GameObject m_GAMELOGIC;
		public GameObject m_UI_Event_Handler;
		public GameObject	m_Panel_Company_New_Icon;

		/// <summary>
		/// Stays true for as long as any touch remains after a press or click; where
		/// Input.touchCount stays 0, it is cleared in the first LateUpdate after the press.
		/// </summary>
		private bool m_bClicked_UIArea = false;

		// Tab
		public GameObject
			m_Tab_Information,
			m_Tab_Highlight_Information,
			m_Tab_ProductAll,
			m_Tab_Highlight_ProductAll,
			m_Tab_Setup,
			m_Tab_Highlight_Setup,
			m_Content_Information,
			m_Content_ProductAll,
			m_Content_Setup
			;

	public void Force_RefreshUI_FocusTab_For_CashStore()
	{
	}


	public void SetOnOff_Internal_Camera( bool p_bOnOff )
	{
		// The item camera belongs to the ProductAll component on this same GameObject, so that
		// component must be attached here.
		GetComponent<Window_Company_ProductAll>().SetOnOff_ItemCamera( p_bOnOff );
	}

	public void OnStart_Fade( int p_nBuildingIndex )
	{
	}

	public void OnFinish_Fade()
	{
		GetComponent<Window_Company_ProductAll>().Container_Reposition();
	}


	public void Check_New( )
	{
		bool
		p_bNew = false;
		
		// The new-item icon simply mirrors ProductAll's Check_New result, shown when true and
		// hidden when false.
		p_bNew = GetComponent<Window_Company_ProductAll>().Check_New( );
		
		m_Panel_Company_New_Icon.SetActive( p_bNew );
	}
	
	public void Check_Lock(  )
	{
	}

	void OnDisable() {
	}
	
	void OnEnable()
	{
		// Until the game data is ready this returns early, so enabling the window before loading
		// leaves the icon as it was.
		if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) { return; }
		
		Check_New();
		Check_Lock();
	}
	
	public bool GetClickedUIArea ( )
	{
		return m_bClicked_UIArea;
	}
	
	public void OnPress_UIArea( )
	{
		m_bClicked_UIArea = true;
		
		m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea( );
	}
	
	public void OnClick_UIArea( )
	{
		m_bClicked_UIArea = true;
		
		m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea( );
	}
	
	public void OnClick_CLOSE ( GameObject p_BtnGameObject = null )
	{
		m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Company_Click_CLOSE();
	}
	
	/// <summary>
	/// All three highlights are first reset to the normal color and then one is highlighted: 0 for
	/// information, 1 for the product list, 2 for setup. Any other value still spawns the fade and
	/// resets the highlights, but leaves every highlight normal and changes no content.
	/// </summary>
	public void SetTabIndex( int p_nType )
	{
		m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_ZFade();
		
		m_Tab_Highlight_Information.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
		m_Tab_Highlight_ProductAll.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
		m_Tab_Highlight_Setup.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

		switch( p_nType )
		{
		case 0:
			m_Tab_Highlight_Information.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
			m_Content_Information.SetActive( true );
			m_Content_ProductAll.SetActive( false );
			m_Content_Setup.SetActive( false );
			break;
		case 1:
			m_Tab_Highlight_ProductAll.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
			m_Content_Information.SetActive( false );
			m_Content_ProductAll.SetActive( true );
			m_Content_Setup.SetActive( false );
			break;
		case 2:
			m_Tab_Highlight_Setup.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
			m_Content_Information.SetActive( false );
			m_Content_ProductAll.SetActive( false );
			m_Content_Setup.SetActive( true );
			break;
		}
	}
	
	public void OnClick_Tab1 ( GameObject p_BtnGameObject = null )
	{
		SetTabIndex( 0 );
	}
	
	public void OnClick_Tab2 ( GameObject p_BtnGameObject = null )
	{
		SetTabIndex( 1 );
	}
	
	public void OnClick_Tab3 ( GameObject p_BtnGameObject = null )
	{
		SetTabIndex( 2 );
	}

	/// <summary>
	/// Each of the three sibling components must be attached, or GetComponent returns null and the
	/// call throws.
	/// </summary>
	public void OnGameInit()
	{
		GetComponent<Window_Company_Information>().OnGameInit();
		GetComponent<Window_Company_ProductAll>().OnGameInit();
		GetComponent<Window_Company_Setup>().OnGameInit();
	}
	
	public void OnGameLoaded()
	{
		GetComponent<Window_Company_Information>().OnGameLoaded();
		GetComponent<Window_Company_ProductAll>().OnGameLoaded();
		GetComponent<Window_Company_Setup>().OnGameLoaded();
	}


		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {

		}
		
		void LateUpdate()
		{
			if( m_bClicked_UIArea )
			{
				if( 0 == Input.touchCount )
				{
					m_bClicked_UIArea = false;
				}
			}
		}
	}
}
