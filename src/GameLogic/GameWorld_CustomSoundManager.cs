using System;
using UnityEngine;
namespace GameLogic
{
    public class GameWorld_CustomSoundManager : MonoBehaviour
    {
        //==================================================================================
        // 사운드 담당.
        //==================================================================================

        // 그냥 테스트 코드
        public GameObject m_GAMELOGIC = null;

        // 테스트용 사운드
        public AudioClip m_CustomDebug_audioClip = null;
        public AudioClip m_CustomRegionSelect_audioClip = null;


        // Sound Effect
        public AudioClip m_AudioClip_Button = null;
        public AudioClip m_AudioClip_TabButton = null;
        public AudioClip m_AudioClip_Close = null;
        public AudioClip m_AudioClip_Event_Dispatch_Rotary = null;
        public AudioClip m_AudioClip_Task_GetReward = null;
        public AudioClip m_AudioClip_Open = null;
        public AudioClip m_AudioClip_Open_Insufficient = null;
        public AudioClip m_AudioClip_Rotary_Attach_00 = null;
        public AudioClip m_AudioClip_Rotary_Attach_01 = null;
        public AudioClip m_AudioClip_Rotary_Fail_00 = null;
        public AudioClip m_AudioClip_Rotary_Fail_01 = null;
        public AudioClip m_AudioClip_Rotary_Fire_00 = null;
        public AudioClip m_AudioClip_Rotary_Fire_01 = null;
        public AudioClip m_AudioClip_Rotary_Success_00 = null;
        public AudioClip m_AudioClip_Rotary_Success_01 = null;
        public AudioClip m_AudioClip_Simple_Fail = null;
        public AudioClip m_AudioClip_Simple_Success = null;
        public AudioClip m_AudioClip_Warning_Insufficient_Leaf = null;
        public AudioClip m_AudioClip_World_Get_Diamond = null;
        public AudioClip m_AudioClip_World_Get_Money_High = null;
        public AudioClip m_AudioClip_World_Get_Money_Low = null;
        public AudioClip m_AudioClip_World_Get_HIGH = null;
        public AudioClip m_AudioClip_Zoltar_Add_Batting_Success = null;
        public AudioClip m_AudioClip_Zoltar_Judgment = null;
        public AudioClip m_AudioClip_Zoltar_Success_00 = null;
        public AudioClip m_AudioClip_Zoltar_Success_01 = null;

        public AudioClip m_AudioClip_Zoltar_Cheat_Laugh = null;

