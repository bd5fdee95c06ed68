/*
 * Runs two ad flows: AdMob interstitials and Unity Ads rewarded videos. Start caches the data and
 * manager components from m_GAMELOGIC, hides the reward buttons and initializes both SDKs, and
 * Update then polls each flow on its own timer. Interstitial readiness lives in
 * m_bEnable_Admob_Interstisials, which the SDK's loaded callback sets and which opening or showing
 * clears. Rewarded videos share one ShowOptions whose callback pays out either to the message box
 * stored in m_SelectiveADTargetObject or, when that is null, straight to the player.
 */
using UnityEngine;

using UnityEngine.Advertisements;

namespace GameLogic
{    
    public class MyADS_System : MonoBehaviour
    {
        public GameObject           m_GAMELOGIC;
        private GameLogicData_LoadSave
                                    m_GameLogicData;
        private GameOnOffManager    m_GameOnOffManager;
     
        // Interstisials 쿨타임(Unit는 초)
        private bool                m_bEnable_Admob_Interstisials;
        /// <summary>
        /// Seconds since the last interstitial check. Each check and the loaded callback reset it.
        /// </summary>
        private float               m_fWarmingTime_AD_INTERSTITIAL;

        // 보상형 동영상 광고 버튼
        public GameObject           m_AD_Reward_Btn;
        public GameObject           m_AD_Reward_Diamond_Label;
        public GameObject			m_AD_Reward_Panel_Show_Btn;

        // 보상형 동영상 광고 쿨타임(Unit는 초)
        private GameObject          m_SelectiveADTargetObject;
        
        private bool                m_Enable_Unity_DebugMode;
        /// <summary>
        /// Starts at 175, so the first rewarded-ad check runs about 5 seconds after start (180 −
        /// 175) and then every 180 seconds.
        /// </summary>
        private float               m_fWarmingTime_AD_REWARD = 175;

        // ADS를 선택해서 볼시에 얻는 보상
        private ShowOptions         m_InfoOptions_SelectiveAD = new ShowOptions();

