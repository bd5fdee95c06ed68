/*
 * Keeps the Window_Company_ProductAll tab in step with this object's active state: disabling calls
 * Tab_Disable on m_Window, and enabling calls Tab_Disable and then Tab_Enable.
 */
using UnityEngine;

namespace GameLogic
{
    public class Atlas_Resource_Window_Company_ProductAll : MonoBehaviour {

        public GameObject m_Window;
        


    	// Use this for initialization
    	void Start () 
        {
    	
    	}

        void OnDisable()
        {
            if (null == m_Window)
                return;

            m_Window.GetComponent<Window_Company_ProductAll>().Tab_Disable();
        }

        void OnEnable()
        {
            // This runs the disable path first, so each enable resets the tab before switching it
            // on.
            OnDisable();

            if (null == m_Window )
                return;

            m_Window.GetComponent<Window_Company_ProductAll>().Tab_Enable();
        }
    }
}
