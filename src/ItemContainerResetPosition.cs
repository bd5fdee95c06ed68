using UnityEngine;

public class ItemContainerResetPosition : MonoBehaviour
{
    private bool        m_bFirstUpdate = false;

    public void ResetPosition()
    {
        GetComponent<UIScrollView>().ResetPosition ();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The reset is deferred to the first Update so the scroll view measures content laid out
        // in Start.
        if( m_bFirstUpdate == false )
        {
            m_bFirstUpdate = true;
            ResetPosition ();
        }
    }

    void LateUpdate()
    {
    }
}
