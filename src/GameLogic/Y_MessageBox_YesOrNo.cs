/*
 * Holds inspector references for a yes-or-no message box; every lifecycle method is empty, so the
 * title and description objects are not changed here.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_MessageBox_YesOrNo : MonoBehaviour
    {
        /// <summary>
        /// Assigned in the inspector; this class does not read it.
        /// </summary>
        public GameObject m_GAMELOGIC;

        public GameObject m_Title_Label;
        public GameObject m_Desc_Label;


        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
        }
        // Use this for initialization
        void Start()
        {
        }
        // Update is called once per frame
        void Update()
        {
        }
    }
}
