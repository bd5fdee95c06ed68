using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Removes any SpringPosition both on enable and on disable so a leftover spring cannot move
    /// the camera.
    /// </summary>
    public class MyCameraAutoRemoveSpring : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {}

        //---------------------------------------
        // spring check func

        public void OnEnable()
        {
            // 유니티 스프링 Bug Patch
            if (gameObject.GetComponent<SpringPosition>())
            {
                Destroy(gameObject.GetComponent<SpringPosition>());
            }
        }

        public void OnDisable()
        {
            // 유니티 스프링 Bug Patch
            if (gameObject.GetComponent<SpringPosition>())
            {
                Destroy(gameObject.GetComponent<SpringPosition>());
            }
        }

        // Update is called once per frame
        void Update()
        {}
    }
}
