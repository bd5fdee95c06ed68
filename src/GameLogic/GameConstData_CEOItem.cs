using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// One entry of the CEO item table; its stat fields are added into the company totals by
    /// GameConstData_Calculate_Total.
    /// </summary>
    public class GameConstData_CEOItem
    {
        public string m_Spritename;			                                            // CEO 뽑기 항목의 아이콘 이미지 명칭

	    public long m_lPrice;			                                                // CEO 뽑기항목의 가격 (GET_Goods)
        public byte m_bEnabled;                                                         // 뽑기 리스트(선정) 비선정 (CEO 아이템 목록)
	    public eGameCostType m_cCostType;		                                        // CEO 뽑기가 사용하는 재화의 종류(현금, 실버)

	    public long	m_lUnitType;				                                        // CEO 뽑기의 개별 비용(USE_Goods_CEOSequential), 한회당 가격, 꽃잎의 비용

        public float m_fDrawRate;                                                       // CEO 뽑기에서 등장할 수 있는 확률(퍼센트)

        public eGameCEOItemCategory m_bCategory;                                        // CEO 뽑기항목의 종류(색깔 기준)

	    public ushort m_wCEO_STAT_Productivity;		                                    // 생산성
	    public ushort m_wCEO_STAT_Popularity;			                                // 인기도
	    public ushort m_wCEO_STAT_Attraction;			                                // 집중력
	    public ushort m_wCEO_STAT_workmanship;			                                // 매력도
	    public ushort m_wCEO_STAT_Hemp;				                                    // 마황력
        public ushort m_wCEO_STAT_Salesmanship;                                         // 판매력
        public ushort m_wCEO_STAT_Leadership;                                           // 리더십
        public ushort m_wCEO_HeartGeneration;                                           // 하트 생성량



        /// <summary>
        /// On iPhone, items 33 and 34 use their own sprite with an "_i" suffix; every other id on
        /// every platform uses the plain name, for example 5 gives ITEM_CEOITEM_05.
        /// </summary>
        public string GetSpriteName(int id)
        {
            //업적 확인용 스프라이트 분리
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if(id == 33 || id == 34)
                    return string.Format("ITEM_CEOITEM_{0:D2}_i", id);
            }

            return string.Format("ITEM_CEOITEM_{0:D2}", id);
        }

	    /// <summary>
	    /// Follows the same iPhone rule for items 33 and 34 as GetSpriteName, so a title key always
	    /// matches its sprite.
	    /// </summary>
	    public string GetLocalizationKey_Title(int a_nIndex)
	    {
            //업적 확인용 스프라이트 분리
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (a_nIndex == 33 || a_nIndex == 34)
                    return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Title_i", a_nIndex);
            }

            return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Title", a_nIndex);
        }
        public string GetLocalizationKey_Desc(int a_nIndex)
        {
            //업적 확인용 스프라이트 분리
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (a_nIndex == 33 || a_nIndex == 34)
                    return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Desc_i", a_nIndex);
            }

            return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Desc", a_nIndex);
	    }
    }
}
