/*
 * Pools floating-text HUD objects and attaches them to game objects on request. Start builds ten
 * prefab instances as children of this object, and a child of this object counts as free. Set_Hud
 * takes the first free child, reparents it under the target and adds text to its HUDText. Three
 * parallel lists share one index per pooled object: the instance, its HUDText, and the target it
 * is attached to (null when free). Update hides all texts while the world view moves; otherwise,
 * about once a second, it sends objects whose child labels are all inactive back under this
 * object.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
    public class HudManager : MonoBehaviour
    {
        /// <summary>
        /// Pooled HUD instances; index i here matches index i in m_lstHUDText and m_lstPrevTarget.
        /// </summary>
        List<GameObject> m_lstObject = new List<GameObject>();
        List<HUDText> m_lstHUDText = new List<HUDText>();

        public GameObject m_HudText_Prefab;

        /// <summary>
        /// Target each pooled object is attached to, or null while it sits free under this object.
        /// </summary>
        List<GameObject> m_lstPrevTarget = new List<GameObject>();

        WorldViewControl m_WorldViewControl;

        public GameObject m_GameWorld;

        Custom_UILocalize m_Scr_UILocalize;
        /// <summary>
        /// Seconds gathered since the last return check in Update_ReturnHud.
        /// </summary>
        float fHudReturnCheckWait = 0.0f;
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void SetVisible(bool wBool)
        {
            // Toggles every pooled object, attached or free.
            for (int i = 0; i < m_lstObject.Count; ++i)
            {
                m_lstObject[i].SetActive(wBool);
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void Set_Hud_Localize(GameObject target, string pcText, ref Color color, float fsec)
        {
            // work starts as the lookup key and is passed by ref, so whatever the localizer writes
            // back is the text that gets shown.
            string work = pcText;

            m_Scr_UILocalize.key = work;
            m_Scr_UILocalize.GetLocalizeString(ref work);

            Set_Hud(target, work, ref color, fsec);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void Set_Hud(GameObject target, string pcText, ref Color color, float fsec)
        {

            if (null == target)
                return;
            // A target that already holds a HUD object reuses it, so new text is added to the same
            // HUDText.
            int iFindIndex = -1;
            for (int i = 0; i < m_lstPrevTarget.Count; ++i)
            {
                if (target == m_lstPrevTarget[i])
                {
                    iFindIndex = i;
                    break;
                }
            }
            //없으므로 뺏어와
            if (-1 == iFindIndex)
            {
                // Free objects are the ones parented to this object, so the child count is the
                // number of free objects.
                int iTotalChild = this.gameObject.transform.GetChildCount();
                //자식이 없으니까 생성한다.
                if (0 == iTotalChild)
                {
                    // The null slot keeps the three lists the same length for the instance made
                    // next.
                    m_lstPrevTarget.Add(null);  // 강제로라도 하나만들어두고 사용이 끝나야 들어오도록

                    GameObject childObj = NGUITools.AddChild(this.gameObject, m_HudText_Prefab);
                    m_lstObject.Add(childObj);
                    HUDText _HUDText;
                    _HUDText = childObj.GetComponent<HUDText>();
                    m_lstHUDText.Add(_HUDText);
                }

                // Takes the first free child and searches the pool for its index, so that slot can
                // be marked as owned by target.
                GameObject wChild = this.gameObject.transform.GetChild(0).gameObject;
                for (int i = 0; i < m_lstObject.Count; ++i)
                {
                    if (wChild == m_lstObject[i])
                    {
                        iFindIndex = i;
                        m_lstPrevTarget[i] = target;

                        // Parenting under target with a zero local position makes the text follow
                        // the target's origin.
                        wChild.transform.parent = target.transform;
                        wChild.transform.localPosition = Vector3.zero;
                        break;
                    }
                }
            }

            string info = pcText;

            // Activates the object, which SetVisible(false) may have left inactive.
            m_lstObject[iFindIndex].SetActive(true);
            m_lstHUDText[iFindIndex].Add(info, color, fsec);
        }
        //////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////// Hud Line  To Object or Object To Hud Line
        private void Return_Hud_From_Object(GameObject goHUDLine, GameObject goObject)
        {
            //돌려보낼때
            for (int i = 0; i < m_lstPrevTarget.Count; ++i)
            {
                // Both the object and its recorded target must match; otherwise nothing is moved.
                if (goHUDLine == m_lstObject[i] && goObject == m_lstPrevTarget[i])
                {
                    m_lstObject[i].transform.parent = null;
                    // Once back under this object, the instance is free again for the GetChild(0)
                    // pick in Set_Hud.
                    m_lstObject[i].transform.parent = this.gameObject.transform;
                    m_lstPrevTarget[i] = null;
                    break;
                }
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        // Use this for initialization
        void Start()
        {
            m_WorldViewControl = m_GameWorld.GetComponent<WorldViewControl>();
            m_Scr_UILocalize = this.GetComponent<Custom_UILocalize>();

            // Pre-fills the pool with ten instances, each with a null target.
            for (int i = 0; i < 10; i++)
            {
                m_lstPrevTarget.Add(null);  // 강제로라도 하나만들어두고 사용이 끝나야 들어오도록
                GameObject childObj = NGUITools.AddChild(this.gameObject, m_HudText_Prefab);
                m_lstObject.Add(childObj);
                HUDText _HUDText;
                _HUDText = childObj.GetComponent<HUDText>();
                m_lstHUDText.Add(_HUDText);
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void Update_ReturnHud()
        {
            fHudReturnCheckWait += Time.deltaTime;
            // Runs the check only after more than one second has passed; at 60 frames a second
            // that is about every 61st frame.
            if (1.0f < fHudReturnCheckWait)
            {
                fHudReturnCheckWait = 0.0f;
                for (int i = 0; i < m_lstPrevTarget.Count; ++i)
                {
                    // Only attached slots are checked; a null or destroyed target tests false.
                    if (m_lstPrevTarget[i])
                    {
                        bool bActiveLabel = false;
                        int iTotalChild =
                        m_lstObject[i].transform.GetChildCount();
                        for (int childIndex = 0;
                            childIndex < iTotalChild;
                            ++childIndex)
                        {
                            // An object stays attached while any direct child is active; once all
                            // are inactive, it is returned.
                            if (
                                m_lstObject[i].
                                transform.GetChild(childIndex).active)
                            {
                                bActiveLabel = true;
                                break;
                            }
                        }

                        if (!bActiveLabel)
                        {
                            Return_Hud_From_Object(m_lstObject[i], m_lstPrevTarget[i]);
                        }
                    }
                }
            }
        }
        bool bMoving = false;
        void Update()
        {
            bool is_Moving = false;
            // Moving state is polled only when one of the two map-move flags is set; otherwise
            // is_Moving stays false.
            if (StaticDataSingleton._bMapMove_After_Action || StaticDataSingleton._bMapMove_Inertia)
            {
                is_Moving = m_WorldViewControl.IsMoving();
                // Texts are toggled only when the moving state changes: hidden while moving, shown
                // again when it stops.
                if (bMoving != is_Moving)
                {
                    bMoving = is_Moving;
                    for (int i = 0; i < m_lstObject.Count; ++i)
                    {
                        if (m_lstObject[i])
                        {
                            m_lstHUDText[i].active = !is_Moving;
                        }
                    }
                }
            }
            // While the view moves, no HUD object is returned.
            if (is_Moving)
                return;
            Update_ReturnHud();
        }
    }
}
