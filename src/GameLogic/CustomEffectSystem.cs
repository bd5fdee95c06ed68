/*
 * Shows one of two particle effects behind a shared camera and root object. `Set_Effect` first
 * hides the object used by the current effect, then activates the one for the new type and
 * restarts its particle system. `Unknown_Seed_Open` and `Seed_Level_UP` share `m_Effect_0`, and
 * `Seed_Hunter` uses `m_Effect_1`. `Set_UseEffectSystem` toggles the camera and root; when
 * disabling, it also hides both effects but leaves `m_CurrentEffect` as it was. `Set_Effect` does
 * not switch on the camera or root itself.
 */
using UnityEngine;

namespace GameLogic
{
    public class CustomEffectSystem : MonoBehaviour
    {
        public GameObject m_EffectCamera;
        public GameObject m_Root;

        public GameObject m_Effect_0;
        public GameObject m_Effect_0_Object;

        public GameObject m_Effect_1;
        public GameObject m_Effect_1_Object;

        /// <summary>
        /// Records which effect object to hide on the next `Set_Effect`. `None` means there is
        /// nothing to hide.
        /// </summary>
        eCustomEffectType m_CurrentEffect = eCustomEffectType.None;

        public void Set_UseEffectSystem(bool bEnable)
        {
            m_EffectCamera.SetActive(bEnable);
            m_Root.SetActive(bEnable);

            // Because both effects are hidden here, re-enabling the system shows nothing until
            // `Set_Effect` is called again.
            if (!bEnable)
            {
                m_Effect_0.SetActive(false);
                m_Effect_1.SetActive(false);
            }
        }

        public void Set_Effect(eCustomEffectType type)
        {
            // Values other than the three listed match neither switch, so passing one only changes
            // `m_CurrentEffect`.
            if (m_CurrentEffect != eCustomEffectType.None)
            {
                switch (m_CurrentEffect)
                {
                    case eCustomEffectType.Unknown_Seed_Open:
                        {
                            m_Effect_0.SetActive(false);
                        }
                        break;
                    case eCustomEffectType.Seed_Hunter:
                        {
                            m_Effect_1.SetActive(false);
                        }
                        break;
                    case eCustomEffectType.Seed_Level_UP:
                        {
                            m_Effect_0.SetActive(false);
                        }
                        break;
                }
            }

            m_CurrentEffect = type;
            switch (type)
            {
                case eCustomEffectType.Unknown_Seed_Open:
                    {
                        m_Effect_0.SetActive(true);
                        // Stopping before playing makes emission begin again even when the system
                        // was still playing.
                        m_Effect_0_Object.GetComponent<ParticleSystem>().Stop();
                        m_Effect_0_Object.GetComponent<ParticleSystem>().Play();
                    }
                    break;
                case eCustomEffectType.Seed_Hunter:
                    {
                        m_Effect_1.SetActive(true);
                        m_Effect_1_Object.GetComponent<ParticleSystem>().Stop();
                        m_Effect_1_Object.GetComponent<ParticleSystem>().Play();
                    }
                    break;
                case eCustomEffectType.Seed_Level_UP:
                    {
                        m_Effect_0.SetActive(true);
                        m_Effect_0_Object.GetComponent<ParticleSystem>().Stop();
                        m_Effect_0_Object.GetComponent<ParticleSystem>().Play();
                    }
                    break;
            }
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
