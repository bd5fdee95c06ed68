/*
 * Shows the player's current rank when the rank-up message box becomes active, reading it from the
 * save-data component on m_GAMELOGIC.
 */
using UnityEngine;
using System;

namespace GameLogic
{
    public class Y_MessageBox_RankUp : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;

        public GameObject m_Title_Label;
        public GameObject m_Desc_Label;
        public GameObject m_RankValue_Label;

        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            uint ui_Value = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_Rank;
            // A rank of exactly 50 gets a MAX suffix; [00ff00] and [-] are NGUI color tags that
            // show the number in green.
            if (50 == ui_Value)
            {
                m_RankValue_Label.GetComponent<UILabel>().text = String.Format("[00ff00]{0:n0}[-] MAX", ui_Value);
            }
            else
            {
                // {0:n0} prints with group separators and no decimals, so 1234 shows as 1,234
                // under an English culture.
                m_RankValue_Label.GetComponent<UILabel>().text = String.Format("[00ff00]{0:n0}[-]", ui_Value);
            }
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
