/*
 * Slides a panel in from the left and back out by shifting its UISprite left and right anchors by
 * up to its width over m_fShowHideMoveSpeedTime seconds, swapping the show and hide buttons when a
 * slide ends. Do_Show and Do_Hide only set the mode and reset the clock, and Update moves the
 * panel each frame. With auto-hide on and the panel fully shown, it hides itself after
 * m_fAutoHideTime idle seconds. A user show turns auto-hide off, and a hide turns it back on.
 */
using UnityEngine;

public class ShowHideControl_Panel_Task : MonoBehaviour 
{
	// data
	public GameObject m_ShowHideTarget;
	public GameObject m_ShowHideTarget_Content;
	
	public float	m_fShowHideMoveSpeedTime	= 1.0f;
	
	/// <summary>
	/// Panel width and its resting anchor offsets, read once in Start. All slide positions are
	/// computed from them.
	/// </summary>
	private int		m_Width; // UISprite (left - right)
	private int		m_Org_Left;
	private int		m_Org_Right;
	/// <summary>
	/// Last slide offset computed by Update, between 0 and m_Width.
	/// </summary>
	private int		m_MoveStep;
	
	private float	m_fShowHideElapsedTime = 0f;
	
	//--------------------------------------
	public bool		m_bUseAutoHide;
	public float	m_fAutoHideTime = 5f;
	private float	m_fAutoHideTimer;
	
	//--------------------------------------
	public GameObject m_HideBtn;
	public GameObject m_ShowBtn;
	
	
	
	//----------------------------------------------
	private void ShowTarget()
	{
		// 사용자 마우스 터치로 인한 컨트롤.
		m_bUseAutoHide = false; // 자동 숨김 사용안함 !!!!!
		
		// A show by the user turns auto-hide off; calling Do_Show directly leaves the flag alone.
		Do_Show();
	}
	
	//--------------------------------------
	public void Do_Show()
	{
		m_fShowHideElapsedTime = 0f;
		m_eShowHideMode = eShowHideModeType.ShowRight;
		
		// When no slide is left to run, as with a zero width, the panel just appears without
		// sliding.
		if( m_MoveStep >= m_Width )
		{
			m_eShowHideMode = eShowHideModeType.None;
		}
		
		
		m_ShowBtn.SetActive(false);
		m_ShowHideTarget.SetActive(true);
		m_ShowHideTarget_Content.SetActive(true);
	}
	
	
	
	//----------------------------------------------
	public void HideTarget()
	{
		// 사용자 마우스 터치로 인한 컨트롤.
		if( m_eShowHideMode == eShowHideModeType.HideLeft ) // 외... 예외
			return;
		
		// 자동숨김 사용하는 걸로
		m_bUseAutoHide = true;
		
		
		// 숨기기
		Do_Hide();
	}
	
	//--------------------------------------
	public void Do_Hide()
	{
		m_fShowHideElapsedTime = 0f;
		m_eShowHideMode = eShowHideModeType.HideLeft;
		
		// A zero width hides the panel at once with no slide. HideTarget, which also re-enables
		// auto-hide, ignores calls made while already hiding.
		if( m_Width <= 0 )
		{
			m_eShowHideMode = eShowHideModeType.None;
			
			m_ShowHideTarget.SetActive(false);
			m_ShowHideTarget_Content.SetActive(false);
		}
		
		
		m_HideBtn.SetActive(false);
	}
	
	
	//----------------------------------------------
	
	
	
	//----------------------------------------------
	private enum eShowHideModeType
	{
		None = 0,
		ShowRight,
		HideLeft,
	}
	
	
	private eShowHideModeType	m_eShowHideMode;
	
	//----------------------------------------------
	private void Start () 
	{
		m_eShowHideMode = eShowHideModeType.None;
		
		m_Width			= m_ShowHideTarget.GetComponent<UISprite>().width;
		m_Org_Left		= (int)m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute;
		m_Org_Right		= (int)m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute;
		
		
		// The panel starts hidden. The hide slide still runs in Update on the inactive panel and
		// ends by showing the show button.
		HideTarget();
		
		m_ShowHideTarget.SetActive(false);
		m_ShowHideTarget_Content.SetActive(false);
	}
	
	//----------------------------------------------
	private void Update () 
	{
		if( m_eShowHideMode == eShowHideModeType.None )
		{
			//-----------------------
			if( m_bUseAutoHide == true ) // 자동숨김 사용하고
			{
				// The timer advances only while fully shown, as signalled by the hide button, and
				// is zeroed during any slide.
				if( m_HideBtn.active == true ) // 표시되는 상태에서만
				{
					m_fAutoHideTimer += Time.deltaTime;
					
					if( m_fAutoHideTimer > m_fAutoHideTime ) // 마지막 갱신이 일정 시간 지남
					{
						m_fAutoHideTimer = 0f;
						HideTarget();
					}
				}
			}
			
			return;
		}
		
		m_fShowHideElapsedTime += Time.deltaTime;
		m_fAutoHideTimer = 0f;
		
		switch( m_eShowHideMode )
		{
			//-------------------------------------------
			case eShowHideModeType.ShowRight:
			{
				if( m_fShowHideElapsedTime > m_fShowHideMoveSpeedTime )
				{
					m_eShowHideMode = eShowHideModeType.None;
					
					//---------------
					m_HideBtn.SetActive(true);
					
					m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute	= m_Org_Left;
					m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute	= m_Org_Right;
				}
				else
				{
					// The show offset runs from -m_Width to 0. For example, with width 300 and a
					// duration of 1 s, the step at 0.5 s is 150, so the anchors sit 150 left of
					// rest.
					m_MoveStep = (int)(m_Width * (m_fShowHideElapsedTime / m_fShowHideMoveSpeedTime));
					
					m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute	= m_Org_Left + m_MoveStep - m_Width;
					m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute	= m_Org_Right + m_MoveStep - m_Width;
				}
			}
			break;
			
			//-------------------------------------------
			case eShowHideModeType.HideLeft:
			{
				if( m_fShowHideElapsedTime > m_fShowHideMoveSpeedTime )
				{
					m_eShowHideMode = eShowHideModeType.None;
					
					//---------------
					m_ShowBtn.SetActive(true);
					
					m_ShowHideTarget.SetActive(false);
					m_ShowHideTarget_Content.SetActive(false);
					
					// Park the anchors one width left of rest, where the next show slide begins.
					m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute	= m_Org_Left - m_Width;
					m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute	= m_Org_Right - m_Width;
				}
				else
				{
					m_MoveStep = (int)(m_Width * (m_fShowHideElapsedTime / m_fShowHideMoveSpeedTime));
					
					m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute	= m_Org_Left - m_MoveStep;
					m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute	= m_Org_Right - m_MoveStep;
				}
			}
			break;
		}
	}
	
}
