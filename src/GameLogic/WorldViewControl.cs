/*
 * Drives the scrolling world map from touch input: pinch zoom on the orthographic camera,
 * one-finger drags that scroll the map, and taps that select a region. Each frame, UpdateInput
 * runs the three gesture handlers only when no UI element or point was clicked and the camera is
 * active. Update_PosCorrection then clamps the camera vertically inside the world heights.
 * Horizontal scrolling moves the shared UV offset of the three layer materials and wraps it within
 * ±1. Vertical scrolling moves the camera itself. With interpolation on, scroll input collects in
 * a pending amount that TestInterpolationMove releases a fraction at a time. Region selection goes
 * through Set_SelectRegion, which a tutorial lock can restrict to one region.
 */
using UnityEngine;

namespace GameLogic
{
public class WorldViewControl : MonoBehaviour 
{
    // Objects
    public GameObject m_objUIEventHandler = null;
    /// <summary>
    /// The HUD, land and night layers all receive the same mainTextureOffset, so they scroll
    /// together.
    /// </summary>
    public GameObject m_objWorld_Layer1_Hud;
    public GameObject m_objWorld_Layer2_Land;
    public GameObject m_objWorld_Layer3_Night;
    public Camera m_objMainCamera;
    public GameObject m_GAMELOGIC;
    public GameObject m_Panel_MainControl;
    /// <summary>
    /// Both references are cached in Start. Changed_OrthographicSize uses the load/save component.
    /// </summary>
    GameLogicData_LoadSave m_GameLogicData_LoadSave;
    Panel_MainControl m_Panel_MainControl_Panel;
    
    // Zoom In/Out Value
    public float m_PinchZoom_Speed = 1f;
    
    // Internal variables
    Vector2 m_Touch_p0 = new Vector2(0,0);
    /// <summary>
    /// Current finger separation vector. m_Touch_p1 holds the separation from the previous frame.
    /// </summary>
    Vector2 m_Touch_p1 = new Vector2(0,0);
    Vector2 m_Touch_old_p0 = new Vector2(0,0);
    Vector2 m_Touch_old_p1 = new Vector2(0,0);
    /// <summary>
    /// Current separation length minus previous separation length. Negative means the fingers moved
    /// closer.
    /// </summary>
    float m_TouchesMagnitude;
    /// <summary>
    /// True while a two-finger pinch is in progress. It is cleared when fewer than two touches
    /// remain or the UI takes the input.
    /// </summary>
    bool m_Touch_ZoomIn = false;
    
    /// <summary>
    /// World point under the pinch midpoint. (0,0) is used as "no target".
    /// </summary>
    Vector2 m_ZoomIn_TargetPos = new Vector2(0,0);
    Vector2 m_ZoomIn_Center = new Vector2(0,0);
    /// <summary>
    /// Offset from the screen-center world point to the pinch target, scaled before it is passed to
    /// ScrollXY.
    /// </summary>
    Vector2 m_ZoomIn_Dist = new Vector2(0,0);
    
    // Touch Scroll
    public Vector2 m_uvAutoAnimationRate = new Vector2(0f, 0f);
    /// <summary>
    /// Horizontal map scroll as a texture UV offset. It is kept within ±1 by subtracting or adding
    /// 1.
    /// </summary>
    public Vector2 m_uvOffset = Vector2.zero;
    bool m_Touch_Scroll = false;
    /// <summary>
    /// World point of the finger after the latest drag step. It is compared against the stored
    /// current point to get the movement.
    /// </summary>
    Vector3 m_vec3Touch_PreviousWorldPosition = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Stored point minus new point, in world units. Its x and y are the scroll amounts passed to
    /// ScrollXY.
    /// </summary>
    Vector3 m_vec3Touch_Movement = new Vector3(0f, 0f, 0f);
    Vector3 m_vec3Touch_CurrentWorldPosition = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Reused scratch vector for screen-to-world conversions. CheckArea leaves it holding the
    /// tapped world point.
    /// </summary>
    Vector3 m_vec3ScreenCoordinates = new Vector3(0f, 0f, 0f);
    
