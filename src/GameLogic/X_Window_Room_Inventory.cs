/*
 * Front for the room inventory window. It forwards most work to the X_Window_Room_Inventory_Common
 * and seed-info components on the same object, which OnGameInit or Start caches before use.
 * Showing the window disables the message block's collider and lowers its tint alpha, and hiding
 * it reverses both. A fade is spawned on enable once game data is ready. m_Clicked records presses
 * on the window for GetClickedUIArea, and LateUpdate clears it once no touches remain.
 */
using UnityEngine;

namespace GameLogic
{
	public class X_Window_Room_Inventory : MonoBehaviour
	{
		// ############################################################
		public GameObject				m_GAMELOGIC;
		public GameObject 				m_UI_Event_Handler;

		private X_Window_Room_Inventory_Common	p_Manager;
		private X_Window_Room_Inventory_Common_Seed_Info	p_SeedInfo_Manager;

		public GameObject				m_X_Window_MessageBlock;
		public GameObject				m_X_Window_2D_Camera;
		public GameObject				m_X_Window_Block_Panel;
	
		private bool					m_Clicked = false;
		/// <summary>
		/// Message block tint: alpha 100/255 while the window is hidden and 0.1 while it is shown.
		/// </summary>
		private Color					m_Color_WindowPreview_Off = new Color( 0f,0f,0f,100f/255f );
		private Color					m_Color_WindowPreview_On = new Color( 0f,0f,0f,0.1f );


		// ############################################################

		public X_Window_Room_Inventory ()
		{
		}

		public void		Force_RefreshUI_FocusTab_For_CashStore()
		{
			p_Manager.Force_RefreshUI_FocusTab_For_CashStore();
		}
		
		public void		SetOnOff_ItemCamera( bool OnOff )
		{
			p_Manager.SetOnOff_ItemCamera( OnOff );
		}
		
		public void OnStart_Fade( int   UILayer )
		{
		}

		/// <summary>
		/// When the fade ends, the item container is repositioned with argument 0.
		/// </summary>
		public void OnFinish_Fade()
		{
			p_Manager.Container_Reposition( 0 );
		}

		private void OnDisable()
		{
			m_X_Window_MessageBlock.GetComponent<BoxCollider>().enabled = true;
			m_X_Window_MessageBlock.GetComponent<UISprite>().color = m_Color_WindowPreview_Off;
		}
		
		/// <summary>
		/// The collider and tint change before the readiness check, so they apply even when the
		/// fade is skipped.
		/// </summary>
		private void OnEnable()
		{
			m_X_Window_MessageBlock.GetComponent<BoxCollider>().enabled = false;
			m_X_Window_MessageBlock.GetComponent<UISprite>().color = m_Color_WindowPreview_On;
			
			if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() )
				return;
			
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_ZFade();
		}
		

		public void		Start_Zoltar()
		{
			m_X_Window_2D_Camera.SetActive( false );
			m_X_Window_Block_Panel.SetActive( false );
		}
		
		/// <summary>
		/// Undoes Start_Zoltar and turns the item camera object and its Camera component back on.
		/// It then lets the seed-info component apply the upgrade result.
		/// </summary>
		public void		End_Zoltar()
		{
			m_X_Window_2D_Camera.SetActive( true );
			m_X_Window_Block_Panel.SetActive( true );

			p_Manager.m_Item_Camera.SetActive( true );
			p_Manager.m_Item_Camera.GetComponent<Camera>().enabled = true;
			
			p_SeedInfo_Manager.Zoltar_Result_Seed_Upgrade();			
		}
		

		public void		Check_New()
		{
			p_Manager.Check_New();
		}
		
		
		
		
		
		public bool GetClickedUIArea()
		{
			return m_Clicked;
		}
		
		public void OnPress_UIArea()
		{
			m_Clicked = true;
			
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
		}
		
		public void OnClick_UIArea()
		{
			m_Clicked = true;
			
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();			
		}
		
		/// <summary>
		/// Refreshes the cultivation room before GameOnOffManager closes the window.
		/// </summary>
		public void OnClick_CLOSE( GameObject go )
		{
			p_Manager.c_Room_Cultivation.RefreshUI_Safe();
			m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Room_Inventory_Click_CLOSE( go );		
		}
		
		// ############################################################
		// Default Interface
		// ############################################################
		
		public void OnGameInit()
		{
			// OnGameInit may run before Start, so the components are cached here too before
			// p_Manager.OnGameInit is called.
			if( null == p_Manager )
			{
				p_Manager = GetComponent<X_Window_Room_Inventory_Common>();
			}
			
			if( null == p_SeedInfo_Manager )
			{
				p_SeedInfo_Manager = GetComponent<X_Window_Room_Inventory_Common_Seed_Info>();
			}
			
			p_Manager.OnGameInit();
		}
		
		public void OnGameLoaded()
		{	
			p_Manager.OnGameLoaded();
		}
		
		private void Awake()
		{
		}
		
		void	Start () 
		{
			if( null == p_Manager )
			{
				p_Manager = GetComponent<X_Window_Room_Inventory_Common>();
			}
			
			if( null == p_SeedInfo_Manager )
			{
				p_SeedInfo_Manager = GetComponent<X_Window_Room_Inventory_Common_Seed_Info>();
			}
		}
	
		
		void	Update () 
		{
		}
		
		void LateUpdate()
		{		
			// Input.touchCount is 0 when nothing touches the screen, including under mouse input,
			// so the flag is cleared in the first LateUpdate in which no touch is active.
			if( m_Clicked && 0 == Input.touchCount )
			{
				m_Clicked = false;
			}
		}
	}
}