        public AudioClip m_AudioClip_Cash_Bill_Counter = null;
        public AudioClip m_AudioClip_Cash_Register = null;
        public AudioClip m_AudioClip_Bong1 = null;
        public AudioClip m_AudioClip_Bong2 = null;
        public AudioClip m_AudioClip_Bong3 = null;
        public AudioClip m_AudioClip_Bong4 = null;
        public AudioClip m_AudioClip_Bong5 = null;
        public AudioClip m_AudioClip_Breathe1 = null;
        public AudioClip m_AudioClip_Breathe2 = null;
        public AudioClip m_AudioClip_Breathe3 = null;
        public AudioClip m_AudioClip_Breathe4 = null;
        public AudioClip m_AudioClip_Breathe5 = null;
        public AudioClip m_AudioClip_Breathe6 = null;
        public AudioClip m_AudioClip_Breathe7 = null;
        public AudioClip m_AudioClip_Bulb_Socket = null;
        public AudioClip m_AudioClip_Chair_Setup = null;
        public AudioClip m_AudioClip_Client_Buy = null;
        public AudioClip m_AudioClip_Client_uhoh_pitch = null;
        public AudioClip m_AudioClip_Crack = null;
        public AudioClip m_AudioClip_Crack_Pot = null;
        public AudioClip m_AudioClip_Cultivation_Door_Close = null;
        public AudioClip m_AudioClip_Cutting_Scissors = null;
        public AudioClip m_AudioClip_Dead_Plant = null;
        public AudioClip m_AudioClip_Disappointed_Crowd = null;
        public AudioClip m_AudioClip_Door_Bell = null;
        public AudioClip m_AudioClip_Door_Knock_Female1 = null;
        public AudioClip m_AudioClip_Door_Knock_Female2 = null;
        public AudioClip m_AudioClip_Door_Knock_Female3 = null;
        public AudioClip m_AudioClip_Door_Knock_Male_1 = null;
        public AudioClip m_AudioClip_Door_Knock_Male_2 = null;
        public AudioClip m_AudioClip_Door_Knock_Male_Politeness = null;
        public AudioClip m_AudioClip_Door_Knock_Male_Urgent = null;
        public AudioClip m_AudioClip_Door_Setup = null;
        public AudioClip m_AudioClip_Fan_Small_Setup = null;
        public AudioClip m_AudioClip_Fan_Big_Setup = null;
        public AudioClip m_AudioClip_Gem_Craft = null;
        public AudioClip m_AudioClip_Gem_Setup = null;
        public AudioClip m_AudioClip_Heart_UP = null;
        public AudioClip m_AudioClip_Heart_DN = null;
        public AudioClip m_AudioClip_Joint1 = null;
        public AudioClip m_AudioClip_Joint2 = null;
        public AudioClip m_AudioClip_Joint3 = null;
        public AudioClip m_AudioClip_Joint4 = null;
        public AudioClip m_AudioClip_Joint5 = null;
        public AudioClip m_AudioClip_Legalized_Large_Crowd_Applause1 = null;
        public AudioClip m_AudioClip_Legalized_Large_Crowd_Applause2 = null;
        public AudioClip m_AudioClip_Legalized_Revolution = null;
        public AudioClip m_AudioClip_Lobby_Door_Open = null;
        public AudioClip m_AudioClip_Nutrition = null;
        public AudioClip m_AudioClip_Pot = null;
        public AudioClip m_AudioClip_Safe_Door_Close = null;
        public AudioClip m_AudioClip_Safe_Door_Close_Big = null;
        public AudioClip m_AudioClip_Safe_Door_Open = null;
        public AudioClip m_AudioClip_Seed = null;
        public AudioClip m_AudioClip_Seed_Hunter_KeyExplosion = null;
        public AudioClip m_AudioClip_Showcase_Close = null;
        public AudioClip m_AudioClip_Showcase_Open = null;
        public AudioClip m_AudioClip_Soil1 = null;
        public AudioClip m_AudioClip_Soil2 = null;
        public AudioClip m_AudioClip_Soil3 = null;
        public AudioClip m_AudioClip_Stairs_Descending = null;
        public AudioClip m_AudioClip_Trash = null;
        public AudioClip m_AudioClip_UFO = null;
        public AudioClip m_AudioClip_UnLock_Now = null;
        public AudioClip m_AudioClip_Vaporizer = null;
        public AudioClip m_AudioClip_Water_Big = null;
        public AudioClip m_AudioClip_Water_Small = null;
        
        // Voice
        public AudioClip m_AudioClip_Voice_Congratulations = null;
        public AudioClip m_AudioClip_Voice_Alaska_Oregon_Use = null;
        public AudioClip m_AudioClip_Voice_Bernie_Sanders_Speech = null;
        public AudioClip m_AudioClip_Voice_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis = null;
        public AudioClip m_AudioClip_Voice_Cheer = null;
        public AudioClip m_AudioClip_Voice_Colorado_Legal_Marijuana = null;
        public AudioClip m_AudioClip_Voice_Free_Free_Freedom_Weed = null;
        public AudioClip m_AudioClip_Voice_Freedom_Weed = null;
        public AudioClip m_AudioClip_Voice_Freedom_Weed_Free_Free = null;
        public AudioClip m_AudioClip_Voice_In_the_poll = null;
        public AudioClip m_AudioClip_Voice_Justin_Trudeau_needs_to_legalizing = null;
        public AudioClip m_AudioClip_Voice_Legalization_in_Alaska_News = null;
        public AudioClip m_AudioClip_Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis = null;
        public AudioClip m_AudioClip_Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2 = null;
        public AudioClip m_AudioClip_Voice_Legalize_in_two_states = null;
        public AudioClip m_AudioClip_Voice_Legalize_It = null;
        public AudioClip m_AudioClip_Voice_new_goldrush = null;
        public AudioClip m_AudioClip_Voice_Next_BattleGround_Legalize_Marijuana = null;
        public AudioClip m_AudioClip_Voice_Pass_Short = null;
        public AudioClip m_AudioClip_Voice_Yes_We_Cannabis = null;

        // 겹침 방지.
        protected float m_fTime_CheckSoundOverlappingClock = 0f;
        protected int m_iOverlappingCnt_GetSound = 0;

        // BGM
        public AudioSource m_BGM_Global_Farm = null;
        public AudioSource m_BGM_Global_Lab = null;
        public AudioSource m_BGM_Rotary_01 = null;
        public AudioSource m_BGM_Rotary_02 = null;
        public AudioSource m_BGM_Zoltar_01 = null;
        public AudioSource m_BGM_Zoltar_02 = null;
        public AudioSource m_BGM_Warning_Alarm = null;
        
