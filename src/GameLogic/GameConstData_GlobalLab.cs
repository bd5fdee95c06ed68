/*
 * Holds one lab's constant row, with per-level arrays of nine entries, and builds its sprite and
 * localization keys. Calculate_Facility_Value_Lab multiplies sOutput_FertilityRate at index level
 * minus one by the worker count. The summed result becomes a percent bonus on farm leaf supply.
 * Sprite names add one to the id while keys do not, so id 2 gives Lab_03_BG but
 * UI_WI_LAB_Item_02_LabTitle.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameConstData_GlobalLab
	{
        public int            m_nWisdom;                                              // 매력도 증가용      - Intelligence       

        public byte           m_bLevelUp_Max;                                         // 레벨 상한치 / Plus 용도(구입)

        public long           m_lCost;			                                      // 가격 == 업그레이드 비용(1회용 / m)

        public int            m_nCost_Addtional;									  // 가격(번호 * 값)
        
        /// <summary>
        /// Per-level arrays have exactly nine entries, so any level used as level minus one must
        /// stay within 1 to 9.
        /// </summary>
        public eGameCostType[] m_cCost_Type                             = new eGameCostType[9];        // 비용자원 종류	                        
	    public long[] m_lCost_Money                                     = new long[9];       // 비용자원 가격(볍)

        public float[] sPower_Productivity                              
								                                        = new float[9];       // 생산성 기여도 - 매력도 인상수준                                                    

	    public ushort[] sPower_Maintenance                              
								                                        = new ushort[9];      // 운영 유지비 (감소) - 1000 단위로 표기하므로
	    /// <summary>
	    /// Summed across labs and raised by the attraction ratio, this acts as a percent: a total
	    /// of 10 raises farm leaf supply by 10%.
	    /// </summary>
	    public float[] sOutput_FertilityRate                           
								                                        = new float[9];       // 비옥 지수 => 농업시설 수확량증가 항목 파라미터

	    public int[] ssecurity_Growth_Rate                              
								                                        = new int[9];         // 성장률 (AddWorker Only)

        public int            m_FacilityConversation_Max = 1;                          // worker conversation lines (UI_WI_LAB_Item_XX_String_WorkerConversation_00..)




        public string GetSpriteName_BG(int id)
        {
            // Pads to two digits, so an id of 99 or more gives a three-digit name such as
            // Lab_100_BG.
            return string.Format("Lab_{0:D2}_BG", id + 1);
        }

        public string GetSpriteName_Worker(int index)
        {
            return string.Format("Lab_{0:D2}_Worker", index + 1);
        }

        public string GetLocalizationKey_Title(int id)
        {
            return string.Format("UI_WI_LAB_Item_{0:D2}_LabTitle", id);
        }

        public string GetLocalizationKey_Desc(int id)
        {
            return string.Format("UI_WI_LAB_Item_{0:D2}_LabDesc", id);
        }

        public string GetLocalizationKey_WorkerName(int id)
        {
            return string.Format("UI_WI_LAB_Item_{0:D2}_String_Worker", id);
        }

        public string GetLocalizationKey_Converstion(int workerIndex, int msgIndex)
        {
            // Both indexes are padded to two digits; e.g. (1, 4) gives
            // UI_WI_LAB_Item_01_String_WorkerConversation_04.
            return string.Format("UI_WI_LAB_Item_{0:D2}_String_WorkerConversation_{1:D2}", workerIndex, msgIndex);
        }
	}
}
