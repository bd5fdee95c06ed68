/*
 * Builds a text summary of farm output and lab efficiency from the totals held in the first entry
 * of GameConstData.dul.m_Const_Calculate_Total. Refresh_Summary recalculates lab and farm facility
 * values from the cached load/save data. It then fills a colored title, two columns listing nine
 * farm slots and nine lab slots, and a result block with production, efficiency, supply and
 * demand. The columns hold names on the left and output on the right. A refresh happens on each
 * enable once game data is ready, and whenever the refresh button is pressed. Awake or OnGameInit
 * caches the load/save data before any refresh needs it.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
    public class Window_Global_Farm_Lab_Information : MonoBehaviour
    {
        //-- Event Handler

        public GameObject m_GAMELOGIC;
        public GameObject m_UI_Event_Handler;

        //-- Logic

        private GameLogicData_LoadSave m_LogicData_LoadSave;

        private GameConstData_Calculate_Total m_Const_Calculate_Total;

        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;

        public GameObject m_Summary_Title;
        public GameObject m_Summary_Contents_L;
        public GameObject m_Summary_Contents_R;
        public GameObject m_Summary_Result;

        /// <summary>
        /// Builds the left column and is later reused for the result block, while m_StringBuilder2
        /// builds the right column. Both are kept across refreshes and emptied before each use.
        /// </summary>
        StringBuilder m_Build_Text = new StringBuilder();

        /// <summary>
        /// Receives each localized slot title, by reference, from m_Summary_CustomLocalize.
        /// </summary>
        string m_Text;
        /// <summary>
        /// The localizer on the left column label. It is fetched lazily in Refresh_Summary and used
        /// only to turn slot title keys into text.
        /// </summary>
        Custom_UILocalize m_Summary_CustomLocalize;
        StringBuilder m_StringBuilder2 = new StringBuilder();


        public GameObject m_Scroll_Icon;

        void OnDisable()
        {

        }
        /// <summary>
        /// Until GameLogicData reports ready, the refresh is skipped and the labels keep whatever
        /// text they had.
        /// </summary>
        void OnEnable()
        {
            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
                return;

            Refresh_UI();
        }

        public void OnClick_Refresh_Info(GameObject gameObject)
        {
            Refresh_UI();
        }

        public void SetTab_New(bool _New)
        {
            m_Tab_New.SetActive(_New);
        }

        /// <summary>
        /// A locked tab shows the lock icon and loses its BoxCollider, so it takes no clicks.
        /// Unlocking reverses both.
        /// </summary>
        public void SetTab_Lock(bool _Lock)
        {
            if (true == _Lock)
            {
                m_Tab_LockIcon.SetActive(true);
                m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_Tab_LockIcon.SetActive(false);
                m_Tab.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// The lab and farm facility values are recalculated into the shared total first. The
        /// title, the bonus fractions and the result block all read from that total.
        /// </summary>
        public void Refresh_Summary()
        {
            // --------------------------------------------------------
            // m_Summary_Title
            // --------------------------------------------------------
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab(ref m_LogicData_LoadSave);
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_LogicData_LoadSave);
            // NGUI color tags wrap the title: [ff0000] gives red when leaves are insufficient,
            // [00ff00] gives green otherwise, and [-] restores the previous color.
            if (GameConstData.dul.m_Const_Calculate_Total[0].IsInsufficient_Leaf() == true)
            {
                m_Summary_Title.GetComponent<UILabel>().text = string.Format("[ff0000]{0}[-]", UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE);
            }
            else
            {
                m_Summary_Title.GetComponent<UILabel>().text = string.Format("[00ff00]{0}[-]", UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE);
            }

            // --------------------------------------------------------
            // m_Summary_Contents
            // --------------------------------------------------------
            m_Build_Text.Length = 0;
            // Both builders persist between calls, so setting Length to zero empties them. Without
            // this, each refresh would append to the text of the last one.
            m_StringBuilder2.Length = 0;

            if (null == m_Summary_CustomLocalize)
            { m_Summary_CustomLocalize = m_Summary_Contents_L.GetComponent<Custom_UILocalize>(); }

            //--------------------------------
            // UI_Common_String.UI_WI_GLOBAL_FL_String_FarmName
            //--------------------------------
            m_Build_Text.Append("-------------------------------------------------------");
            // Each section header adds the same number of lines to both columns, so names on the
            // left stay level with their values on the right.
            m_Build_Text.Append("\n");
            m_Build_Text.Append(string.Format("{0}", UI_Common_String.UI_WI_GLOBAL_FL_String_FarmName));
            m_Build_Text.Append("\n");
            m_Build_Text.Append("-------------------------------------------------------");
            m_Build_Text.Append("\n");
            m_Build_Text.Append("\n");


            m_StringBuilder2.Append("--------------------------------------------");
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append(string.Format(" : {0}", UI_Common_String.UI_WI_GLOBAL_FL_String_FarmOutput));
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append("--------------------------------------------");
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append("\n");


            // Every pass appends exactly one line to each column, which keeps the two labels
            // aligned row for row. The nine slots are a fixed count here.
            for (int i = 0; i < 9; ++i)
            {
                // The localizer is borrowed by setting its key to the slot's title key and reading
                // the text back into m_Text.
                m_Summary_CustomLocalize.key = GameConstData.dul.m_Const_GlobalFarm[i].GetLocalizationKey_Title(i);
                m_Summary_CustomLocalize.GetLocalizeString(ref m_Text);

                // A slot at level 1 or above is listed with its number and output. A slot at level
                // 0 or below is drawn in grey ([505050]) and marked not available.
                if (1 <= (int)m_LogicData_LoadSave.m_vS_GlobalFarm_Value[i])
                {
                    m_Build_Text.Append(string.Format("{0}. {1}", i + 1, m_Text));
                    m_Build_Text.Append("\n");

                    double num = 0;
                    int _GlobalFarm_Value = (int)m_LogicData_LoadSave.m_vS_GlobalFarm_Value[i];
                    if (_GlobalFarm_Value > 0)
                    {
                        // The level counts from 1 but the production table counts from 0, hence
                        // level minus one. Output is that production times the slot's worker
                        // count, raised by the popularity fraction. For example, production 500 at
                        // level 2 with 3 workers gives 1500, and a bonus of 0.1 adds 150, so num
                        // is 1650.
                        num = (double)GameConstData.dul.m_Const_GlobalFarm[i].sProduction_ProductionRef[_GlobalFarm_Value - 1] * m_LogicData_LoadSave.m_vS_GlobalFarmWorkerNum[i];

                        float bonus = GameConstData.dul.m_Const_Calculate_Total[0].m_wPopularity_Per;
                        num = num + (num * bonus);
                    }

                    // Divided by 1000 and shown with two decimals as tons, so 1650 appears as 1.65
                    // ton.
                    m_StringBuilder2.Append(string.Format(" : {0:F2} ton", num / 1000.0f));
                    m_StringBuilder2.Append("\n");
                }
                else if (0 >= m_LogicData_LoadSave.m_vS_GlobalFarm_Value[i])
                {
                    // Unavailable slots keep their number, so the list still runs from 1 to 9.
                    m_Build_Text.Append(string.Format("[505050]{0}. {1}[-]", i + 1, m_Text));
                    m_Build_Text.Append("\n");

                    m_StringBuilder2.Append(string.Format("[505050] : {0}[-]", UI_Common_String.Common_String_NotAvailable));
                    m_StringBuilder2.Append("\n");
                }
            }

            m_Build_Text.Append("\n");
            m_Build_Text.Append("\n");

            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append("\n");


            //--------------------------------
            // UI_Common_String.UI_WI_GLOBAL_FL_String_LabName
            //--------------------------------
            m_Build_Text.Append("-------------------------------------------------------");
            m_Build_Text.Append("\n");
            m_Build_Text.Append(string.Format("{0}", UI_Common_String.UI_WI_GLOBAL_FL_String_LabName));
            m_Build_Text.Append("\n");
            m_Build_Text.Append("-------------------------------------------------------");
            m_Build_Text.Append("\n");
            m_Build_Text.Append("\n");

            m_StringBuilder2.Append("--------------------------------------------");
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append(string.Format(" : {0}", UI_Common_String.UI_WI_GLOBAL_FL_String_LabOutput));
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append("--------------------------------------------");
            m_StringBuilder2.Append("\n");
            m_StringBuilder2.Append("\n");

            // Same layout as the farm loop, but each active lab slot shows a fertility percentage
            // instead of a tonnage.
            for (int i = 0; i < 9; ++i)
            {
                m_Summary_CustomLocalize.key = GameConstData.dul.m_Const_GlobalLab[i].GetLocalizationKey_Title(i);
                m_Summary_CustomLocalize.GetLocalizeString(ref m_Text);

                if (1 <= (int)m_LogicData_LoadSave.m_vS_GlobalLab_Value[i])
                {
                    m_Build_Text.Append(string.Format("{0}. {1}", i + 1, m_Text));
                    m_Build_Text.Append("\n");

                    double num = 0;
                    int _GlobalLab_Value = (int)m_LogicData_LoadSave.m_vS_GlobalLab_Value[i];
                    if (_GlobalLab_Value > 0)
                    {
                        // Fertility rate at level minus one, times workers, raised by the
                        // attraction fraction. For example, a rate of 0.05 with 2 workers gives
                        // 0.1, and a bonus of 0.2 makes it 0.12, shown as + 0.1200 %. Unlike farm
                        // output, it is not divided and keeps four decimals.
                        num = (double)GameConstData.dul.m_Const_GlobalLab[i].sOutput_FertilityRate[_GlobalLab_Value - 1] * m_LogicData_LoadSave.m_vS_GlobalLabWorkerNum[i];

                        float bonus = GameConstData.dul.m_Const_Calculate_Total[0].m_wAttraction_Per;
                        num = num + (num * bonus);
                    }
                    m_StringBuilder2.Append(string.Format(" : + {0:F4} %", (float)num));
                    m_StringBuilder2.Append("\n");
                }
                else if (0 >= m_LogicData_LoadSave.m_vS_GlobalLab_Value[i])
                {
                    m_Build_Text.Append(string.Format("[505050]{0}. {1}[-]", i + 1, m_Text));
                    m_Build_Text.Append("\n");

                    m_StringBuilder2.Append(string.Format("[505050] : {0}[-]", UI_Common_String.Common_String_NotAvailable));
                    m_StringBuilder2.Append("\n");
                }
            }

            // Both columns are written only after all rows are built, so the two labels change
            // together.
            m_Summary_Contents_L.GetComponent<UILabel>().text = m_Build_Text.ToString();
            m_Summary_Contents_R.GetComponent<UILabel>().text = m_StringBuilder2.ToString();


            // Once its text is in the left label, the left builder is cleared and reused for the
            // result block.
            m_Build_Text.Length = 0;
            m_Build_Text.Append("------------------------------------------------------------------");
            m_Build_Text.Append("\n");

            // Production, supply and demand are divided by 1000 and shown in tons with two
            // decimals. The lab sum is shown as a percentage with four decimals.
            m_Build_Text.Append(string.Format("{0} : {1:F2} ton", UI_Common_String.UI_WI_GLOBAL_FL_Result_BasicOutput, GameConstData.dul.m_Const_Calculate_Total[0].m_lLeafProduction / 1000.0));
            m_Build_Text.Append("\n");
            m_Build_Text.Append(string.Format("{0} : {1:F4} %", UI_Common_String.UI_WI_GLOBAL_FL_Result_EfficientUP, (float)GameConstData.dul.m_Const_Calculate_Total[0].m_fLab_Sumup));
            m_Build_Text.Append("\n");
            m_Build_Text.Append("\n");

            m_Build_Text.Append(string.Format("[00ff00]{0} : {1:F2} ton[-]", UI_Common_String.UI_WI_GLOBAL_FL_Result_Output, GameConstData.dul.m_Const_Calculate_Total[0].m_lLeafSupply / 1000.0));
            m_Build_Text.Append("\n");

            // Supply is always green, but demand turns red when leaves are insufficient, matching
            // the title color chosen at the top.
            if (GameConstData.dul.m_Const_Calculate_Total[0].IsInsufficient_Leaf() == true)
            {
                m_Build_Text.Append(string.Format("[ff0000]{0} : {1:F2} ton[-]", UI_Common_String.UI_WI_GLOBAL_FL_Result_Consume, GameConstData.dul.m_Const_Calculate_Total[0].m_lLeafDemand / 1000.0));
            }
            else
            {
                m_Build_Text.Append(string.Format("[00ff00]{0} : {1:F2} ton[-]", UI_Common_String.UI_WI_GLOBAL_FL_Result_Consume, GameConstData.dul.m_Const_Calculate_Total[0].m_lLeafDemand / 1000.0));
            }
            m_Build_Text.Append("\n");
            m_Build_Text.Append("------------------------------------------------------------------");

            m_Summary_Result.GetComponent<UILabel>().text = m_Build_Text.ToString();
        }

        public void Refresh_UI()
        {
            Refresh_Summary();
        }

        public void OnItemPress_FLInfo(GameObject go)
        {
            m_Scroll_Icon.SetActive(false);
        }

        /// <summary>
        /// Caches the load/save data and the first total entry, but only if Awake has not already
        /// done so.
        /// </summary>
        public void OnGameInit()
        {
            if (null == m_LogicData_LoadSave)
            { m_LogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if( m_Const_Calculate_Total == null)
                m_Const_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0];
        }

        public void OnGameLoaded()
        {
        }

        // Use this for initialization
        void Awake()
        {
            if (null == m_LogicData_LoadSave)
            { m_LogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (m_Const_Calculate_Total == null)
                m_Const_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0];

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