    // 보간 이동 관련 멤버 변수들 - S
    public bool m_bUseInterpolationMove = true;
    /// <summary>
    /// Divisor for easing: each frame, 1/Div of the pending movement is applied.
    /// </summary>
    public float m_fInterpolationMove_Div = 10f;
    public float m_fInterpolationMove_Mul = 1f;
    /// <summary>
    /// Pending scroll not yet applied. x is in UV units and y is in world units.
    /// </summary>
    Vector2 m_uvInterpolationMove = Vector2.zero;
    /// <summary>
    /// The share of the pending movement applied this frame.
    /// </summary>
    Vector2 m_moveDividedUV = Vector2.zero;
    /// <summary>
    /// Handles two-finger input. The first frame of a pinch only records the finger positions and
    /// the zoom target. Later frames with a moved finger change the camera size by the change in
    /// finger distance.
    /// </summary>
    void Update_PinchZoom()
    {
        if (2 == Input.touchCount)
        {
            // A pinch restarts whenever either finger has just touched down, so the baseline never
            // spans a lift and re-press.
            if (false == m_Touch_ZoomIn || 
                ((TouchPhase.Began == Input.GetTouch(0).phase || TouchPhase.Began == Input.GetTouch(1).phase)))
            {
                // newly Begin
                m_Touch_old_p0 = Input.GetTouch(0).position;
                m_Touch_old_p1 = Input.GetTouch(1).position;
                m_Touch_ZoomIn = true;
                
                // The pinch midpoint in screen pixels becomes the world target that later
                // shrinking steps scroll toward.
                HelpZoomIn_RepositionScroll_SetTarget((Input.touches[0].position.x + Input.touches[1].position.x) / 2f,
                                                      (Input.touches[0].position.y + Input.touches[1].position.y) / 2f);
                return;
            }
        }
                                                  
        if( 2 == Input.touchCount )
        {
            // Frames where both fingers are stationary change nothing and keep the old baseline.
            if ( TouchPhase.Moved == Input.GetTouch(0).phase ||
                 TouchPhase.Moved == Input.GetTouch(1).phase)
                {
                m_Touch_p0 = Input.GetTouch(0).position - Input.GetTouch(1).position;
                m_Touch_p1 = m_Touch_old_p0 - m_Touch_old_p1;
                // Example: fingers that were 200 px apart and are now 180 px apart give -20.
                m_TouchesMagnitude = m_Touch_p0.magnitude - m_Touch_p1.magnitude;
                
                if (false == m_Touch_ZoomIn)
                {
                    // newly Begin
                    m_Touch_old_p0 = Input.GetTouch(0).position;
                    m_Touch_old_p1 = Input.GetTouch(1).position;
                    m_Touch_ZoomIn = true;
                    
                    HelpZoomIn_RepositionScroll_SetTarget((Input.touches[0].position.x + Input.touches[1].position.x) / 2f,
                                                          (Input.touches[0].position.y + Input.touches[1].position.y) / 2f);
                    return;
                }
                
                // Move OK, Zoom In/Out !!
                if (0 > m_TouchesMagnitude)
                {
                    // Zoom In(확대) !!
                    if (m_objMainCamera.orthographic)
                    {
                        float zoomInSize = m_objMainCamera.orthographicSize;
                        // With m_PinchZoom_Speed 1, a -20 change grows the size by 20, capped at
                        // ZoomIn_Max.
                        float deltaZoomSize = (((Mathf.Abs(m_TouchesMagnitude)) * m_PinchZoom_Speed));
                        
                        zoomInSize = zoomInSize + deltaZoomSize;
    
                        if (zoomInSize > StaticDataSingleton.ZoomIn_Max)
                        {
                            // Set Max DataSingleton
                            zoomInSize = StaticDataSingleton.ZoomIn_Max; 
                        }
                        
                        // Growing the size drops the pinch target, so any later shrink does not
                        // drift toward the old point.
                        HelpZoomIn_RepositionScroll_ClearTarget();
                        
                        m_objMainCamera.orthographicSize = zoomInSize;
                    }
                    else
                    {
                        // For a perspective camera the field of view moves by a fixed step of the
                        // speed per frame, whatever the finger distance, and is clamped to 15..90
                        // degrees.
                        m_objMainCamera.fieldOfView = Mathf.Clamp((m_objMainCamera.fieldOfView + ((1) * m_PinchZoom_Speed)), 15f, 90f);
                    }
                }
                else
                {
                    // Zoom Out(축소) !!
                    if (m_objMainCamera.orthographic)
                    {
                        float zoomOutSize = m_objMainCamera.orthographicSize;
                        float deltaZoomSize = (Mathf.Abs(m_TouchesMagnitude)) * m_PinchZoom_Speed;
                        
                        zoomOutSize = zoomOutSize - deltaZoomSize;
                        
                        // At the ZoomOut_Min floor the view does not recenter toward the pinch
                        // point.
                        if (zoomOutSize < StaticDataSingleton.ZoomOut_Min)
                        {
                            zoomOutSize = StaticDataSingleton.ZoomOut_Min;
                        }
                        else
                        {
                            // Shifts the view toward the pinch target in proportion to how much
                            // the size shrank this frame.
                            HelpZoomIn_RepositionScroll( deltaZoomSize );
                        }
                        
                        
                        m_objMainCamera.orthographicSize = zoomOutSize;
                        // May trigger the one-time zoom help tip once the size drops below 400.
                        Changed_OrthographicSize();
                    }
                    else
                    {
                        m_objMainCamera.fieldOfView = Mathf.Clamp((m_objMainCamera.fieldOfView - ((1) * m_PinchZoom_Speed)), 15f, 90f);
                    }
                }
                
                // The baseline moves to the current positions, so the next frame measures only new
                // movement.
                m_Touch_old_p0 = Input.GetTouch(0).position;
                m_Touch_old_p1 = Input.GetTouch(1).position;
                return;
            }
        }
        else if( 2 > Input.touchCount )
        {
            // Ends the pinch, so the next two-finger contact starts a fresh baseline and target.
            m_Touch_ZoomIn = false;
            HelpZoomIn_RepositionScroll_ClearTarget();
        }
    }
    
