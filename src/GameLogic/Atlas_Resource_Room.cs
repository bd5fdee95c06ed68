/*
 * Keeps the Window_Room tab in step with this object's active state: disabling calls Tab_Disable
 * on m_Window, and enabling calls Tab_Disable and then Tab_Enable.
 */
using UnityEngine;

namespace GameLogic
{
    public class Atlas_Resource_Room : MonoBehaviour {

        public GameObject m_Window;

        void Start()
        {
        }

        void OnDisable()
        {
            if (null == m_Window)
                return;

            m_Window.GetComponent<Window_Room>().Tab_Disable();
        }

        void OnEnable()
        {
            // This resets the tab before Tab_Enable.
            OnDisable();

            if (null == m_Window)
                return;

            m_Window.GetComponent<Window_Room>().Tab_Enable();
        }
    }
}