        public AudioSource m_BGM_AudioQuattro_SKY = null;
        public AudioSource m_BGM_Energetic_Psy_Trance = null;
        public AudioSource m_BGM_Happy_Melody = null;
        public AudioSource m_BGM_Missing_You = null;
        public AudioSource m_BGM_Ragga_Bounce = null;
        public AudioSource m_BGM_SilverSnow_Good_Morning = null;
        public AudioSource m_BGM_Summer_Grooving = null;
        public AudioSource m_BGM_The_World_Is_Yours = null;
        protected eGameBGMType m_CurrentBGMType = eGameBGMType.None;

        public float m_fBGMVolume = 1f;
        public float m_fEffectVolume = 1f;

        protected AudioSource m_From_BGM_AudioSource = null;
        protected AudioSource m_To_BGM_AudioSource = null;

        protected bool m_bPlayingBGMFade = false;
        public float m_CONST_BGM_FADETIME = 3f;
        protected float m_BGMFadeClock = 0f;

        #region Function_SetVolumes.
        public void SetBGMVolume(float fValue)
        {
            if (1.0f < fValue)
            {
#if DEVELOPMENT_BUILD || UNITY_EDITOR
                if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
                {
                    StaticDataSingleton.TraceLog("SetBGMVolume() Warning!", DebugLogData.enumDebugLogType.This_Map);
                }
#endif
            }

            m_fBGMVolume = fValue;

            if (0.1f > m_fBGMVolume)
            {
                m_fBGMVolume = 0.1f;
            }

            if (1.0f < m_fBGMVolume)
            {
                m_fBGMVolume = 1.0f;
            }

            if (null != m_From_BGM_AudioSource)
            {
                m_From_BGM_AudioSource.volume = m_fBGMVolume;
            }

            if (null != m_To_BGM_AudioSource)
            {
                m_To_BGM_AudioSource.volume = m_fBGMVolume;
            }
        }

        public void SetEffectVolume(float fValue)
        {
            if (1.0f < fValue)
            {
#if DEVELOPMENT_BUILD || UNITY_EDITOR
                if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
                {
                    StaticDataSingleton.TraceLog("SetEffectVolume() Warning!", DebugLogData.enumDebugLogType.This_Map);
                }
#endif
            }

            m_fEffectVolume = fValue;

            if (0.1f > m_fEffectVolume)
            {
                m_fEffectVolume = 0.1f;
            }

            if (1.0f < m_fEffectVolume)
            {
                m_fEffectVolume = 1.0f;
            }
        }
        #endregion Function_SetVolumes.

        #region Function_BGMRelated
        public void Changed_UseBGM()
        {
            if (!m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                m_bPlayingBGMFade = false;
                m_BGMFadeClock = 0f;

                if (null != m_From_BGM_AudioSource)
                {
                    m_From_BGM_AudioSource.Stop();
                    m_From_BGM_AudioSource = null;
                }

                m_To_BGM_AudioSource = null;
            }
            else
            {
                if (eGameBGMType.None == m_CurrentBGMType)
                {
                    Set_BGM(eGameBGMType.GameMain);
                }
                else
                {
                    Set_BGM(m_CurrentBGMType);
                }
            }
        }

        public void Changed_UseEffect()
        {
            if (!m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseSoundEffect)
            {
            }
        }

        public void Stop_BGM()
        {
            m_bPlayingBGMFade = false;
            m_BGMFadeClock = 0f;

            if (null != m_From_BGM_AudioSource)
            {
                m_From_BGM_AudioSource.Stop();
                m_From_BGM_AudioSource = null;
            }

            m_To_BGM_AudioSource = null;

            m_CurrentBGMType = eGameBGMType.None;
        }

        public eGameBGMType Get_Current_BGMType()
        {
            return m_CurrentBGMType;
        }

        public void Pause_BGM()
        {
            if (null != m_From_BGM_AudioSource)
            {
                m_From_BGM_AudioSource.Pause();
            }
        }

        public void Resume_BGM()
        {
            if (null != m_From_BGM_AudioSource)
            {
                m_From_BGM_AudioSource.Play();
            }
        }

        public bool IsPlaying_BGM()
        {
            if (null == m_From_BGM_AudioSource)
            {
                return false;
            }

            return m_From_BGM_AudioSource.isPlaying;
        }
        #endregion Function_BGMRelated

