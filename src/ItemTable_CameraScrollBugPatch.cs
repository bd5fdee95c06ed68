/*
 * Holds an object at its starting position on chosen axes and stops an attached NGUI
 * SpringPosition once it has run longer than m_fLockTime. Update times the spring. LateUpdate runs
 * after all Update code and writes the locked axes back every frame.
 */
using UnityEngine;

public class ItemTable_CameraScrollBugPatch : MonoBehaviour
{
    public bool m_bLockX;
    public bool m_bLockY;

    private Vector3 m_v3LockPositon = new Vector3( 0.0f, 0.0f, 0.0f );
    private Vector3 m_v3CurrentPositon = new Vector3( 0.0f, 0.0f, 0.0f );

    private float m_fElapsedTime;
    public float m_fLockTime = 1.0f;

    // Use this for initialization
    void Start()
    {
        m_v3LockPositon = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        SpringPosition a_SpringPosition = GetComponent<SpringPosition>();
        
        if( null == a_SpringPosition )
        {
            // The timer restarts whenever the spring is missing or disabled, so only continuous
            // running counts toward the limit.
            m_fElapsedTime = 0.0f;
            return;
        }

        if( a_SpringPosition.enabled == false )
        {
            m_fElapsedTime = 0.0f;
            return;
        }

        if( a_SpringPosition.enabled == true )
        {
            m_fElapsedTime += Time.deltaTime;
        }

        if( m_fElapsedTime > m_fLockTime )
        {
            // With the default of 1.0, a spring still enabled after a second of accumulated frame
            // time is switched off.
            a_SpringPosition.enabled = false;
        }
    }

    void LateUpdate()
    {
        m_v3CurrentPositon = transform.localPosition;

        if( m_bLockX )
        {
            m_v3CurrentPositon.x = m_v3LockPositon.x;
        }

        if( m_bLockY )
        {
            m_v3CurrentPositon.y = m_v3LockPositon.y;
        }

        transform.localPosition = m_v3CurrentPositon;
    }
}
