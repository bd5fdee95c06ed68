/*
 * Holds inspector references for a purchase message box; its lifecycle methods are empty, so this
 * component reads and changes none of them.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_MessageBox_Purchase : MonoBehaviour
    {
        public GameObject       m_GAMELOGIC;

        /// <summary>
        /// Title, description, cost label and cost icon objects for the box, set in the inspector.
        /// </summary>
        public GameObject       m_Title_Label;
        public GameObject       m_Desc_Label;
        public GameObject       m_Cost_Label;
        public GameObject       m_Cost_Icon;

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
