/*
 * Holds one farm's constant row, with per-level arrays of nine entries, and builds its sprite and
 * localization keys. Calculate_Facility_Value_Farm reads sProduction_ProductionRef at index level
 * minus one, so level 1 maps to index 0. Sprite names add one to the id while localization keys
 * use it as given, so id 0 yields Farm_01_BG but UI_WI_FARM_Item_00_FarmTitle.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameConstData_GlobalFarm
	{
        public int            m_nPower;                                               // 마황력 - Power            

        public byte           m_bLevelUp_Max;                                         // 레벨 상한치(구입)

        public long           m_lCost;			                                      // 가격 == 업그레이드 비용

        public int            m_nCost_Addtional;									  // 직원추가 비용(번호 * 값) == 가격

        /// <summary>
        /// Per-level arrays have exactly nine entries, so any level used as level minus one must
        /// stay within 1 to 9.
        /// </summary>
        public eGameCostType[] m_cCost_Type                             = new eGameCostType[9];        // 비용자원 종류	                        
	    public long[] m_lCost_Money                                     = new long[9];       // 비용자원 가격(랑)

	    public float[] sProduction_QualityOutput                        
								                                        = new float[9];      // 생산량 - 중간 정제액상태 Output(g)(cc) 공하목표

        public ushort[] sProduction_LeafDemand                          
								                                        = new ushort[9];     // 생산량 - 업무 택시 필요한 Input(Food Unit)

	    public float[] sProduction_ProductionRef                        
								                                        = new float[9];      // 상위 생산량 기여 상수 Parsent

        public int[] sSecurity_Growth_Rate                              
								                                        = new int[9];        // 성장률 (AddWorker Only)

        /// <summary>
        /// Starts at 1; it is separate from the message index passed to the conversation key
        /// builder.
        /// </summary>
        public int            m_FacilityConversation_Max = 1;                          // worker conversation lines (UI_WI_FARM_Item_XX_String_WorkerConversation_00..)




        public string GetSpriteName_BG(int id)
        {
            // Pads to two digits, so an id of 99 or more gives a three-digit name such as
            // Farm_100_BG.
            return string.Format("Farm_{0:D2}_BG", id+1);
        }

        public string GetSpriteName_Worker(int index)
        {
            return string.Format("Farm_{0:D2}_Worker", index+1);
        }

        public string GetLocalizationKey_Title(int id)
        {
            return string.Format("UI_WI_FARM_Item_{0:D2}_FarmTitle", id);
        }

        public string GetLocalizationKey_Desc(int id)
        {
            return string.Format("UI_WI_FARM_Item_{0:D2}_FarmDesc", id);
        }

        public string GetLocalizationKey_WorkerName(int id)
        {
            return string.Format("UI_WI_FARM_Item_{0:D2}_String_Worker", id);
        }

        public string GetLocalizationKey_Converstion(int workerIndex, int msgIndex)
        {
            // Both indexes are padded to two digits; e.g. (3, 0) gives
            // UI_WI_FARM_Item_03_String_WorkerConversation_00.
            return string.Format("UI_WI_FARM_Item_{0:D2}_String_WorkerConversation_{1:D2}", workerIndex, msgIndex);
        }

	}
}