    /// <summary>
    /// Interpolation mode reports movement while more than 0.5 remains pending on either axis.
    /// Direct mode reports movement while any touch is in the Moved phase.
    /// </summary>
    public bool IsMoving()
    {
        if(m_bUseInterpolationMove)
        {
            if( 0.5f < Mathf.Abs(m_uvInterpolationMove.x) || 0.5f < Mathf.Abs(m_uvInterpolationMove.y))
            {
                return true;
            }
        }
        else
        {
            if (0 < Input.touchCount)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if(Input.GetTouch(i).phase == TouchPhase.Moved)
                        return true;
                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// Applies a scroll step. x becomes UV by dividing by 2048, and y moves the camera vertically
    /// within the world heights. In interpolation mode both go into the pending amount instead.
    /// </summary>
    void ScrollXY(float x, float y)
    {
    	if(m_bUseInterpolationMove)
    	{
    		m_uvInterpolationMove.x += (x / 2048f) * m_fInterpolationMove_Mul;
            // y is stored in world units, not divided like x, because TestInterpolationMove uses
            // it to move the camera directly.
            m_uvInterpolationMove.y += (y * m_fInterpolationMove_Mul);
        }
        else
        {
            m_uvOffset.x += (x / 2048f);
            
            // The camera's top and bottom world edges are its y position plus or minus
            // orthographicSize.
            float orthographicHightRange = (m_objMainCamera.orthographicSize * 2f);
            float orthographicTopPosition = m_objMainCamera.transform.position.y + (orthographicHightRange / 2f);
            float orthographicBottomPosition = m_objMainCamera.transform.position.y - (orthographicHightRange / 2f);
            
          // Vertical scrolling happens only while the view is shorter than the land texture
          // height.
          if (m_objMainCamera.orthographicSize < (float)(StaticDataSingleton.m_GLandHeight / 2f))
                {
                // The sizes are compared as integers, so any size within the same whole number as
                // ZoomIn_Max blocks vertical scrolling.
                if((int)m_objMainCamera.orthographicSize == (int)StaticDataSingleton.ZoomIn_Max)
                        return;
                
                if(0 < y)
                {
                if (orthographicTopPosition < StaticDataSingleton.mWorldMaxHeight)
                        {
                            // Caps upward movement so the top edge lands exactly on the max. For
                            // example, with top 990, max 1000 and y 20, the camera moves 20 -
                            // (1010 - 1000) = 10.
                            if ((orthographicTopPosition + y) >= StaticDataSingleton.mWorldMaxHeight)
                                m_objMainCamera.transform.position += Vector3.up * (y - ((orthographicTopPosition + y) - StaticDataSingleton.mWorldMaxHeight));
                            else
                            m_objMainCamera.transform.position += Vector3.up * y;
                        }
                }
                else
                {
                    if((orthographicBottomPosition) > StaticDataSingleton.mWorldMinHeight)
                    {
                    // Caps downward movement at the min. For example, with bottom -90, min -100
                    // and y -20, the camera moves by -(-90 - (-100)) = -10.
                    if ((orthographicBottomPosition+y) < StaticDataSingleton.mWorldMinHeight)
                            m_objMainCamera.transform.position += Vector3.up * -(orthographicBottomPosition - StaticDataSingleton.mWorldMinHeight);
                        else
                           m_objMainCamera.transform.position += Vector3.up * y;
                    }
                }
            
        }
    }
}
    /// <summary>
    /// Stores the world point under the pinch midpoint and the world point at the screen center.
    /// Their difference is the recentering direction.
    /// </summary>
    void HelpZoomIn_RepositionScroll_SetTarget(float inX, float inY)
    {
        m_vec3ScreenCoordinates.x = inX;
        m_vec3ScreenCoordinates.y = inY;
        m_vec3ScreenCoordinates.z = 0f;
        m_ZoomIn_TargetPos = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
        
        m_vec3ScreenCoordinates.x = Screen.width / 2f;
        m_vec3ScreenCoordinates.y = Screen.height / 2f;
        m_vec3ScreenCoordinates.z = 0f;
        m_ZoomIn_Center = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
    }
    
    /// <summary>
    /// Only x and y are zeroed, which the (0,0) check in HelpZoomIn_RepositionScroll treats as "no
    /// target".
    /// </summary>
    void HelpZoomIn_RepositionScroll_ClearTarget()
    {
        m_ZoomIn_TargetPos.x = m_ZoomIn_TargetPos.y = 0f;
    }
    
    void HelpZoomIn_RepositionScroll(float deltaZoomSize)
    {
        // A target that lies exactly at world (0,0) is also treated as no target.
        if( m_ZoomIn_TargetPos.x == 0f && m_ZoomIn_TargetPos.y == 0f)
            return;
            
        m_ZoomIn_Dist = m_ZoomIn_TargetPos - m_ZoomIn_Center;
        // The scale is the share of the whole zoom range covered this frame. For example, an
        // offset of (100,50), delta 20 and a range of 400 scroll by (5,2.5).
        m_ZoomIn_Dist *= (deltaZoomSize / (StaticDataSingleton.ZoomIn_Max - StaticDataSingleton.ZoomOut_Min) );
        
        ScrollXY(m_ZoomIn_Dist.x, m_ZoomIn_Dist.y);
    }
    
    /// <summary>
    /// One-finger drag scrolling plus the constant auto-scroll. The handler runs for a single touch
    /// only, so it does not compete with pinch zoom.
    /// </summary>
    void Update_TouchScroll()
    {
        float scrollSpeedX = 0f;
        float scrollSpeedY = 0f;
        
        // Scene에서 터치 이벤트가 있는 경우 처리 - S
        // BUGFIX : 2012/12/15 - 터치 다운 없이 터치 시프트가 되는 경우 Scene 좌표 값을 변경 하지 않도록 조정 S
            if (1 != Input.touchCount)
            {
                //. no touch input
                m_Touch_Scroll = false;
            }
        
            // Touch-down anchors the drag at the finger's world point without scrolling.
            if (1 == Input.touchCount)
            {
                Touch _testTouch = Input.GetTouch(0);
                if (TouchPhase.Began == _testTouch.phase )
                {
                    m_vec3ScreenCoordinates.x = Input.touches[ 0 ].position.x;
                    m_vec3ScreenCoordinates.y = Input.touches[ 0 ].position.y;
                    m_vec3ScreenCoordinates.z = 0f;
                    
                    m_vec3Touch_CurrentWorldPosition = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
                    m_Touch_Scroll = true;
                    return;
                }
            }
        
            if( 1 == Input.touchCount )
            {
                Touch _testTouch = Input.GetTouch(0);
            if (TouchPhase.Moved == _testTouch.phase)
            {
                // A Moved event with no anchor, such as a finger left over from a pinch, only sets
                // the anchor. This keeps the map from jumping.
                if (false == m_Touch_Scroll)
                {
                    m_vec3ScreenCoordinates.x = Input.touches[ 0 ].position.x;
                    m_vec3ScreenCoordinates.y = Input.touches[ 0 ].position.y;
                    m_vec3ScreenCoordinates.z = 0f;
                    
                    m_vec3Touch_CurrentWorldPosition = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
                    m_Touch_Scroll = true;
                    return;
                }
                
                m_vec3ScreenCoordinates.x = Input.touches[ 0 ].position.x;
                m_vec3ScreenCoordinates.y = Input.touches[ 0 ].position.y;
                m_vec3ScreenCoordinates.z = 0f;
                    
                m_vec3Touch_PreviousWorldPosition = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
                // Dragging the finger in one direction gives movement in the opposite direction,
                // measured in world units at the current zoom.
                m_vec3Touch_Movement = m_vec3Touch_CurrentWorldPosition - m_vec3Touch_PreviousWorldPosition;
                m_vec3Touch_CurrentWorldPosition = m_vec3Touch_PreviousWorldPosition;
                
                scrollSpeedX = m_vec3Touch_Movement.x;
                scrollSpeedY = m_vec3Touch_Movement.y;
            }
        }
        // Scene에서 터치 이벤트가 있는 경우 처리 - E
        
        if (0f != scrollSpeedX || 0f != scrollSpeedY)
        {
            ScrollXY(scrollSpeedX, scrollSpeedY);
            // The anchor is re-read after ScrollXY because ScrollXY may have moved the camera.
            // Otherwise the camera's own move would count as finger movement in the next frame.
            m_vec3ScreenCoordinates.x = Input.touches[ 0 ].position.x;
            m_vec3ScreenCoordinates.y = Input.touches[ 0 ].position.y;
            m_vec3ScreenCoordinates.z = 0f;
        
            m_vec3Touch_PreviousWorldPosition = m_vec3Touch_CurrentWorldPosition = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
        }
        // BUGFIX : 2012/12/15 - 터치 다운 없이 터치 시프트가 되는 경우 Scene 좌표 값을 변경 하지 않도록 조정 E

        if(!m_bUseInterpolationMove)
        {
            // The auto-scroll rate is added every frame, scaled by deltaTime, whether or not a
            // touch is active.
            m_uvOffset += m_uvAutoAnimationRate * Time.deltaTime; // 마법진 뒤쪽으로 힘주는 효과를 위해서 X축만 계속 움직였음.
            
            // Wraps x back inside ±1. For example, 1.02 becomes 0.02.
            if (m_uvOffset.x > 1f)
            {
                m_uvOffset.x--;
            }
            else if (m_uvOffset.x < -1f)
            {
                m_uvOffset.x++;
            }
    
            m_objWorld_Layer1_Hud.renderer.material.mainTextureOffset = m_uvOffset;
            m_objWorld_Layer2_Land.renderer.material.mainTextureOffset = m_uvOffset;
            m_objWorld_Layer3_Night.renderer.material.mainTextureOffset = m_uvOffset;
        }
        else
        {
            // In interpolation mode the auto-scroll goes into the pending amount and is eased in
            // with drag input.
            m_uvInterpolationMove += m_uvAutoAnimationRate * Time.deltaTime; // 마법진 뒤쪽으로 힘주는 효과를 위해서 X축만 계속 움직였음.
            
            TestInterpolationMove();
        }
  }
  
    public bool Get_UseInterpolationMove()
    {
        return m_bUseInterpolationMove;
    }
    
    public void Set_UseInterpolationMove(bool bUseInterpolationMove)
    {
        m_bUseInterpolationMove = bUseInterpolationMove;
    }
    
    /// <summary>
    /// Releases 1/m_fInterpolationMove_Div of the pending movement each frame. Horizontal goes to
    /// the UV offset and vertical goes to the camera, and the offset is then pushed to the three
    /// layers.
    /// </summary>
    void TestInterpolationMove()
    {
    	// Snaps tiny remainders to zero so the geometric easing finishes instead of approaching
    	// zero forever.
    	if( 0.001f > Mathf.Abs(m_uvInterpolationMove.x))
    	{
    		m_uvInterpolationMove.x = 0f;
    	}
    	
    	if( 0.001f > Mathf.Abs(m_uvInterpolationMove.y))
    	{
    		m_uvInterpolationMove.y = 0f;
    	}
    	
		if(0f == m_uvInterpolationMove.x && 0f == m_uvInterpolationMove.y)
			return;
		

		// X축 보간
		if (m_uvInterpolationMove.x > 1f)
    	{
			// A pending x beyond ±1 loses one whole UV turn, matching the ±1 wrap of the offset.
			m_uvInterpolationMove.x --;
		}
    	else if(m_uvInterpolationMove.x < -1f)
    	{
			m_uvInterpolationMove.x ++;
		}
		
        // Example with Div 10: a pending 0.5 applies 0.05 now and leaves 0.45, then 0.045, and so
        // on.
        m_moveDividedUV.x = m_uvInterpolationMove.x / m_fInterpolationMove_Div;
    	
		if(0f < m_uvInterpolationMove.x)
    	{
			// This branch is skipped only when Div is 1 or less. In that case the whole pending
			// amount is applied at once.
			if(m_uvInterpolationMove.x > m_moveDividedUV.x)
            {
                m_uvOffset.x += m_moveDividedUV.x;
                m_uvInterpolationMove.x -= m_moveDividedUV.x;
            }
			else
			{
                m_uvOffset.x += m_uvInterpolationMove.x;
				m_uvInterpolationMove.x = 0f;
			}
		}
		else
		{
			// For negative pending values the divided step is the larger value. Adding its
			// magnitude moves the pending amount toward zero.
			if(m_uvInterpolationMove.x < m_moveDividedUV.x)
			{
                m_uvOffset.x += m_moveDividedUV.x;
				m_uvInterpolationMove.x += Mathf.Abs(m_moveDividedUV.x);
			}
			else
			{
                m_uvOffset.x += m_uvInterpolationMove.x;
				m_uvInterpolationMove.x = 0f;
			}
		}

		// Y축 보간
		m_moveDividedUV.y = m_uvInterpolationMove.y / m_fInterpolationMove_Div;
		// The pending y shrinks by the step even when the clamps below block the camera move.
		m_uvInterpolationMove.y -= m_moveDividedUV.y;
		
		
		
		// Test World Min/Max Height...
        float orthographicHightRange = (m_objMainCamera.orthographicSize * 2f);
        float orthographicTopPosition = m_objMainCamera.transform.position.y + (orthographicHightRange / 2f);
        float orthographicBottomPosition = m_objMainCamera.transform.position.y - (orthographicHightRange / 2f);
        
        if (m_objMainCamera.orthographicSize < (float)(StaticDataSingleton.m_GLandHeight / 2f))
        {
            // Returning here also skips the wrap and material update below. The x change made
            // above stays in m_uvOffset without reaching the layers this frame.
            if((int)m_objMainCamera.orthographicSize == (int)StaticDataSingleton.ZoomIn_Max)
                return;
            
            if(0 < m_moveDividedUV.y)
            {
                if (orthographicTopPosition < StaticDataSingleton.mWorldMaxHeight)
                {
                    // The same edge capping as in ScrollXY, applied to this frame's eased step.
                    if ((orthographicTopPosition + m_moveDividedUV.y) >= StaticDataSingleton.mWorldMaxHeight)
                        m_objMainCamera.transform.position += Vector3.up * (m_moveDividedUV.y - ((orthographicTopPosition + m_moveDividedUV.y) - StaticDataSingleton.mWorldMaxHeight));
                    else
                        m_objMainCamera.transform.position += Vector3.up * m_moveDividedUV.y;
                }
            }
            else
            {
                if((orthographicBottomPosition) > StaticDataSingleton.mWorldMinHeight)
                {
                    if ((orthographicBottomPosition+m_moveDividedUV.y) < StaticDataSingleton.mWorldMinHeight)
                        m_objMainCamera.transform.position += Vector3.up * -(orthographicBottomPosition - StaticDataSingleton.mWorldMinHeight);
                    else
                        m_objMainCamera.transform.position += Vector3.up * m_moveDividedUV.y;
                }
            }
            
        }
        
        
        // Wraps the offset to within ±1 before it is applied to all three layer materials.
        if (m_uvOffset.x > 1f)
        {
            m_uvOffset.x--;
        }
        else if (m_uvOffset.x < -1f)
        {
            m_uvOffset.x++;
        }

        m_objWorld_Layer1_Hud.renderer.material.mainTextureOffset = m_uvOffset;
        m_objWorld_Layer2_Land.renderer.material.mainTextureOffset = m_uvOffset;
        m_objWorld_Layer3_Night.renderer.material.mainTextureOffset = m_uvOffset;
    }
    // 보간 이동 관련 멤버 변수들 - E
    
    void Update_PosCorrection()
    {
        // Runs every frame, even while the UI has the input, and keeps the camera inside the world
        // bounds.
        float orthographicHightRange = (m_objMainCamera.orthographicSize * 2f);
        float orthographicTopPosition = m_objMainCamera.transform.position.y + (orthographicHightRange / 2f);
        float orthographicBottomPosition = m_objMainCamera.transform.position.y - (orthographicHightRange / 2f);
        
        // The lower bound follows the zoom: it sits one eighth of the view height below 0. For
        // example, size 400 gives height 800 and a min of -100.
        StaticDataSingleton.mWorldMinHeight = -(orthographicHightRange / 8f);

        float positionOffset = 0f;
        // The top edge is checked first. A view above the max is pulled down, and the bottom edge
        // is not checked in that case.
        if ( orthographicTopPosition >= StaticDataSingleton.mWorldMaxHeight )
        {
            positionOffset = orthographicTopPosition - StaticDataSingleton.mWorldMaxHeight;
            m_objMainCamera.transform.position -= Vector3.up * positionOffset;
        }
        else if ( orthographicBottomPosition < StaticDataSingleton.mWorldMinHeight)
        {
            // Example: a camera at y 0 with size 400 has its bottom at -400. It is raised by 300
            // so the bottom meets the min of -100.
            positionOffset = StaticDataSingleton.mWorldMinHeight - orthographicBottomPosition;
            m_objMainCamera.transform.position += Vector3.up * positionOffset;
            
            // After raising the view, the top is checked again. If the view is taller than the
            // allowed band, the max bound wins.
            orthographicTopPosition = m_objMainCamera.transform.position.y + (orthographicHightRange / 2f);
            if (orthographicTopPosition > StaticDataSingleton.mWorldMaxHeight )
            {
                positionOffset = orthographicTopPosition - StaticDataSingleton.mWorldMaxHeight;
                m_objMainCamera.transform.position -= Vector3.up * positionOffset;
            }
        }
    }
    
    /// <summary>
    /// A value of 0 means no tutorial lock. Any other value is the only region Set_SelectRegion
    /// will accept.
    /// </summary>
    int m_Tutorial_Select_Region_ForTrigger = 0;
    public void Set_Tutorial_Region_Lock(int iSelectedRegion)
    {
        m_Tutorial_Select_Region_ForTrigger = iSelectedRegion;
        // Locking highlights the required region and shows the HUD. Unlocking with 0 leaves the
        // HUD as it is.
        if(0 != m_Tutorial_Select_Region_ForTrigger)
        {
            HudSetup _HudSetup = m_objWorld_Layer1_Hud.GetComponent<HudSetup>();
            _HudSetup.TestColor(m_Tutorial_Select_Region_ForTrigger);
            
            WorldSetup _WorldSetup = this.gameObject.GetComponent<WorldSetup>();
            _WorldSetup.SetVisibleHud(true);
        }
    }

    /// <summary>
    /// Area IDs filled by RegionDataSingleton.CalcualteArea. The getter returns this same array, so
    /// callers see later updates.
    /// </summary>
    int[] m_g_checkAreaID = new int[64];
    public int[] Get_CheckArea_IDs()
    {
        return m_g_checkAreaID;
    }

    /// <summary>
    /// World positions of the 8x8 sample grid around the last tap, in row-major order.
    /// </summary>
    Vector2[] m_checkAreaWorldPosition = new Vector2[64];
    public Vector2[] Get_CheckArea_WorldPositions()
    {
        return m_checkAreaWorldPosition;
    }

    float m_TouchDown_MapOffsetX = 0f;
    /// <summary>
    /// Returns the UV x offset recorded at the last tap, which is needed to map the tap onto the
    /// scrolled texture.
    /// </summary>
    public float Get_CheckArea_UV()
    {
        return m_TouchDown_MapOffsetX;
    }

    int[] m_g_checkAreaGID = new int[64];
    
    bool m_bIsTouching_forCheckArea = false;
    Vector2 m_vec2TouchingPos_forCheckArea = new Vector2(0f, 0f);
    
    /// <summary>
    /// The public count matches the 8x8 grid built in CheckArea. The width is the step between
    /// samples in that grid.
    /// </summary>
    public const int REGION_CHECK_ARAY_COUNT = 64;
    public const int REGION_CHECK_ARAY_WIDTH = 1;  // Pixcel단위임.
    const int REGION_CHECK_ARAY = 8;
    /// <summary>
    /// Detects a tap: a single touch that ends within 32 px of where it began. It then samples a
    /// grid around the tap point and resolves the region under it.
    /// </summary>
    void CheckArea()
    {
        if( 1 == Input.touchCount && TouchPhase.Began == Input.touches[0].phase )
        {
            m_bIsTouching_forCheckArea = true;
            m_vec2TouchingPos_forCheckArea.x = Input.touches[0].position.x;
            m_vec2TouchingPos_forCheckArea.y = Input.touches[0].position.y;
        }
        else if( 1 == Input.touchCount && TouchPhase.Ended == Input.touches[0].phase )
        {
            // Ignores an end without a recorded touch-down, for example a touch that started as
            // part of a pinch.
            if (false == m_bIsTouching_forCheckArea)
                return;
    
            m_bIsTouching_forCheckArea = false;
            
                        
            Vector2 endPos;
            endPos.x = Input.touches[0].position.x;
            endPos.y = Input.touches[0].position.y;
            float touchDist = Vector2.Distance(m_vec2TouchingPos_forCheckArea, endPos);

            // Movement over 32 px counts as a drag, not a tap, so no region is selected.
            if( touchDist > 32f )
            {
                return;
            }
            
            // 체크할 맵의 터치된 중심 위치를 확인한다.
            m_vec3ScreenCoordinates.x = Input.touches[ 0 ].position.x;
            m_vec3ScreenCoordinates.y = Input.touches[ 0 ].position.y;
            m_vec3ScreenCoordinates.z = 0f;

            m_vec3ScreenCoordinates = m_objMainCamera.ScreenToWorldPoint(m_vec3ScreenCoordinates);
                

            // 체크 영역 그리드의 각각 셀 포인트별 월드 좌표를 구한다.
            int index = 0;
            for( int y = 0 ; y < REGION_CHECK_ARAY ; y++ )
            {
                for( int x = 0 ; x < REGION_CHECK_ARAY ; x++, ++index )
                {
                    // index = y*8 + x. With a step of 1, x=0 gives the tap x + 4 and x=7 gives the
                    // tap x - 3, so the grid covers eight points around the tap.
                    m_checkAreaWorldPosition[index].x = m_vec3ScreenCoordinates.x - (x * REGION_CHECK_ARAY_WIDTH) + (REGION_CHECK_ARAY/2f);
                    m_checkAreaWorldPosition[index].y = m_vec3ScreenCoordinates.y - (y * REGION_CHECK_ARAY_WIDTH) + (REGION_CHECK_ARAY/2f);
                }
            }

            // 해당 영역에 해당하는 UV Map
            m_TouchDown_MapOffsetX = m_uvOffset.x;

            // 지도 구역을 체크한다.
            BorderMask _BorderMask = m_objWorld_Layer1_Hud.GetComponent<BorderMask>();
            // Calls GetTouchedAreaID by name on the HUD layer's GameObject. With RequireReceiver,
            // Unity reports an error if no component there has that method.
            _BorderMask.SendMessage("GetTouchedAreaID",null, SendMessageOptions.RequireReceiver);

            RegionDataSingleton _RegionDataSingleton = this.GetComponent<RegionDataSingleton>();
            // Receives both area arrays by reference and returns the chosen region ID. An ID of 0
            // leads to deselection in Set_SelectRegion.
            int selectedRegionID = _RegionDataSingleton.CalcualteArea( ref m_g_checkAreaID, ref m_g_checkAreaGID );
            Set_SelectRegion(selectedRegionID);
        }
        else if(1 != Input.touchCount)
        {
            // Extra fingers or no touch cancel a pending tap.
            m_bIsTouching_forCheckArea = false;
        }
    }
    
    
    /// <summary>
    /// Selects a region, or clears the selection for 0. While a tutorial lock is set, other regions
    /// are ignored entirely.
    /// </summary>
    public void Set_SelectRegion( int iSelectedRegion, bool bCheckOverlapped = true )
    {
        WorldSetup _WorldSetup = this.gameObject.GetComponent<WorldSetup>();
        
        bool bPass = false;
        if(m_Tutorial_Select_Region_ForTrigger == 0)
        {
            // 튜토리얼이 비활성화된 경우에는 언제나 Pass
            bPass = true;
        }
        else if(iSelectedRegion == m_Tutorial_Select_Region_ForTrigger)
        {
            bPass = true;
        }
                
        if(bPass)
        {
            if(0 != iSelectedRegion)
            {
                int _tempSelectedRegion = m_GAMELOGIC.GetComponent<GameOnOffManager>().GetSelected_RegionID();
                // When bCheckOverlapped is true, re-selecting the already selected region skips
                // the sound, highlight and UI event. The tutorial trigger and the manager
                // notification still run.
                if(!bCheckOverlapped || (bCheckOverlapped && iSelectedRegion != _tempSelectedRegion) )
                {
                    GameWorld_UIEventHandler _GameWorld_UIEventHandler = m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>();
                    _GameWorld_UIEventHandler.TestRegionSelectSound();
                    HudSetup _HudSetup = m_objWorld_Layer1_Hud.GetComponent<HudSetup>();
                    // ResetInputAxes clears axis and button input for this frame, around the
                    // highlight change.
                    Input.ResetInputAxes();
                    _HudSetup.TestColor(iSelectedRegion);
                    Input.ResetInputAxes();
                    m_Touch_Scroll = false;
                    _WorldSetup.SetVisibleHud(true);
                    // m_Touch_Scroll was cleared above, so a finger still down after the tap must
                    // re-anchor before it scrolls.
                    m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>().SelectedWorldMapRegion(iSelectedRegion);
                }
                
                // Fires the tutorial step only for the locked region. With no lock the value is 0,
                // which never reaches this branch because 0 goes to NoSelect_Region.
                if(m_Tutorial_Select_Region_ForTrigger == iSelectedRegion)
                {
                    m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Select_Region, iSelectedRegion);
                }
            }
            else
                NoSelect_Region();
                
            // The manager is told about every accepted selection, including 0.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnSelected_Region_WorldMap(iSelectedRegion);
        }
    }
    
    /// <summary>
    /// Hides the HUD and reports region 0 to the UI event handler.
    /// </summary>
    public void NoSelect_Region()
    {
        WorldSetup _WorldSetup = this.gameObject.GetComponent<WorldSetup>();
        _WorldSetup.SetVisibleHud(false);
        m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>().SelectedWorldMapRegion(0);
    }
    
    void Awake()
    {
    }
    
    // Use this for initialization
    private void Start () 
    {
        // Both components must exist on the referenced objects. Changed_OrthographicSize
        // dereferences the load/save component.
        m_GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
        m_Panel_MainControl_Panel = m_Panel_MainControl.GetComponent<Panel_MainControl>();
    }
    
    // Update is called once per frame 
    void Update () 
    {
        UpdateInput();
    }
    
    void UpdateInput()
    {
        GameWorld_UIEventHandler _UIEventHanlder = m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>();
        // While the UI consumed the click or the camera is inactive, gestures are reset so they
        // cannot resume mid-way once input returns to the map.
        if( _UIEventHanlder.GetClickedUIArea() ||
            _UIEventHanlder.GetClicked_Point() ||
            false == m_objMainCamera.active )
        {
            m_Touch_ZoomIn = false;
            m_Touch_Scroll = false;
        }
        else
        {
            // The order matters: zoom acts only on two touches, while scroll and tap act only on
            // one.
            Update_PinchZoom();
            Update_TouchScroll();
            CheckArea();
        }
        
        Update_PosCorrection();
    }
    
    /// <summary>
    /// Shows the zoom help tip once. The flag lives in the load/save data, so after the first time
    /// the size drops below 400 it is not shown again.
    /// </summary>
    void Changed_OrthographicSize()
    {
        if(!m_GameLogicData_LoadSave.m_S_MiniTip_World_Zoom)
        {
            if(m_objMainCamera.orthographicSize < 400f)
            {
                m_GameLogicData_LoadSave.m_S_MiniTip_World_Zoom = true;
                m_GAMELOGIC.GetComponent<MyHelpTipManager>().HelpTip_Update(eMyHelpTip.P_ZoomInOut, false);
            }
        }
    }
}
}
