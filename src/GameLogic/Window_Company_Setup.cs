/*
 * Drives a settings window that toggles background music and a scroll option, picks one of three
 * languages, locks or flags its own tab, and opens a save-deletion message box. Each handler
 * writes the new choice into the GameLogicData_LoadSave component on m_GAMELOGIC, updates its own
 * widgets, then calls OnClick_UIArea on the sibling Window_Company. OnGameInit sets up the three
 * language buttons, locking any whose enable flag is false. Refresh_UI copies the saved settings
 * back into the widgets; it runs from OnGameLoaded, and from OnEnable once GameLogicData reports
 * ready.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    public class Window_Company_Setup : MonoBehaviour
    {
        /// <summary>
        /// Holds the GameLogicData, GameLogicData_LoadSave and GameOnOffManager components, which
        /// are fetched by GetComponent on every use.
        /// </summary>
        public GameObject m_GAMELOGIC;
        public GameObject m_UI_Event_Handler;
        public GameObject m_UI_CustomSoundManager;
        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;
        public GameObject m_objBGM_Control;
        public GameObject m_objScreenOptimization_Control;
        public GameObject m_objScreenOptimization_Check;
        public GameObject m_Lang_English_Btn;
        public GameObject m_Lang_Japanese_Btn;
        public GameObject m_Lang_Korean_Btn;
        /// <summary>
        /// These three flags are read only by OnGameInit; false locks that language's button.
        /// </summary>
        public bool m_bEnable_English = false;
        public bool m_bEnable_Japanese = false;
        public bool m_bEnable_Korean = false;
        public GameObject m_ResetGame_Reset;

        void OnDisable()
        {
        }

        void OnEnable()
        {
            // Before the data is ready, the saved values are not used, so the widgets wait for
            // OnGameLoaded to call Refresh_UI.
            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false) return;

            Refresh_UI();
        }

        //Event Handle Section (internal use).
        public void SetTab_New(bool bShow) { m_Tab_New.SetActive(bShow); }

        public void SetTab_Lock(bool bLock)
        {
            // A locked tab shows its lock icon and loses its collider, so it ignores clicks until
            // unlocked.
            if(bLock == true)
            {
                m_Tab_LockIcon.SetActive(true);
                m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_Tab_LockIcon.SetActive(false);
                m_Tab.GetComponent<BoxCollider>().enabled = true;
            }
        }

        //Event Handle Section (Monobehavior).
        public void OnClick_SELTETIA_WEB(GameObject game_obj)
        {
            GameCommonStruct.Display_SELTETIA_WEB();
        }

        public void OnClick_SELTETIA_FACEBOOKPAGE(GameObject game_obj)
        {
            GameCommonStruct.Display_SELTETIA_Facebook_Page();
        }

        public void OnClick_BGM(GameObject game_obj)
        {
            // The toggle's current value is copied into the save data before the sound manager is
            // told, so Changed_UseBGM sees the new setting.
            m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound = m_objBGM_Control.GetComponent<UIToggle>().value;

            this.GetComponent<Window_Company>().OnClick_UIArea();

            //UI Event Trigger.
            m_UI_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Changed_UseBGM();
        }

        public void OnClick_ScrollSpeed(GameObject game_obj)
        {
            m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseScrollSpeed = m_objScreenOptimization_Control.GetComponent<UIToggle>().value;
            // The check icon and the static scroll flag both mirror the saved value, so the icon,
            // the save data and the flag stay in step.
            m_objScreenOptimization_Check.SetActive(m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseScrollSpeed);

            this.GetComponent<Window_Company>().OnClick_UIArea();

            //UI Event Trigger.
            StaticDataSingleton.bScrollView_HideUnLock = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseScrollSpeed;
        }

        public void OnChangeLocalization_English(GameObject game_obj)
        {
            // The language is stored before ChangeLocalization saves the file, so the file holds
            // the new choice.
            m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_Language = (Int32)eGameLanguage.English;
            ChangeLocalization();

            // This must follow ChangeLocalization, which resets all three buttons to the disabled
            // sprite; in the reverse order the chosen button would show as disabled.
            m_Lang_English_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
            // SendMessage finds receivers by method name on m_UI_Event_Handler, so this string
            // must match that method's name exactly.
            m_UI_Event_Handler.SendMessage("ChangeLocalization_English");

            this.GetComponent<Window_Company>().OnClick_UIArea();
        }

        public void OnChangeLocalization_Japanese(GameObject game_obj)
        {
            m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_Language = (Int32)eGameLanguage.Japanese;
            ChangeLocalization();

            m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
            m_UI_Event_Handler.SendMessage("ChangeLocalization_Japanese");

            this.GetComponent<Window_Company>().OnClick_UIArea();
        }

        public void OnChangeLocalization_Korean(GameObject game_obj)
        {
            m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_Language = (Int32)eGameLanguage.Korean;
            ChangeLocalization();

            m_Lang_Korean_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
            m_UI_Event_Handler.SendMessage("ChangeLocalization_Korean");

            this.GetComponent<Window_Company>().OnClick_UIArea();
        }

        void ChangeLocalization()
        {                        
            // Clears every button's highlight, including any locked one, whose collider stays off
            // so it still cannot be clicked.
            m_Lang_English_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;
            m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;
            m_Lang_Korean_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;

            // Saving happens here, so each language handler saves before it highlights its button
            // or notifies the handler.
            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
        }

        public void OnClick_ResetGame(GameObject game_obj)
        {
            // Only opens a message box of kind Delete_SaveFile; nothing is changed or deleted in
            // this method.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.Delete_SaveFile, eUIMessageBox_Y_TypeValue.None, 
                                                                               true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);            
        }


        public void Refresh_UI()
        {
            GameLogicData_LoadSave game_data_loadsave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // This sets startsActive, the toggle's starting state, rather than its current value.
            this.m_objBGM_Control.GetComponent<UIToggle>().startsActive = game_data_loadsave.m_S_UseBGMSound;
            this.m_objScreenOptimization_Check.SetActive(game_data_loadsave.m_S_UseScrollSpeed);
            this.m_objScreenOptimization_Control.GetComponent<UIToggle>().startsActive = game_data_loadsave.m_S_UseScrollSpeed;

            //UI Event Trigger.
            StaticDataSingleton.bScrollView_HideUnLock = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseScrollSpeed;

            // A saved language of 0 leaves all three button sprites as they are.
            if (game_data_loadsave.m_S_Language == 0)
            {
                //FirstFlag in getting system default language.
            }
            else
            {
                // Only the matching button gets the enabled sprite; the other two keep whatever
                // sprite they had, such as the disabled one from OnGameInit.
                switch(game_data_loadsave.m_S_Language)
                {
                    case (Int32)eGameLanguage.English:
                        m_Lang_English_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
                        break;

                    case (Int32)eGameLanguage.Japanese:
                        m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
                        break;

                    case (Int32)eGameLanguage.Korean:
                        m_Lang_Korean_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Enable;
                        break;

                    // An unknown language number changes no button.
                    default:
                        break;
                }
            }
        }

        public void OnGameInit()
        {
            //Language Setting.
            m_Lang_English_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;
            // Every button starts disabled before the lock checks, so an enabled language ends up
            // with the disabled sprite and a locked one with the lock sprite.
            m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;
            m_Lang_Korean_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_Disable;

            if (m_bEnable_English == false)
            {
                m_Lang_English_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_LockMessage;
                // With its collider off, the button stops receiving clicks, so its
                // OnChangeLocalization handler cannot run.
                m_Lang_English_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            if (m_bEnable_Japanese == false)
            {
                m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_LockMessage;
                m_Lang_Japanese_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            if (m_bEnable_Korean == false)
            {
                m_Lang_Korean_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.m_sButton_LockMessage;
                m_Lang_Korean_Btn.GetComponent<BoxCollider>().enabled = false;
            }
        }

        public void OnGameLoaded()
        {
            // Reapplies the loaded settings to the widgets.
            Refresh_UI();
        }

        void Start()
        {
        }

        void Update()
        {
        }
    }
}
