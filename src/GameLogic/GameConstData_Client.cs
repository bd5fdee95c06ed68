using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// One entry of the client table. Each of its per-slot arrays holds 20 entries.
    /// </summary>
    public class GameConstData_Client
    {
        public string m_ConstID;                                                        // client unique id

        public byte m_bActiveClient;                                                    // 영구적 고객, 0 : 사라지지 않는 고객, 1: "구독"

	    public byte m_bIllustration;				                                    // 목각 일러스트 인덱스(봄,여름,가을,겨울 == 4장)

	    public eGameClientGenderType	m_cSex;			                                // 성별
	    public eGameClientJobType m_eWork;				                                // 직업 값( 0~ 11) / Character Profile(정수)
	    public byte m_bAge;				                                                // 나이

        public ushort m_wClientWeeklyPrice;                                             // 골드로 구매시(레벨 기반)

        public byte m_bClientUsePurpose;                                                // 사용용도(Goods_Apply_Code, 판매량 증가)
	                                                                                    // 사용자 기본감각 측정[가점으로 적용? 단점으로 적용?]
        public eGameClient_UsePurposeType m_eUsePurposeType;                                // 사용용도(Goods_Apply_Code, 판매량 증가)
        public eGameClientPreference_SmokingType m_eSmokingType;                           // 사용방식(Goods_Usage_Code, 구매방법)
	                                                                                    // Tobacco_001 궐련(묶어서)
	                                                                                    // Tobacco_002 시가(30분)
        public byte m_bTasteTobaco;                                                     // Where does he smoke?              \_ 고객 취향 분석용 == Maximum 2(0, 1)
        public byte m_bTasteWeed;                                            // 하루에 몇번 흡연?	[0,1,2,3,4+]
        public eGameClientWeedType m_eTypeWeed;

        public eGameClientPreference_Flavor m_eTaste;                                       // 대상자 기호[from 연구소][가점으로 적용]
        public eGameClientPreference_Effect m_eUseEffect;                                      // 대상자 사용시 원하는 효과[가점으로 적용]

        public int m_nLevel_Limit;                                                      // 잔돈(손에 들고있는 최소치)
        public int m_nLevel_Max;                                                        // 감시병(판매구매범위)
        public byte m_bActionType;                                                      // 감시병 방어 취약도 // 공무원(200)
        public int m_nBuying;                                                         // 대상자 1회 구매량(정수)(OK)
        public int m_nSpeed;                                                          // 유통 역량(Concurrency)(정수)(OK)

        public float m_fValueBuying;                                                    // (Apply_Client_Management)	구매력(%) (OK)
        public float m_fValueSpeed;                                                     // (Apply_Client_Management)	구매시간(%) (OK)
        public float m_fLeadership;                                                     // (Client_Sense_Action)	리더십 실수
        public byte m_bEventGiftRate;                                                  // 이벤트시 선물중 기념품 나올 확률(%)
        public byte m_bParam_01;
        public byte m_bParam_02;

        public float m_fAdvertisement;                                                  // 홍보 목적율  //마케팅팀에 속하는 요인
        public float m_fSalesRegions;                                                   // 판매 독점율  //영업팀에 속하는 요인
        public float m_fExpectedCustomers;                                              // 고객 기대율	//홍보화반에 속하는 요인
        public float m_fParam_01;
        public float m_fParam_02;
        public byte m_bContactTypoe;                                                    // 접촉 용이성
        public float m_fParam_03;
        public float m_fParam_04;
        public float m_fParam_05;
        public byte m_bParam_03;
        public eGameClient_Recognition m_Recognition_of_Identity;                      // voice at the door (no loader column)

        private byte[] m_vClientQuality_Value = new byte[20];            // 상위 업무 취향에 기여하는 Resource(당사 제품 품질) ref 생산성

        private eGameClientGiftType[] m_vGiftType               = new eGameClientGiftType[20];
        private byte[] m_vGiftID                                = new byte[20];
        private int[] m_vGiftMessageID                          = new int[20];                       // 선물의 메시지 ID

        private int[] m_vBuy_Maximum_value                      = new int[20];                       // 최대 구매시 구매가능 수치




        public void SetQuality_Value( int a_nIndex, byte a_Value)
        {
            // Indexes are not checked, so a value outside 0..19 throws.
            m_vClientQuality_Value[a_nIndex] = a_Value;
        }

        public byte GetQuality_Value(int a_nIndex)
        {
            byte l_val = m_vClientQuality_Value[(int)a_nIndex];

            return l_val;
        }

        /// <summary>
        /// The type index is a shared slot for gift type, gift id and message id, so all three are
        /// written together.
        /// </summary>
        public void SetGift(int type, eGameClientGiftType giftType, byte giftID, int messageID)
        {
            m_vGiftType[type] = giftType;
            m_vGiftID[type] = giftID;
            m_vGiftMessageID[type] = messageID;
        }

        public eGameClientGiftType GetGiftType(int type)
        {
            eGameClientGiftType l_val = m_vGiftType[type];
            return l_val;
        }

        public byte GetGiftID(int type)
        {
            byte l_val = m_vGiftID[type];
            return l_val;
        }

        public int GetGiftMesg(int type)
        {
            int l_val = m_vGiftMessageID[type];
            return l_val;
        }

        public void SetBuy_Maximum_Value(int index, int val)
        {
            m_vBuy_Maximum_value[index] = val;
        }

        /// <summary>
        /// An index of 20 or more is clamped to the last slot, 19. A negative index is not clamped
        /// and throws.
        /// </summary>
        public int Get_Buy_Maximum_Value(int index)
        {
            if (20 <= index)
                index = 20 - 1;

            return m_vBuy_Maximum_value[index];
        }
    }
}
