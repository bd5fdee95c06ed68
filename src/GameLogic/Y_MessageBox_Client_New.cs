/*
 * Fills the new-client introduction box on enable for m_Current_New_ClientID. It sets the face,
 * name, job, disease text, an optional region flag and a greeting typed out by a TypewriterEffect.
 * The exit button starts hidden and Update reveals it after three seconds. OnDisable removes the
 * TypewriterEffect, so each opening adds a new one.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;

namespace GameLogic
{
	public class Y_MessageBox_Client_New : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        GameLogicData_LoadSave m_GameLogicData;
        public GameObject m_Face_Sprite;
        public GameObject m_Name_Label;
        public GameObject m_Job_Label;
        public GameObject m_Disease_Label;
        public GameObject m_Country_Flag_Sprite;
        public GameObject m_Country_Flag_Name_Label;
        public GameObject m_Message_Label;
        float m_Timer_flow;
        public GameObject m_Exit_Btn;
        string m_temp_str;
        /// <summary>
        /// Removing the effect here lets the next OnEnable add a new one, because OnEnable only
        /// adds the effect when none is present.
        /// </summary>
        void OnDisable()
        {
            if (m_Message_Label.GetComponent<TypewriterEffect>())
            {
                Destroy(m_Message_Label.GetComponent<TypewriterEffect>());
            }
        }
        void OnEnable()
        {
            if (null == m_GameLogicData) { m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            // A negative ID skips all setup, so the labels, the typewriter and the exit button
            // keep their previous state.
            if (0 > m_GameLogicData.m_Current_New_ClientID) { return; }


            GameCommonStruct.SetSprite_Client(m_GameLogicData.m_Current_New_ClientID, ref m_Face_Sprite);

            m_temp_str = string.Format("ClientName_{0:D2}", m_GameLogicData.m_Current_New_ClientID);
            m_Name_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
            m_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
            m_Name_Label.GetComponent<UILabel>().text = m_temp_str;

            eGameClientJobType client_job = GameConstData.dul.m_Const_lstClients[m_GameLogicData.m_Current_New_ClientID].m_eWork;
            m_temp_str = string.Format("ClientJob_{0:D2}", (int)client_job);
            m_Job_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
            m_Job_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
            m_Job_Label.GetComponent<UILabel>().text = m_temp_str;

            eGameClient_UsePurposeType client_disease = GameConstData.dul.m_Const_lstClients[m_GameLogicData.m_Current_New_ClientID].m_eUsePurposeType;
            m_temp_str = string.Format("Client_Disease_{0:D2}", (int)client_disease);
            m_Disease_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
            m_Disease_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
            m_Disease_Label.GetComponent<UILabel>().text = m_temp_str;

            // The client's m_bIllustration value is used as a region ID; 0 and 0xff both hide the
            // flag.
            int actual_region_id = (int)GameConstData.dul.m_Const_lstClients[m_GameLogicData.m_Current_New_ClientID].m_bIllustration;
            if (0 == actual_region_id || 0xff == actual_region_id)
            {// no display;
                m_Country_Flag_Sprite.SetActive(false);
            }
            else
            {
                m_Country_Flag_Sprite.SetActive(true);
                // The lookup fills the shared static RegionDataSingleton.m_Names and returns a
                // count. The sprite changes only when the count is positive, but the name label
                // always reads m_Names[0].
                int ret1 = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_Names, (int)actual_region_id);

                if (0 < ret1)
                {
                    m_Country_Flag_Sprite.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Names[0]; // spritename sorucename same.
                }
                m_temp_str = RegionDataSingleton.m_Names[0]; // key str temp data;
                m_Country_Flag_Name_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
                m_Country_Flag_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
                m_Country_Flag_Name_Label.GetComponent<UILabel>().text = m_temp_str;
            }

            
            m_Message_Label.GetComponent<UILabel>().text = "...";
            m_temp_str = string.Format("ClientMesg_Hello_{0:D2}", m_GameLogicData.m_Current_New_ClientID);
            m_Message_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
            m_Message_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
            m_Message_Label.GetComponent<UILabel>().text = m_temp_str;

            if (null == m_Message_Label.GetComponent<TypewriterEffect>())
            {
                m_Message_Label.AddComponent<TypewriterEffect>();
                // At 20 characters per second, a 60-character greeting takes about 3 seconds to
                // type.
                m_Message_Label.GetComponent<TypewriterEffect>().charsPerSecond = 20;
            }
            // Hiding the button and resetting the timer together make Update reveal it once more
            // than 3 seconds have passed since this opening.
            m_Exit_Btn.SetActive(false);
            m_Timer_flow = 0f;
            
        }
        void Start()
        {

        }
        void Update()
        {
            // The timer keeps running after the button appears; it resets on each reveal, so
            // SetActive(true) repeats about every 3 seconds while the box is enabled.
            m_Timer_flow += Time.deltaTime;
            if (3f < m_Timer_flow)
            {
                m_Timer_flow = 0f;
                m_Exit_Btn.SetActive(true);

            }
        }
    }
}
