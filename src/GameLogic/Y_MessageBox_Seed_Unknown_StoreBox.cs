/*
 * Caches the save-data component from m_GAMELOGIC the first time the box is enabled; the other
 * lifecycle methods are empty.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_MessageBox_Seed_Unknown_StoreBox : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        GameLogicData_LoadSave m_Scr_GameLogic = null;

        /// <summary>
        /// Sprite, owned-count label and diamond label objects, assigned in the inspector and not
        /// changed by this class.
        /// </summary>
        public GameObject m_Farmer_Sprite;
        public GameObject m_Have_Num_Label;

        public GameObject m_Diamond_Label;

        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            // The lookup runs once; later enables reuse the cached reference.
            if (null == m_Scr_GameLogic)
                m_Scr_GameLogic = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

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
