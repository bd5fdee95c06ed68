/*
 * Plays a one-second fade: Spawn_ZFade activates this object and restarts the fade screen's alpha
 * tween, and Update deactivates both once more than a second has passed.
 */
using UnityEngine;

namespace GameLogic
{
    public class ZFade : MonoBehaviour
    {
        public GameObject m_FadeScreen;

        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////

        float m_fContinueTime = 0.0f;

        public void Spawn_ZFade()
        {
            gameObject.SetActive(true);
            // Calling it again mid-fade restarts both the timer and the tween.
            m_fContinueTime = 0.0f;

            m_FadeScreen.SetActive(true);
            m_FadeScreen.GetComponent<TweenAlpha>().ResetToBeginning();
            m_FadeScreen.GetComponent<TweenAlpha>().enabled = true;
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        private void Hide_ZFade()
        {
            gameObject.SetActive(false);
            m_FadeScreen.SetActive(false);
            // The tween is rewound and disabled so the next spawn starts from its first value.
            m_FadeScreen.GetComponent<TweenAlpha>().ResetToBeginning();
            m_FadeScreen.GetComponent<TweenAlpha>().enabled = false;
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        // Use this for initialization
        void Start()
        {
        }
        // Update is called once per frame
        void Update()
        {
            m_fContinueTime += Time.deltaTime;
            // Update runs only while this object is active, so the timer stops once Hide_ZFade
            // deactivates it.
            if(1.0f < m_fContinueTime )
            {
                Hide_ZFade();
            }
        }
    }
}
