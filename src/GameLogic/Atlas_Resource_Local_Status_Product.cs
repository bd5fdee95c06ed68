using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Sits on the region window's Product page, as Atlas_Resource_Company_ProductAll does on the
    /// company product page: the page's tab is enabled when the page shows and disabled when it hides.
    /// </summary>
    public class Atlas_Resource_Local_Status_Product : MonoBehaviour {

        public GameObject m_Window;

        void OnDisable()
        {
            if (null == m_Window)
                return;

            m_Window.GetComponent<Window_Local_Status_Product>().Tab_Disable();
        }

        void OnEnable()
        {
            OnDisable();

            if (null == m_Window )
                return;

            m_Window.GetComponent<Window_Local_Status_Product>().Tab_Enable();
        }
    }
}
