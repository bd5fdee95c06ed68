/*
 * Times each enable and, once more than `m_fLifeTime` seconds have passed, switches off the whole
 * effect system through `Set_UseEffectSystem(false)`.
 */
using UnityEngine;

namespace GameLogic
{
    public class CustomEffect_SelfOff : MonoBehaviour
    {
        public GameObject m_CustomEffectSystem;

        float m_fTimer;
        public float m_fLifeTime = 1.0f;
        void OnEnable()
        {
            m_fTimer = 0.0f;
        }
        void OnDisable()
        {
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            m_fTimer += Time.deltaTime;
            // The timer resets only in `OnEnable`, so the call repeats every frame past the limit
            // while this object stays active.
            if (m_fTimer > m_fLifeTime)
            {
                m_CustomEffectSystem.GetComponent<CustomEffectSystem>().Set_UseEffectSystem(false);
            }
        }
    }
}