        //================================================================.

        #region Test_Sound
        public void TestDebugSound()
        {
            NGUITools.PlaySound(m_CustomDebug_audioClip, 1, 1);
        }

        public void TestRegionSelectSound()
        {
            NGUITools.PlaySound(m_CustomRegionSelect_audioClip, 1, 1);
        }
        #endregion Test_Sound

        #region Update_SoundOverlappingCnt
        protected void Up_CheckSoundOverlappingCnt()
        {
            m_fTime_CheckSoundOverlappingClock = 0f;
            m_iOverlappingCnt_GetSound += 1;
        }

        // 1 0.7 0.5 0.3 0.2
        protected float Get_CheckSoundOverlappingOutput()
        {
            switch (m_iOverlappingCnt_GetSound)
            {
                case 0:
                    return 1f * m_fEffectVolume;

                case 1:
                    return 0.7f * m_fEffectVolume;

                case 2:
                    return 0.5f * m_fEffectVolume;

                case 3:
                    return 0.3f * m_fEffectVolume;

                default:
                    return 0.2f * m_fEffectVolume;
            }
        }

        protected void Update_CheckOverlappingCnt()
        {
            if (0 < m_iOverlappingCnt_GetSound)
            {
                m_fTime_CheckSoundOverlappingClock += Time.deltaTime;
                if (0.5f < m_fTime_CheckSoundOverlappingClock)
                {
                    m_iOverlappingCnt_GetSound = 0;
                    m_fTime_CheckSoundOverlappingClock = 0f;
                }
            }
        }
        #endregion Update_SoundOverlappingCnt

        #region Set_SoundEffect
        public void Set_SoundEffect(eGameSoundEffectType eSoundType)
        {
            switch (eSoundType)
            {
                case eGameSoundEffectType.Button:
                    NGUITools.PlaySound(m_AudioClip_Button, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Button_Tab:
                    NGUITools.PlaySound(m_AudioClip_TabButton, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Close:
                    NGUITools.PlaySound(m_AudioClip_Close, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Event_Dispatch_Rotary:
                    NGUITools.PlaySound(m_AudioClip_Event_Dispatch_Rotary, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Task_GetReward:
                    NGUITools.PlaySound(m_AudioClip_Task_GetReward, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Open:
                    NGUITools.PlaySound(m_AudioClip_Open, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Open_Insufficient:
                    NGUITools.PlaySound(m_AudioClip_Open_Insufficient, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Rotary_Attach:
                    if (0 == UnityEngine.Random.Range(0, 2))
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Attach_00, m_fEffectVolume, 1);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Attach_01, m_fEffectVolume, 1);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Fail:
                    if (0 == UnityEngine.Random.Range(0, 2))
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Fail_00, m_fEffectVolume, 1);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Fail_01, m_fEffectVolume, 1);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Fire:
                    if (0 == UnityEngine.Random.Range(0, 2))
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Fire_00, m_fEffectVolume, 1);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Fire_01, m_fEffectVolume, 1);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Success:
                    if (0 == UnityEngine.Random.Range(0, 2))
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Success_00, m_fEffectVolume, 1);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_AudioClip_Rotary_Success_01, m_fEffectVolume, 1);
                    }
                    break;

