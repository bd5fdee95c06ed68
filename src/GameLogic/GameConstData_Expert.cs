using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// One entry of the expert table; its stat fields are added into the company totals just like
    /// the CEO item stats.
    /// </summary>
    public class GameConstData_Expert
    {
        public string m_Spritename;			                                            // CEO 뽑기 항목의 아이콘 이미지 명칭(목표는 임시 공무원 전용)

        public long m_lPrice;			                                                // CEO 뽑기항목의 가격 (GET_Goods)
        public byte m_bEnabled;                                                         // 뽑기 리스트(선정) 비선정 (CEO 아이템 목록)
        public eGameCostType m_cCostType;		                                        // CEO 뽑기가 사용하는 재화의 종류(현금, 실버)

        public long m_lUnitType;				                                        // CEO 뽑기의 개별 비용(USE_Goods_CEOSequential), 한회당 가격, 꽃잎의 비용

        public float m_fDrawRate;                                                       // CEO 뽑기에서 등장할 수 있는 확률(퍼센트)

        public ushort m_wEXPERT_STAT_Productivity;		                                // 생산성
        public ushort m_wEXPERT_STAT_Popularity;                                        // 인기도
	    public ushort m_wEXPERT_STAT_Attraction;			                            // 집중력
	    public ushort m_wEXPERT_STAT_workmanship;		                                // 매력도
	    public ushort m_wEXPERT_STAT_Hemp;				                                // 마황력
        public ushort m_wEXPERT_STAT_Salesmanship;                                      // 판매력
        public ushort m_wEXPERT_STAT_Leadership;                                        // 리더십




        /// <summary>
        /// Two-digit index, for example 3 gives ITEM_Expert_Item_03.
        /// </summary>
        public string GetSpriteName(int a_index)
        {
            return string.Format("ITEM_Expert_Item_{0:D2}", a_index);
        }

        public string GetIconSpriteName(int a_iconIndex)
        {
            return string.Format("Icon_ITEM_Expert_Item_{0:D2}", a_iconIndex);
        }

        public string GetLocalizationKey_Title(int a_index)
        {
            return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Title", a_index);
        }

        public string GetLocalizationKey_Desc(int a_index)
        {
            return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Desc", a_index);
        }

        public string GetLocalizationKey_SpecialSkill(int a_index)
        {
            return string.Format("UI_WI_INVENTORY_EXPERT_SPECIAL_ACTIVE_{0:D2}", a_index);
        }
    }
}