        //-------------------------------------------
        void Start()
        {
            if (null == m_GameLogicData)
            {
                m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            
            if (null == m_GameOnOffManager)
            {
                m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            // 보상형 ADS 광고
            m_AD_Reward_Diamond_Label.GetComponent<UILabel>().text = string.Format("+ {0}", 10L);

            // 버튼의 활성화 시기는 이벤트 시나리오가 완료된 상태에서만 활성화 가능함
            m_AD_Reward_Btn.SetActive(false);

            // 패널 표시버튼도 활성화 
			m_AD_Reward_Panel_Show_Btn.SetActive(false);

            // AdMob setup registers its callbacks and starts the first interstitial load. Unity
            // setup attaches the rewarded result callback, so it must run before any rewarded
            // show.
            Init_AD_ADMOB();
            Init_AD_UNITY();
        }

        void Update()
        {   
            Update_Check_POSSIBLE_AD_ADMOB();

            Update_Check_POSSIBLE_AD_REWARD();
        }

        //----------------------------------------------
        // Interstitial 광고가 로드됐을 때 호출되는 Admob Callback
        private void OnInterstisialsLoaded()
        {
            // Marks an interstitial as ready to show and restarts the 20-second poll timer.
            m_bEnable_Admob_Interstisials = true;
            m_fWarmingTime_AD_INTERSTITIAL = 0.0f;
        }
        
        //----------------------------------------------
        // Interstitial 광고가 열려졌을 때 호출되는 Admob Callback
        private void OnInterstisialsOpen()
        {
            // Clearing the flag on open lets the poll loop request a new load.
            m_bEnable_Admob_Interstisials = false;
        }

        //-------------------------------------------        
        public bool Check_IsEnable_ADMOB()
        {
            return m_bEnable_Admob_Interstisials;
        }

        private void Init_AD_ADMOB()
        {
            // Interstitial 광고관련 초기화
            SA_Singleton<AndroidAdMobController>.Instance.Init("ADMOB_AD_UNIT_ID");
            
            SA_Singleton<AndroidAdMobController>.Instance.OnInterstisialsLoaded += OnInterstisialsLoaded;
            SA_Singleton<AndroidAdMobController>.Instance.OnInterstisialsOpen += OnInterstisialsOpen;
            
            SA_Singleton<AndroidAdMobController>.Instance.AddTestDevice("TEST_DEVICE_ID_1");
            SA_Singleton<AndroidAdMobController>.Instance.AddTestDevice("TEST_DEVICE_ID_2");
            SA_Singleton<AndroidAdMobController>.Instance.AddTestDevice("TEST_DEVICE_ID_3");
            SA_Singleton<AndroidAdMobController>.Instance.AddTestDevice("TEST_DEVICE_ID_4");
            
            SA_Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
        }

        /// <summary>
        /// AD_ADMOB 광고
        /// </summary>
        private void Update_Check_POSSIBLE_AD_ADMOB()
        {
            // 다이아를 구매한 유저에게는 광고를 띄우지 않음
            if (m_GameLogicData.IsPurchaseDiamond() == true)
            {
                return;
            }

            // Purchasers return before this line, so their timer never advances. At 60 fps, about
            // 1200 frames pass before the 20-second threshold.
            m_fWarmingTime_AD_INTERSTITIAL += Time.deltaTime;
            if (20 > m_fWarmingTime_AD_INTERSTITIAL)
            {
                return;
            }
            m_fWarmingTime_AD_INTERSTITIAL = 0.0f;
            
            // 광고를 검색할 상태가 됨
            if (true == m_bEnable_Admob_Interstisials)
            {
                // 광고 Open 됨
                return;
            }
            
            // 랭크 3 이상부터 광고가 출력됨.
            if (m_GameLogicData.m_S_Rank >= 3 && m_bEnable_Admob_Interstisials == false)
            {
                // Only players of rank 3 or higher trigger a new load. Lower ranks keep polling
                // every 20 seconds without loading anything.
                SA_Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
            }
        }
        
        // 광고가 검색되었으면 광고를 표시시킨다
        public bool Show_AD_ADMOB()
        {
            // Returns true only when a loaded interstitial was shown. Otherwise it asks the SDK to
            // start one and returns false.
            if (m_bEnable_Admob_Interstisials == true)
            {
                SA_Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();
                m_bEnable_Admob_Interstisials = false;  // 광고가 표시개체가 Open됨
                return true;
            }
            else
            {
                SA_Singleton<AndroidAdMobController>.Instance.StartInterstitialAd();
                return false;
            }
        }

        //-------------------------------------------
        // 다이아 보상 받기
        public bool IsPossibleAndShow_GemCraft_AD(ref GameObject a_Object)
        {
            bool a_return = false;

            // Stored before the show, so OnVideoFinished_UnityADS sends the reward to this
            // object's Y_MessageBox_GemCraftReady instead of to the player.
            m_SelectiveADTargetObject = a_Object;
            // The forced check skips the 180-second wait, restarts that timer and may re-enable
            // the reward buttons.
            Update_Check_POSSIBLE_AD_REWARD(true);

            // 보상형 동영상 광고는 Ready의 상태를 계속 체크해야함
            if (Advertisement.isReady())
            {
                // Shows the default placement with the shared options, and the result comes back
                // through OnVideoFinished_UnityADS.
                Advertisement.Show(null, m_InfoOptions_SelectiveAD);
                a_return = true;
            }

            return a_return;
        }

        /// <summary>
        /// Adds frame time and, unless forced, returns until 180 seconds have built up. Past that
        /// gate it resets the timer. If a video is ready and the player is out of the tutorial or
        /// above rank 3, it enables the reward button. The side panel button is enabled only when
        /// region 79 reports IsLocalStart. This method only turns buttons on; Start and
        /// Show_AD_UnityAds turn them off.
        /// </summary>
        private void Update_Check_POSSIBLE_AD_REWARD(bool a_bForce = false)
        {
            m_fWarmingTime_AD_REWARD += Time.deltaTime;
            if(false == a_bForce)
            {
                // 3분에 1회 검색
                if (180 > m_fWarmingTime_AD_REWARD)
                    return;
            }
            else
            {
                if (-1.0f > m_fWarmingTime_AD_REWARD)
                    return;
            }

            m_fWarmingTime_AD_REWARD = 0.0f;

            if (Advertisement.isReady() == true)
            {
                // 사용자가 튜토리얼 모드일 경우에는 튜토리얼에서 관련 버튼이 활성화 됨
                if (m_GameLogicData.IsTutorialStatus() == false ||
                    (m_GameLogicData.m_S_Rank > 3))
                {
                    // 광고 재생 버튼 활성화
                    m_AD_Reward_Btn.SetActive(true);

					// 광고 재생 버튼 활성화 상태  = 오른쪽 슬라이드 버튼 활성화 상태 (20.06.16)                  
                    if (m_GameLogicData.m_lstRegions[79].IsLocalStart() == true)
                    {
						m_AD_Reward_Panel_Show_Btn.SetActive(true);
                    }
                }
            }
        }

        public void Show_AD_Reward()
        {
            Show_AD_UnityAds();
        }
        
        //-------------------------------------------        
        private void Init_AD_UNITY()
        {
            Advertisement.allowPrecache = true;
            
            // Android and the Windows editor share one game ID, and every other platform uses the
            // second.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                Advertisement.Initialize("UNITY_ADS_GAME_ID_ANDROID", m_Enable_Unity_DebugMode);
            }
            else
            {
                Advertisement.Initialize("UNITY_ADS_GAME_ID_OTHER", m_Enable_Unity_DebugMode);
            }

            // Both rewarded show paths reuse this options object, so this callback receives every
            // rewarded result.
            m_InfoOptions_SelectiveAD.resultCallback = OnVideoFinished_UnityADS;
        }
        
        private void Show_AD_UnityAds()
        {
            // Clearing the target makes a finished video pay the player directly instead of a
            // gem-craft box.
            m_SelectiveADTargetObject = null;

            // 광고 재생준비가 되어있다면 광고를 Play 시킴
            if (Advertisement.isReady())
            {   
                // The buttons are hidden before the video shows, and a later
                // Update_Check_POSSIBLE_AD_REWARD pass turns them back on.
                m_AD_Reward_Btn.SetActive(false);

			    // 버튼 비활성화 (20.06.10)
                m_AD_Reward_Panel_Show_Btn.SetActive(false);

                Advertisement.Show("rewardedVideoZone", m_InfoOptions_SelectiveAD);
            }
        }

        /// <summary>
        /// callback function of Ads that have be finished with their routines
        /// </summary>
        private void OnVideoFinished_UnityADS(ShowResult result)
        {
            // Only Finished pays out. Any other result, such as skipped or failed, goes to the
            // failure handler and grants nothing.
            switch (result)
            {
                case ShowResult.Finished:
                {
                        Reward_Selective_AD();
                        break;
                    }
                    default:
                    {
                        Failed_Reward_Selective_AD();
                        break;
                    }
            }
        }
        
        //--------------------
        // 다이아 보상 받기
        private void Reward_Selective_AD()
        {
            // With a target, the gem-craft box handles the reward. Otherwise the player gets 10
            // diamonds, matching the "+ 10" label set in Start. The success box then opens only if
            // no Y message box is already visible.
            if (null != m_SelectiveADTargetObject)
            {
                m_SelectiveADTargetObject.GetComponent<Y_MessageBox_GemCraftReady>().ViewAd_Finished();
            }//=>보석에서 요청시
            else
            {
                // 플레이어 유저에게 10 다이아 보상
                m_GameOnOffManager.Apply_Value_Diamond(10L, eSpecialPayType.None);
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Task_GetReward);

                // S패널 버튼으로 요청시
                if (m_GameOnOffManager.IsVisible_Y_MessageBox() == false)
                {
                    m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.AD_REWARD_SUCCESS, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
                }
            }
        }

        private void Failed_Reward_Selective_AD()
        {
        }
    }
}
