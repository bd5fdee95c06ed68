/*
 * Builds a localized share subject and message at startup and sends them, optionally with an
 * attached texture, through the platform's native share call. Start fills m_ShareSubject and
 * m_ShareText from Get_ShareText, and every share method reads those two fields, so sharing before
 * Start has run passes null strings. Do_Native_Share picks the Android or iOS path from
 * Application.platform, while the two service-specific methods go straight to the Android share
 * call.
 */
using UnityEngine;

namespace GameLogic
{
    public class MyNativeShare : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        GameLogicData_LoadSave m_LogicData;
        public Texture2D m_ShareTexture2D;

        string m_ShareSubject;
        string m_ShareText;

        /// <summary>
        /// Writes both strings through the ref parameters, choosing by Application.systemLanguage.
        /// Korean, Japanese, German and Chinese each have their own pair, and every other language
        /// gets the English default. Every branch assigns both values, so callers never keep stale
        /// contents.
        /// </summary>
        public void     Get_ShareText(ref string tmp_subject, ref string tmp_text)
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                {
                        tmp_subject = "Weed Green Rush: 합법화";
                        tmp_text = "대마초(마리화나)의 진실을 알고 싶나요? 전 세계는 합법화 열풍! 우리도 합법화를 할 수 있습니다! \n[iOS] http://ios.share.example [Android] http://android.share.example \n[Facebook] http://social.share.example";
                }
                break;
                case SystemLanguage.Japanese:
                {
                        tmp_subject = "Weed Green Rush: 合法化";
                        tmp_text = "大麻（マリファナ）の真実を知りたい？私たちは、合法化をすることができます! \n[iOS] http://ios.share.example [Android] http://android.share.example \n[Facebook] http://social.share.example";
                }
                break;
                case SystemLanguage.German:
                {
                        tmp_subject = "Weed Green Rush: Grüne Revolution";
                        tmp_text = "Die Wahrheit von Weed(Marihuana)? Grüne Revolution \n[iOS] http://ios.share.example [Android] http://android.share.example \n[Facebook] http://social.share.example";
                }
                break;
                case SystemLanguage.Chinese:
                {
                        tmp_subject = "Weed Green Rush: 合法化";
                        tmp_text = "大麻的真相 合法化! \n[iOS] http://ios.share.example [Android] http://android.share.example \n[Facebook] http://social.share.example";
                }
                break;
                default:
                {
                    tmp_subject = "Weed Green Rush: Legalize It!";
                    tmp_text = "Weed Green Rush: Green Revolution. Yes We Cannabis! \n[iOS] http://ios.share.example [Android] http://android.share.example \n[Facebook] http://social.share.example";

                }
                break;
            }
        }

	    /// <summary>
	    /// Android and the Windows editor take the Android path, iPhone takes the iOS path, and any
	    /// other platform does nothing. The logic-data lookup runs only when Start has not already
	    /// filled it.
	    /// </summary>
	    public void     Do_Native_Share()
        {
            if (null == m_LogicData)
            {
                m_LogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // Android, Editor
            if ( (Application.platform == RuntimePlatform.Android) ||
                 (Application.platform == RuntimePlatform.WindowsEditor) )
            {
                Native_Share_Android();                
            }
            else if ( (Application.platform == RuntimePlatform.IPhonePlayer) )
            {
                Native_Share_iOS();
            }            
        }

        /// <summary>
        /// Both this and Do_Share_Facebook call the Android share intent directly without checking
        /// the platform; they differ only in the fixed fourth string argument.
        /// </summary>
        public void Do_Share_Twitter()
        {
          AndroidSocialGate.StartShareIntent(m_ShareSubject, m_ShareText, m_ShareTexture2D, "twi");
        }

        public void Do_Share_Facebook()
        {
          AndroidSocialGate.StartShareIntent(m_ShareSubject, m_ShareText, m_ShareTexture2D, "facebook.katana");
        }

        // Android
        void     Native_Share_Android()
        {
            // With no texture assigned, the three-argument overload is used so no image is
            // attached; otherwise the texture goes along with an empty fourth string.
            if (null != m_ShareTexture2D)
            {
                AndroidSocialGate.StartShareIntent(m_ShareSubject, m_ShareText, m_ShareTexture2D, string.Empty);
            }
            else
            {
                AndroidSocialGate.StartShareIntent(m_ShareSubject, m_ShareText, string.Empty);
            }
        }
        
        // iOS
        void     Native_Share_iOS()
        {            
            // The iOS call takes one text value, so subject and message are joined with a newline.
            IOSSocialManager.instance.ShareMedia(m_ShareSubject + "\n" + m_ShareText, m_ShareTexture2D);
        }

        // Use this for initialization
        void Start()
        {
            if (null == m_LogicData)
            {
                m_LogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // Fills the share fields once, so a change of system language after startup is not
            // picked up.
            Get_ShareText(ref m_ShareSubject, ref m_ShareText);
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
