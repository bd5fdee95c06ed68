/*
 * Shows a seed's grade before and after an upgrade, a random result message, and a delayed
 * level-up effect. Callers pass the seed type and both grades to Set_Seed, then enable the object.
 * OnEnable fills both panels and the message, then clears the stored seed values, so each Set_Seed
 * call feeds one opening. Half a second after opening, Update switches on the custom effect system
 * and spawns the effect once; OnDisable turns that system off again.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
    public class Y_MessageBox_Seed_Upgrade_Result : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        GameLogicData_LoadSave   m_Scr_GameLogic    = null;
        GameOnOffManager         m_Scr_OnOff        = null;

        /// <summary>
        /// -1 means no seed is pending, which makes OnEnable skip filling the panels.
        /// </summary>
        int m_iTarget_Seed_Type                     = -1;
        int m_iOrigin_SeedGrade                     = 0;
        int m_iTarget_SeedGrade                     = 0;

        public GameObject m_1_BG;
        public GameObject m_1_Seed;
        public GameObject m_1_Grade;
        public GameObject m_1_Name_Label;
        /// <summary>
        /// Scratch string reused for each localization key and the text looked up for it.
        /// </summary>
        private String    m_sName_Label;


        public GameObject m_2_BG;
        public GameObject m_2_Seed;
        public GameObject m_2_Grade;
        public GameObject m_2_Name_Label;

        public GameObject m_Zoltar_Message_Label;

        //////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////// UI 이전에 호출.
        StringBuilder m_sbText = new StringBuilder();
        /// <summary>
        /// Only stores the values; they take effect at the next OnEnable and are cleared right
        /// after.
        /// </summary>
        public void      Set_Seed( int iSeed_Type, int iOrigin_SeedGrade, int iTarget_SeedGrade )
        {
            m_iTarget_Seed_Type     = iSeed_Type;
            m_iOrigin_SeedGrade     = iOrigin_SeedGrade;
            m_iTarget_SeedGrade     = iTarget_SeedGrade;
        }

        /// <summary>
        /// True between OnEnable and OnDisable; Update does nothing while it is false.
        /// </summary>
        private bool    m_bOpen = false;
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
            m_bOpen = false;
            // Without m_GAMELOGIC, both the effect switch-off and ResetData are skipped.
            if (null == m_GAMELOGIC)
                return;

            if (null == m_Scr_GameLogic)
                m_Scr_GameLogic = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if (null == m_Scr_OnOff)
                m_Scr_OnOff = m_GAMELOGIC.GetComponent<GameOnOffManager>();

            m_Scr_OnOff.Set_Custom_UseEffectSystem(false);

            ResetData();
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            m_bOpen = true;

            if( null == m_Scr_GameLogic )
                m_Scr_GameLogic  = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if( null == m_Scr_OnOff )
                m_Scr_OnOff  = m_GAMELOGIC.GetComponent<GameOnOffManager>();

            //////////////////////////////////////////////////////////////////////////
            if( 0 > m_iTarget_Seed_Type )
                return;

            // m_iTarget_Seed_Type indexes the constant seed table directly.
            GameConstData_Seed  seed_data = GameConstData.dul.m_Const_lstSeeds[m_iTarget_Seed_Type];

            // Panel 1 shows the original grade and panel 2 the target grade; both use the same
            // seed sprite and category background.
            GameCommonStruct.SetSprite_Seed_BG(seed_data.Category, ref m_1_BG);
            GameCommonStruct.SetSprite_Seed(m_iTarget_Seed_Type, ref m_1_Seed);
            GameCommonStruct.SetSprite_Seed_Grade(m_iOrigin_SeedGrade, ref m_1_Grade);

            // D3 pads to three digits, so seed type 7 gives the key SeedName_007.
            m_sName_Label = String.Format("SeedName_{0:D3}",m_iTarget_Seed_Type );
            m_1_Name_Label.GetComponent<Custom_UILocalize>().key = m_sName_Label;
            m_1_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_sName_Label);
            m_1_Name_Label.GetComponent<UILabel>().text = m_sName_Label;

            GameCommonStruct.SetSprite_Seed_BG(seed_data.Category, ref m_2_BG);
            GameCommonStruct.SetSprite_Seed(m_iTarget_Seed_Type, ref m_2_Seed);
            GameCommonStruct.SetSprite_Seed_Grade(m_iTarget_SeedGrade, ref m_2_Grade);

            m_sName_Label = String.Format("SeedName_{0:D3}",m_iTarget_Seed_Type );
            m_2_Name_Label.GetComponent<Custom_UILocalize>().key = m_sName_Label;
            m_2_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_sName_Label);
            m_2_Name_Label.GetComponent<UILabel>().text = m_sName_Label;


            // The integer Random.Range excludes its upper bound, so iZoltar is 0, 1 or 2.
            int iZoltar = UnityEngine.Random.Range( 0, 3 );
            if( 2 < iZoltar )
                iZoltar = 2;
            // D2 gives keys such as Event_Zoltar_ResultMesg_01.
            m_sName_Label = String.Format("Event_Zoltar_ResultMesg_{0:D2}",iZoltar );
            m_Zoltar_Message_Label.GetComponent<Custom_UILocalize>().key = m_sName_Label;
            m_Zoltar_Message_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_sName_Label);

            // Clears the shared builder before reuse.
            m_sbText.Length = 0;
            m_sbText.Append( m_sName_Label );

            switch( iZoltar )
            {
                case 0 :
                    break;
                case 1 :
                    // Message 1 is followed by a green random number from 1 to 46.
                    m_sbText.Append( String.Format(" [00ff00]{0}[-]" ,UnityEngine.Random.Range( 1, 47 ))  );
                    break;
                case 2 :
                    break;
            }

            m_Zoltar_Message_Label.GetComponent<UILabel>().text = m_sbText.ToString();

            // ResetData clears m_bSpawn_Effect, so the flag must be set after it.
            ResetData();
            m_bSpawn_Effect = true;
        }
        //////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////// OnEnable에서 쓰인 이후에는 리셋됩니다.
        void    ResetData()
        {
            // Clears the effect timer, the effect flag and the pending seed, so reopening without
            // Set_Seed leaves the panels showing their previous contents.
            m_fEffect_Wait              = 0.0f;

            m_bSpawn_Effect             = false;

            m_iTarget_Seed_Type         = -1;
            m_iOrigin_SeedGrade         = 0;
            m_iTarget_SeedGrade         = 0;

        }
        // Use this for initialization
        void Start()
        {
            if( null == m_Scr_GameLogic )
                m_Scr_GameLogic  = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            if( null == m_Scr_OnOff )
                m_Scr_OnOff      = m_GAMELOGIC.GetComponent<GameOnOffManager>();
        }
        /// <summary>
        /// Seconds since opening, counted only while the effect is pending.
        /// </summary>
        private float   m_fEffect_Wait              = 0.0f;
        private bool    m_bSpawn_Effect             = false;
        //////////////////////////////////////////////////////////
        // Update is called once per frame
        void Update()
        {
            if( false == m_bOpen )
                return;

            if( m_bSpawn_Effect )
            {
                m_fEffect_Wait += Time.deltaTime;
                // Fires once, after more than 0.5 seconds; clearing the flag stops further spawns
                // until the next OnEnable.
                if( 0.5f < m_fEffect_Wait )
                {
                    m_Scr_OnOff.Set_Custom_UseEffectSystem(true);
                    m_Scr_OnOff.Spawn_Custom_Effect(eCustomEffectType.Seed_Level_UP);
                    m_bSpawn_Effect = false;
                }
            }
        }
    }
}
