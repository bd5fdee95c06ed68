/*
 * Shows a timed emoticon bubble. SetIconMesg turns the object on, picks a sprite name for the
 * chosen emoticon and starts a countdown, and Update hides the background, emoticon and text
 * children once that time has passed. The sprite name depends on the platform: iPhone builds use
 * names ending in "_i", and every other platform uses the plain names. The two methods share only
 * the pair of time fields, which SetIconMesg resets and Update advances each frame.
 */
using UnityEngine;
using System.Security.Cryptography;

namespace GameLogic
{    
    public class MyLobbyClientIconMesg : MonoBehaviour
    {
        public GameObject m_BG_Sprite;
        public GameObject m_Emoticon_Sprite;
        public GameObject m_Text_Label;

        /// <summary>
        /// Seconds the icon stays visible, set from SetIconMesg's f argument.
        /// </summary>
        float     m_Show_Time;  // Display Text Time.  
        /// <summary>
        /// Seconds elapsed since the last SetIconMesg call or the last hide in Update; both reset
        /// it to zero.
        /// </summary>
        float     m_Tmp_Time;

        /// <summary>
        /// Call this each time a new emoticon should appear, with f as the display duration in
        /// seconds. Each call zeroes the elapsed time, so a second call while an icon is still
        /// visible restarts the full duration rather than adding to what remains. An emoticon value
        /// with no case below keeps the sprite name from the previous call, while the background
        /// and icon are still shown.
        /// </summary>
        public void SetIconMesg(eGameRoom_ClientEmoticon e, float f)
        {            
            // Activates the host object so its Update runs and the countdown can advance; the
            // children are switched on separately below.
            gameObject.SetActive(true);
            m_Tmp_Time = 0.0f;
            m_Show_Time = f;

            m_BG_Sprite.SetActive(true);
            m_Emoticon_Sprite.SetActive(true);
            // The text label is hidden on every call, and nothing in this class turns it back on.
            m_Text_Label.SetActive(false);

            // Only RuntimePlatform.IPhonePlayer takes the first branch; the two inner switches
            // differ only in the "_i" suffix on the sprite names.
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    switch (e)
                    {
                        // None hides both the background and the icon, so the object is active but
                        // shows nothing; the countdown still runs and Update later hides the
                        // children again.
                        case eGameRoom_ClientEmoticon.None:
                            {
                                m_BG_Sprite.SetActive(false);
                                m_Emoticon_Sprite.SetActive(false);
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sleepy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sleepy_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Angry:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Angry_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Cry:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Cry_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sad2:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sad2_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sad3:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sad3_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sulky:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sulky_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Calm:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Calm_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Shy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Shy_i";
                            }
                                break;
                        case eGameRoom_ClientEmoticon.Smile:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Smile_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Tongue:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Tongue_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Crazy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Crazy_i";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Surprised:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Surprised_i";
                            }
                            break;
                        // Not_Refresh maps to the same Icon_Bad sprite on both platforms, with no
                        // "_i" variant.
                        case eGameRoom_ClientEmoticon.Not_Refresh:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Bad";
                            }
                            break;
                    }
                    break;
                // Every platform other than iPhone lands here, including Android and the editor.
                default:
                    switch (e)
                    {
                        case eGameRoom_ClientEmoticon.None:
                            {
                                m_BG_Sprite.SetActive(false);
                                m_Emoticon_Sprite.SetActive(false);
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sleepy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sleepy";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Angry:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Angry";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Cry:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Cry";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sad2:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sad2";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sad3:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sad3";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Sulky:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Sulky";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Calm:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Calm";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Shy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Shy";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Smile:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Smile";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Tongue:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Tongue";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Crazy:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Crazy";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Surprised:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Emoticon_Surprised";
                            }
                            break;
                        case eGameRoom_ClientEmoticon.Not_Refresh:
                            {
                                m_Emoticon_Sprite.GetComponent<UISprite>().spriteName = "Icon_Bad";
                            }
                            break;
                    }
                    break;
            }
        }

        void     Awake()
        {
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            // Time.deltaTime is scaled by Time.timeScale, so with timeScale at 0 the timer stops
            // and the icon stays up indefinitely.
            m_Tmp_Time += Time.deltaTime;
            // Hides only once elapsed time strictly exceeds the duration. For example, with f = 3
            // at a steady 60 frames per second, each frame adds about 0.0167, so the hide happens
            // on roughly frame 181. A duration of 0 or below hides on the first frame with a
            // positive deltaTime. Before SetIconMesg is ever called the duration is 0, so an
            // object that starts active hides its children almost at once.
            if (m_Show_Time < m_Tmp_Time)
            {
                // The timer resets while the host object stays active, so Update keeps running and
                // repeats this hide every duration; since the children are already off, the
                // repeats change nothing visible.
                m_Tmp_Time = 0.0f;

                m_BG_Sprite.SetActive(false);
                m_Emoticon_Sprite.SetActive(false);
                m_Text_Label.SetActive(false);
            }
        }
    }
}