                case eGameSoundEffectType.Simple_Fail:
                    NGUITools.PlaySound(m_AudioClip_Simple_Fail, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Simple_Success:
                    NGUITools.PlaySound(m_AudioClip_Simple_Success, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Warning_Insufficient_Leaf:
                    NGUITools.PlaySound(m_AudioClip_Warning_Insufficient_Leaf, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.World_Get_Diamond:
                    NGUITools.PlaySound(m_AudioClip_World_Get_Diamond, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_Money_High:
                    NGUITools.PlaySound(m_AudioClip_World_Get_Money_High, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_Money_Low:
                    NGUITools.PlaySound(m_AudioClip_World_Get_Money_Low, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_HIGH:
                    NGUITools.PlaySound(m_AudioClip_World_Get_HIGH, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.Zoltar_Add_Batting_Success:
                    NGUITools.PlaySound(m_AudioClip_Zoltar_Add_Batting_Success, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Zoltar_Judgment:
                    NGUITools.PlaySound(m_AudioClip_Zoltar_Judgment, m_fEffectVolume, 1);
                    break;

                case eGameSoundEffectType.Zoltar_Success:
                    if (0 == UnityEngine.Random.Range(0,2))
                    {
                        NGUITools.PlaySound(m_AudioClip_Zoltar_Success_00, 1, 1);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_AudioClip_Zoltar_Success_01, 1, 1);
                    }
                    break;

                case eGameSoundEffectType.Zoltar_Cheat_Laugh:
                    NGUITools.PlaySound(m_AudioClip_Zoltar_Cheat_Laugh, m_fEffectVolume, 1);
                    break;
                //sfx

                case eGameSoundEffectType.Cash_Bill_Counter:
                    NGUITools.PlaySound(m_AudioClip_Cash_Bill_Counter, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Cash_Register:
                    NGUITools.PlaySound(m_AudioClip_Cash_Register, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Bong1:
                    NGUITools.PlaySound(m_AudioClip_Bong1, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Bong2:
                    NGUITools.PlaySound(m_AudioClip_Bong2, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Bong3:
                    NGUITools.PlaySound(m_AudioClip_Bong3, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Bong4:
                    NGUITools.PlaySound(m_AudioClip_Bong4, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Bong5:
                    NGUITools.PlaySound(m_AudioClip_Bong5, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Breathe1:
                    NGUITools.PlaySound(m_AudioClip_Breathe1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe2:
                    NGUITools.PlaySound(m_AudioClip_Breathe2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe3:
                    NGUITools.PlaySound(m_AudioClip_Breathe3, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe4:
                    NGUITools.PlaySound(m_AudioClip_Breathe4, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe5:
                    NGUITools.PlaySound(m_AudioClip_Breathe5, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe6:
                    NGUITools.PlaySound(m_AudioClip_Breathe6, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Breathe7:
                    NGUITools.PlaySound(m_AudioClip_Breathe7, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Bulb_Socket:
                    NGUITools.PlaySound(m_AudioClip_Bulb_Socket, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Chair_Setup:
                    NGUITools.PlaySound(m_AudioClip_Chair_Setup, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Client_Buy:
                    NGUITools.PlaySound(m_AudioClip_Client_Buy, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Client_uhoh_pitch:
                    NGUITools.PlaySound(m_AudioClip_Client_uhoh_pitch, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Crack:
                    NGUITools.PlaySound(m_AudioClip_Crack, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Crack_Pot:
                    NGUITools.PlaySound(m_AudioClip_Crack_Pot, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Cultivation_Door_Close:
                    NGUITools.PlaySound(m_AudioClip_Cultivation_Door_Close, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Cutting_Scissors:
                    NGUITools.PlaySound(m_AudioClip_Cutting_Scissors, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Dead_Plant:
                    NGUITools.PlaySound(m_AudioClip_Dead_Plant, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Disappointed_Crowd:
                    NGUITools.PlaySound(m_AudioClip_Disappointed_Crowd, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Bell:
                    NGUITools.PlaySound(m_AudioClip_Door_Bell, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Female1:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Female1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Female2:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Female2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Female3:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Female3, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Male_1:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Male_1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Male_2:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Male_2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Male_Politeness:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Male_Politeness, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Knock_Male_Urgent:
                    NGUITools.PlaySound(m_AudioClip_Door_Knock_Male_Urgent, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Door_Setup:
                    NGUITools.PlaySound(m_AudioClip_Door_Setup, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Fan_Small_Setup:
                    NGUITools.PlaySound(m_AudioClip_Fan_Small_Setup, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Fan_Big_Setup:
                    NGUITools.PlaySound(m_AudioClip_Fan_Big_Setup, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Gem_Craft:
                    NGUITools.PlaySound(m_AudioClip_Gem_Craft, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Gem_Setup:
                    NGUITools.PlaySound(m_AudioClip_Gem_Setup, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Heart_UP:
                    NGUITools.PlaySound(m_AudioClip_Heart_UP, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Heart_DN:
                    NGUITools.PlaySound(m_AudioClip_Heart_DN, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Joint1:
                    NGUITools.PlaySound(m_AudioClip_Joint1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Joint2:
                    NGUITools.PlaySound(m_AudioClip_Joint2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Joint3:
                    NGUITools.PlaySound(m_AudioClip_Joint3, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Joint4:
                    NGUITools.PlaySound(m_AudioClip_Joint4, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Joint5:
                    NGUITools.PlaySound(m_AudioClip_Joint5, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Legalized_Large_Crowd_Applause1:
                    NGUITools.PlaySound(m_AudioClip_Legalized_Large_Crowd_Applause1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Legalized_Large_Crowd_Applause2:
                    NGUITools.PlaySound(m_AudioClip_Legalized_Large_Crowd_Applause2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Legalized_Revolution:
                    NGUITools.PlaySound(m_AudioClip_Legalized_Revolution, m_fEffectVolume/2, 1);
                    break;
                case eGameSoundEffectType.Lobby_Door_Open:
                    NGUITools.PlaySound(m_AudioClip_Lobby_Door_Open, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Nutrition:
                    NGUITools.PlaySound(m_AudioClip_Nutrition, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Pot:
                    NGUITools.PlaySound(m_AudioClip_Pot, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Safe_Door_Close:
                    NGUITools.PlaySound(m_AudioClip_Safe_Door_Close, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Safe_Door_Close_Big:
                    NGUITools.PlaySound(m_AudioClip_Safe_Door_Close_Big, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Safe_Door_Open:
                    NGUITools.PlaySound(m_AudioClip_Safe_Door_Open, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Seed:
                    NGUITools.PlaySound(m_AudioClip_Seed, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Seed_Hunter_KeyExplosion:
                    NGUITools.PlaySound(m_AudioClip_Seed_Hunter_KeyExplosion, 1, 1);
                    break;
                case eGameSoundEffectType.Showcase_Close:
                    NGUITools.PlaySound(m_AudioClip_Showcase_Close, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Showcase_Open:
                    NGUITools.PlaySound(m_AudioClip_Showcase_Open, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Soil1:
                    NGUITools.PlaySound(m_AudioClip_Soil1, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Soil2:
                    NGUITools.PlaySound(m_AudioClip_Soil2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Soil3:
                    NGUITools.PlaySound(m_AudioClip_Soil3, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Stairs_Descending:
                    NGUITools.PlaySound(m_AudioClip_Stairs_Descending, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Trash:
                    NGUITools.PlaySound(m_AudioClip_Trash, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.UFO:
                    NGUITools.PlaySound(m_AudioClip_UFO, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.UnLock_Now:
                    NGUITools.PlaySound(m_AudioClip_UnLock_Now, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Vaporizer:
                    NGUITools.PlaySound(m_AudioClip_Vaporizer, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Water_Big:
                    NGUITools.PlaySound(m_AudioClip_Water_Big, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Water_Small:
                    NGUITools.PlaySound(m_AudioClip_Water_Small, Get_CheckSoundOverlappingOutput(), 1);
                    Up_CheckSoundOverlappingCnt();
                    break;
                case eGameSoundEffectType.Voice_Congratulations:
                    NGUITools.PlaySound(m_AudioClip_Voice_Congratulations, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Alaska_Oregon_Use:
                    NGUITools.PlaySound(m_AudioClip_Voice_Alaska_Oregon_Use, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Bernie_Sanders_Speech:
                    NGUITools.PlaySound(m_AudioClip_Voice_Bernie_Sanders_Speech, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis:
                    NGUITools.PlaySound(m_AudioClip_Voice_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Cheer:
                    NGUITools.PlaySound(m_AudioClip_Voice_Cheer, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Colorado_Legal_Marijuana:
                    NGUITools.PlaySound(m_AudioClip_Voice_Colorado_Legal_Marijuana, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Free_Free_Freedom_Weed:
                    NGUITools.PlaySound(m_AudioClip_Voice_Free_Free_Freedom_Weed, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Freedom_Weed:
                    NGUITools.PlaySound(m_AudioClip_Voice_Freedom_Weed, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Freedom_Weed_Free_Free:
                    NGUITools.PlaySound(m_AudioClip_Voice_Freedom_Weed_Free_Free, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_In_the_poll:
                    NGUITools.PlaySound(m_AudioClip_Voice_In_the_poll, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Justin_Trudeau_needs_to_legalizing:
                    NGUITools.PlaySound(m_AudioClip_Voice_Justin_Trudeau_needs_to_legalizing, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Legalization_in_Alaska_News:
                    NGUITools.PlaySound(m_AudioClip_Voice_Legalization_in_Alaska_News, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis:
                    NGUITools.PlaySound(m_AudioClip_Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2:
                    NGUITools.PlaySound(m_AudioClip_Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Legalize_in_two_states:
                    NGUITools.PlaySound(m_AudioClip_Voice_Legalize_in_two_states, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Legalize_It:
                    NGUITools.PlaySound(m_AudioClip_Voice_Legalize_It, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_new_goldrush:
                    NGUITools.PlaySound(m_AudioClip_Voice_new_goldrush, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Next_BattleGround_Legalize_Marijuana:
                    NGUITools.PlaySound(m_AudioClip_Voice_Next_BattleGround_Legalize_Marijuana, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Pass_Short:
                    NGUITools.PlaySound(m_AudioClip_Voice_Pass_Short, m_fEffectVolume, 1);
                    break;
                case eGameSoundEffectType.Voice_Yes_We_Cannabis:
                    NGUITools.PlaySound(m_AudioClip_Voice_Yes_We_Cannabis, m_fEffectVolume, 1);
                    break;
            }

            // 노크 시 BGM 재생 중이면 도어벨도 울림.
            if (IsPlaying_BGM())
            {
                switch (eSoundType)
                {
                    case eGameSoundEffectType.Door_Knock_Female1:
                    case eGameSoundEffectType.Door_Knock_Female2:
                    case eGameSoundEffectType.Door_Knock_Female3:

                    case eGameSoundEffectType.Door_Knock_Male_1:
                    case eGameSoundEffectType.Door_Knock_Male_2:
                    case eGameSoundEffectType.Door_Knock_Male_Politeness:
                    case eGameSoundEffectType.Door_Knock_Male_Urgent:
                        {
                            NGUITools.PlaySound(m_AudioClip_Door_Bell, m_fEffectVolume, 1);
                        }
                        break;
                }
            }



        }
        #endregion Set_SoundEffect

        #region Set_BGM
        public void Set_BGM(eGameBGMType eBGMType, bool bForceSoundPlay = false)
        {

#if DEVELOPMENT_BUILD || UNITY_EDITOR
            if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
            {
                StaticDataSingleton.TraceLog("Set_BGM() type : [" + eBGMType + "]", DebugLogData.enumDebugLogType.This_Script);
            }
#endif

            m_CurrentBGMType = eBGMType;

            if (!bForceSoundPlay && !m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                return;
            }

            switch (eBGMType)
            {
                case eGameBGMType.None:
                    m_To_BGM_AudioSource = null;
                    break;

                case eGameBGMType.GameMain:
                    {
                        if (0 == UnityEngine.Random.Range(0, 2))
                        {
                            m_To_BGM_AudioSource = m_BGM_SilverSnow_Good_Morning;
                        }
                        else
                        {
                            m_To_BGM_AudioSource = m_BGM_AudioQuattro_SKY;
                        }
                    }
                    break;

                case eGameBGMType.GameTitleAndEnd:
                    {
                        if (0 == UnityEngine.Random.Range(0, 2))
                        {
                            m_To_BGM_AudioSource = m_BGM_SilverSnow_Good_Morning;
                        }
                        else
                        {
                            m_To_BGM_AudioSource = m_BGM_AudioQuattro_SKY;
                        }
                    }
                    break;

                case eGameBGMType.Global_Farm:
                    m_To_BGM_AudioSource = m_BGM_Global_Farm;
                    break;

                case eGameBGMType.Global_Lab:
                    m_To_BGM_AudioSource = m_BGM_Global_Lab;
                    break;

                case eGameBGMType.Rotary:
                    {
                        if (0 == UnityEngine.Random.Range(0, 2))
                        {
                            m_To_BGM_AudioSource = m_BGM_Rotary_01;
                        }
                        else
                        {
                            m_To_BGM_AudioSource = m_BGM_Rotary_02;
                        }
                    }
                    break;

                case eGameBGMType.Zoltar:
                    {
                        switch (UnityEngine.Random.Range(0, 2))
                        {
                            case 0: m_To_BGM_AudioSource = m_BGM_Zoltar_01; break;
                            case 1: m_To_BGM_AudioSource = m_BGM_Zoltar_02; break;
                            default: m_To_BGM_AudioSource = m_BGM_Zoltar_01; break;
                        }
                    }
                    break;

                case eGameBGMType.Warning_Alarm:
                    m_To_BGM_AudioSource = m_BGM_Warning_Alarm;
                    break;




                case eGameBGMType.AudioQuattro_SKY:
                    m_To_BGM_AudioSource = m_BGM_AudioQuattro_SKY;
                    break;

                case eGameBGMType.Energetic_Psy_Trance:
                    m_To_BGM_AudioSource = m_BGM_Energetic_Psy_Trance;
                    break;

                case eGameBGMType.Happy_Melody:
                    m_To_BGM_AudioSource = m_BGM_Happy_Melody;
                    break;

                case eGameBGMType.Missing_You:
                    m_To_BGM_AudioSource = m_BGM_Missing_You;
                    break;

                case eGameBGMType.Ragga_Bounce:
                    m_To_BGM_AudioSource = m_BGM_Ragga_Bounce;
                    break;

                case eGameBGMType.SilverSnow_Good_Morning:
                    m_To_BGM_AudioSource = m_BGM_SilverSnow_Good_Morning;
                    break;

                case eGameBGMType.Summer_Grooving:
                    m_To_BGM_AudioSource = m_BGM_Summer_Grooving;
                    break;

                case eGameBGMType.The_World_Is_Yours:
                    m_To_BGM_AudioSource = m_BGM_The_World_Is_Yours;
                    break;

                default:
                    m_To_BGM_AudioSource = m_BGM_SilverSnow_Good_Morning;
                    break;
            }

            // 같은 BGM이라면 바뀔 필요가 없다.
            if ((m_From_BGM_AudioSource == m_To_BGM_AudioSource) && !m_bPlayingBGMFade)
            {
#if DEVELOPMENT_BUILD || UNITY_EDITOR
                if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
                {
                    StaticDataSingleton.TraceLog("Set_BGM() same source, not fade, return.", DebugLogData.enumDebugLogType.This_Script);
                }
#endif
                m_To_BGM_AudioSource = null;
            }
            else
            {
                if (!m_bPlayingBGMFade)
                {
#if DEVELOPMENT_BUILD || UNITY_EDITOR
                    if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
                    {
                        StaticDataSingleton.TraceLog("Set_BGM() Playing Fade!", DebugLogData.enumDebugLogType.This_Script);
                    }
#endif
                    m_bPlayingBGMFade = true;
                    m_BGMFadeClock = 0f;
                }
            }

            // 볼륨 조정
            if (null != m_From_BGM_AudioSource) { m_From_BGM_AudioSource.volume = m_fBGMVolume; }
            if (null != m_To_BGM_AudioSource) { m_To_BGM_AudioSource.volume = m_fBGMVolume; }
        }

        protected void Update_BGM()
        {
            if (!m_bPlayingBGMFade)
            {
                return;
            }

            // From 이 비었으면 즉시 To 출력.
            if ((null == m_From_BGM_AudioSource) && (null != m_To_BGM_AudioSource))
            {
                // 끝.
                m_bPlayingBGMFade = false;
                m_BGMFadeClock = 0f;
                m_From_BGM_AudioSource = m_To_BGM_AudioSource;
                m_From_BGM_AudioSource.volume = m_fBGMVolume;
                m_From_BGM_AudioSource.Play();
                m_To_BGM_AudioSource = null;
            }

            m_BGMFadeClock += Time.deltaTime;

            if (m_CONST_BGM_FADETIME > m_BGMFadeClock)
            {
                if (null != m_From_BGM_AudioSource)
                {
                    // 볼륨 조정
                    m_From_BGM_AudioSource.volume = m_fBGMVolume - ((m_BGMFadeClock / m_CONST_BGM_FADETIME) * m_fBGMVolume);
                }
            }
            else
            {
                // 끝.
                m_bPlayingBGMFade = false;
                m_BGMFadeClock = 0f;

                if (null != m_From_BGM_AudioSource)
                {
                    m_From_BGM_AudioSource.Stop();
                    m_From_BGM_AudioSource = null;
                }

                if (null != m_To_BGM_AudioSource)
                {
#if DEVELOPMENT_BUILD || UNITY_EDITOR
                    if (StaticDataSingleton.CONST_USE_DEBUG_LOG)
                    {
                        StaticDataSingleton.TraceLog("Update_BGM() End Fade! [" + m_To_BGM_AudioSource + "]", DebugLogData.enumDebugLogType.This_Script);
                    }
#endif

                    m_From_BGM_AudioSource = m_To_BGM_AudioSource;
                    m_From_BGM_AudioSource.volume = m_fBGMVolume;
                    m_From_BGM_AudioSource.Play();
                    m_To_BGM_AudioSource = null;
                }
            }
        }
        #endregion Set_BGM

        #region MonoBehaviour_Functions.
        public void OnGameInit()
        {
        }

        public void OnGameLoaded()
        {
            SetBGMVolume(m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_fBGMVolume);
            SetEffectVolume(m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_fEffectVolume);

            if (m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                Set_BGM(eGameBGMType.GameMain);
            }
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            Update_BGM();
            Update_CheckOverlappingCnt();
        }
        #endregion MonoBehaviour_Functions.
    }
}
