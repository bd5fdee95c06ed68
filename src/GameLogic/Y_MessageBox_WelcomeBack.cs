/*
 * Shows a duration taken from GameOnOffManager.m_Spawn_WorldPoint_Sec as h:mm:ss when the box
 * opens. It is drawn in red with a MAX suffix when the value equals 10800, and in white otherwise.
 */
using UnityEngine;
using System;

namespace GameLogic
{
    public class Y_MessageBox_WelcomeBack : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;

        public GameObject m_Title_Label;
        public GameObject m_Desc_Label;
        public GameObject m_WelcomeBackTime;

        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            int   iwbTimeData     = m_GAMELOGIC.GetComponent<GameOnOffManager>().m_Spawn_WorldPoint_Sec;
            bool  ztimeOver12Hours = false;

            // Only exactly 10800 seconds counts; every other value, larger ones included, uses the
            // white format.
            if( 10800 == iwbTimeData )
            {
                ztimeOver12Hours   = true;
            }
            // Splits the seconds into hours, minutes and seconds. For example, 3725 gives 1 hour
            // with 125 left, then 2 minutes and 5 seconds, shown as 1:02:05. Hours are not padded,
            // so 10800 shows as 3:00:00 MAX.
            int   ithour  =  iwbTimeData /3600;
               iwbTimeData = iwbTimeData - (ithour *3600);

            int   ivminute =  iwbTimeData /60;
               iwbTimeData = iwbTimeData - (ivminute *60);

            int   ivsecond = iwbTimeData;

            if (ztimeOver12Hours == false)
            {
                m_WelcomeBackTime.GetComponent<UILabel>().text = String.Format("{0}:{1:D2}:{2:D2}", ithour, ivminute, ivsecond);
                m_WelcomeBackTime.GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                m_WelcomeBackTime.GetComponent<UILabel>().text = String.Format("{0}:{1:D2}:{2:D2} MAX", ithour, ivminute, ivsecond);
                m_WelcomeBackTime.GetComponent<UILabel>().color = Color.red;
            }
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
