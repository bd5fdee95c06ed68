/*
 * Switches its own GameObject off shortly after each activation: OnEnable rearms the timer and
 * flag, and Update sums frame times until they pass 0.1 seconds.
 */
using UnityEngine;

namespace GameLogic
{
    public class AutoBlockTime : MonoBehaviour 
    {

        float m_fTimer = 0.0f;
        bool m_bCheck = true;




        void OnEnable()
        {
            m_fTimer = 0;
            m_bCheck = true;
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            if (true == m_bCheck)
            {
                m_fTimer += Time.deltaTime;
                // This is a strict comparison, so the object turns off on the first frame where
                // the summed deltas exceed 0.1.
                if (m_fTimer > 0.1f)
                {
                    gameObject.SetActive(false);
                    m_fTimer = 0;
                    // Counting stops here until the next OnEnable rearms it.
                    m_bCheck = false;
                }
            }
        	
        }


    }
}
