/*
 * Runs the in-game shop window. It spends diamonds on hearts, HIGH and game money, and pays free
 * diamonds for sharing and page visits. It also sells four tiers of five diamond packs and a
 * repeatable single pack through My_IAP_Android. Each tier's packs are bought in order: the
 * loader's per-tier counts and per-product flags decide which pack is offered next, which seeds a
 * purchase unlocks and how the tier's tiles are drawn. OnGameInit must run before the click
 * handlers, because it caches the loader, GameOnOffManager and share component they use.
 * Do_Purchased, Do_Cancelled, Do_Failed and Do_Restored take the outcome of a store request; they
 * grant, save and open a message box only when none is already showing.
 */
namespace GameLogic
{
    using System.Text;
    using UnityEngine;
    
    
    /// <summary>
    /// Must sit on the same GameObject as My_IAP_Android, because Setup_IAP finds that component
    /// with gameObject.GetComponent and registers this one with it.
    /// </summary>
    public class X_Window_Cash_Store : MonoBehaviour
    {
    	#region Fields
        public const bool IOS_PURCHASE_DEBUG_CODE = false;
        /// <summary>
        /// Hearts added by OnClick_BuyHeart_1 in exchange for _BuyNum_Heart_1_Disamond_Value
        /// diamonds.
        /// </summary>
        public const long _BuyNum_Heart_1_Value = 200L;
        public const long _BuyNum_Heart_2_Value = 0L;
        /// <summary>
        /// OnClick_BuyHeart_3 casts this to int and assigns it to
        /// m_S_Heart_UNLIMITED_TIME_LEFT_Sec, so 180 is the value that field receives on each
        /// purchase.
        /// </summary>
        public const long _BuyNum_Heart_3_Value = 180L;
        /// <summary>
        /// Diamond prices of the three heart offers. Each handler refuses only when the price is
        /// larger than Get_Diamond_UIValue, so a balance exactly equal to the price is enough: 5
        /// diamonds buys offer 1.
        /// </summary>
        public const long _BuyNum_Heart_1_Disamond_Value = 5L;
        public const long _BuyNum_Heart_2_Disamond_Value = 10L;
        public const long _BuyNum_Heart_3_Disamond_Value = 20L;
        
        /// <summary>
        /// HIGH amounts passed to Apply_Value_HIGH by the three HIGH buttons. They pair by number
        /// with the _BuyNum_HIGH_*_Disamond_Value prices further down.
        /// </summary>
        public const long _BuyNum_HIGH_1_Value = 300L;
        public const long _BuyNum_HIGH_2_Value = 1000L;
        public const long _BuyNum_HIGH_3_Value = 5000L;
        
        /// <summary>
        /// Money amounts passed to Apply_Value_Money by the three money buttons.
        /// Refresh_BuyHeart_BuyHIGH writes only the matching diamond prices to labels, never these
        /// amounts.
        /// </summary>
        public const long _BuyNum_GameMoney_1_Money_Value = 2000000L; //2mil
        public const long _BuyNum_GameMoney_2_Money_Value = 10000000L; //10mil
        public const long _BuyNum_GameMoney_3_Money_Value = 50000000L; //50mil
        
        /// <summary>
        /// Diamond prices of the HIGH offers, shown by Refresh_BuyHeart_BuyHIGH and checked against
        /// the balance before any HIGH is added.
        /// </summary>
        public const long _BuyNum_HIGH_1_Disamond_Value = 2L;
        public const long _BuyNum_HIGH_2_Disamond_Value = 8L;
        public const long _BuyNum_HIGH_3_Disamond_Value = 32L;
        
        /// <summary>
        /// Diamond prices of the money offers. A price of 50 against a balance of 49 opens the
        /// insufficient-diamond box instead of buying.
        /// </summary>
        public const long _BuyNum_GameMoney_1_Disamond_Value = 5L;
        public const long _BuyNum_GameMoney_2_Disamond_Value = 20L;
        public const long _BuyNum_GameMoney_3_Disamond_Value = 50L;
        
        /// <summary>
        /// Diamonds added per pack in tiers A to D. Init_DiamondItem prints them on every tile of
        /// the tier. Do_Purchased and Do_Restored add them to the balance and to
        /// m_S_BuyDiamond_Bak, once per pack.
        /// </summary>
        public const long _BuyNum_Diamond_A_Value = 500L;
        public const long _BuyNum_Diamond_B_Value = 1500L;
        public const long _BuyNum_Diamond_C_Value = 2500L;
        public const long _BuyNum_Diamond_D_Value = 30000L;
        /// <summary>
        /// Diamonds for the single pack at purchase index 20. Its tile is shown only on iPhone and
        /// in the Windows editor.
        /// </summary>
        public const long _BuyNum_Diamond_Only_Value = 1000L;
        
        /// <summary>
        /// Free-tab rewards. FREE_1 is paid by Update three seconds after a share opens, on every
        /// share. FREE_3 and FREE_4 are paid by the like and friend buttons, only while their claim
        /// flags are still false.
        /// </summary>
        public const long _BuyNum_FREE_1_Disamond_Value = 10L;
        public const long _BuyNum_FREE_3_Disamond_Value = 50L;
        public const long _BuyNum_FREE_4_Disamond_Value = 50L;
        /// <summary>
        /// Number of store products. GetPurchaseID returns 0 to 20, one below this count, and
        /// Do_Restored walks the flag arrays in the same index order.
        /// </summary>
        public const int ePurchaseItem_Count = 21;
        /// <summary>
        /// Product IDs in purchase-index order: A_1 to A_5 give 0 to 4, B gives 5 to 9, C gives 10
        /// to 14, D gives 15 to 19, and _BuyNum_Diamond1000_ID gives 20. GetPurchaseID depends on
        /// this order, and GetUIItemValue_From_PurchaseID groups the indices back into tiers.
        /// Inserting or reordering an ID therefore means changing both switches and
        /// GetPurchaseID_From_UI.
        /// </summary>
        public const string _BuyNum_Diamond_A_1_ID = "com.seltetia.weedrush.a.1";
        public const string _BuyNum_Diamond_A_2_ID = "com.seltetia.weedrush.a.2";
        public const string _BuyNum_Diamond_A_3_ID = "com.seltetia.weedrush.a.3";
        public const string _BuyNum_Diamond_A_4_ID = "com.seltetia.weedrush.a.4";
        public const string _BuyNum_Diamond_A_5_ID = "com.seltetia.weedrush.a.5";
        public const string _BuyNum_Diamond_B_1_ID = "com.seltetia.weedrush.b.1";
        public const string _BuyNum_Diamond_B_2_ID = "com.seltetia.weedrush.b.2";
        public const string _BuyNum_Diamond_B_3_ID = "com.seltetia.weedrush.b.3";
        public const string _BuyNum_Diamond_B_4_ID = "com.seltetia.weedrush.b.4";
        public const string _BuyNum_Diamond_B_5_ID = "com.seltetia.weedrush.b.5";
        public const string _BuyNum_Diamond_C_1_ID = "com.seltetia.weedrush.c.1";
        public const string _BuyNum_Diamond_C_2_ID = "com.seltetia.weedrush.c.2";
        public const string _BuyNum_Diamond_C_3_ID = "com.seltetia.weedrush.c.3";
        public const string _BuyNum_Diamond_C_4_ID = "com.seltetia.weedrush.c.4";
        public const string _BuyNum_Diamond_C_5_ID = "com.seltetia.weedrush.c.5";
        public const string _BuyNum_Diamond_D_1_ID = "com.seltetia.weedrush.d.1";
        public const string _BuyNum_Diamond_D_2_ID = "com.seltetia.weedrush.d.2";
        public const string _BuyNum_Diamond_D_3_ID = "com.seltetia.weedrush.d.3";
        public const string _BuyNum_Diamond_D_4_ID = "com.seltetia.weedrush.d.4";
        public const string _BuyNum_Diamond_D_5_ID = "com.seltetia.weedrush.d.5";
        public const string _BuyNum_Diamond1000_ID = "com.seltetia.weedrush.diamond1000";
        /// <summary>
        /// Seconds Update waits after Open_NativeShare before showing the thank-you box and paying
        /// _BuyNum_FREE_1_Disamond_Value.
        /// </summary>
        public const float _SendMessageTime = 3.0f;
        private string m_StrTemp;
        /// <summary>
        /// Cached by Setup_IAP from this GameObject; purchase and restore requests go through this
        /// instance. Availability and purchased flags are read from My_IAP_Android's static members
        /// instead.
        /// </summary>
        private My_IAP_Android m_My_IAP_Android;
        private My_IAP_iOS m_My_IAP_iOS;
        /// <summary>
        /// Save-data component on m_GAMELOGIC. It holds the tier counts, per-product flags, seed
        /// arrays, heart state and free-tab claim flags. OnEnable and OnGameInit fetch it lazily,
        /// and the handlers use it without a null check.
        /// </summary>
        private GameLogicData_LoadSave m_Loader;
        /// <summary>
        /// Object carrying GameWorld_UIEventHandler; every press and click on this window is
        /// forwarded to it after m_ClickedUIArea is set.
        /// </summary>
        [SerializeField]
        public GameObject m_UI_Event_Handler;
        /// <summary>
        /// Object that holds GameLogicData, GameLogicData_LoadSave, GameOnOffManager, MyNativeShare
        /// and MyADS_System; all of them are fetched from it with GetComponent.
        /// </summary>
        [SerializeField]
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Assigned only in OnGameInit. The buy buttons, close button and purchase callbacks all go
        /// through it, so OnGameInit has to run before any of them.
        /// </summary>
        private GameOnOffManager m_GameOnOffManager;
        /// <summary>
        /// Assigned in OnGameInit and used by Open_NativeShare without a null check.
        /// </summary>
        private MyNativeShare m_MyNativeShare;
        // Diamond Item
        [SerializeField]
        public GameObject m_Heart_Container;
        /// <summary>
        /// This and the other three containers carry ItemContainerResetPosition. OnEnable resets
        /// all four each time the window is shown, so each tab opens scrolled to its start.
        /// </summary>
        [SerializeField]
        public GameObject m_HIGH_Container;
        [SerializeField]
        public GameObject m_Diamond_Container;
        [SerializeField]
        public GameObject m_FREE_Container;
        
        /// <summary>
        /// Tiles of tier A in purchase order. SetVisible_DiamondItem treats 01 as the first pack
        /// and 05 as the last. Each tile needs the child paths Contents/UISprite (with TweenAlpha),
        /// Contents/Already Buy, Contents/Seed Unlock Label, Contents/No Ads BG, UISprite_Lock_BG,
        /// UISprite_Lock and _Buy, because FindChild results are used without checks.
        /// </summary>
        [SerializeField]
        public GameObject m_Diamond_For_A_Item_01;
        [SerializeField]
        public GameObject m_Diamond_For_A_Item_02;
        [SerializeField]
        public GameObject m_Diamond_For_A_Item_03;
        [SerializeField]
        public GameObject m_Diamond_For_A_Item_04;
        [SerializeField]
        public GameObject m_Diamond_For_A_Item_05;
        //
        [SerializeField]
        public GameObject m_Diamond_For_B_Item_01;
        [SerializeField]
        public GameObject m_Diamond_For_B_Item_02;
        [SerializeField]
        public GameObject m_Diamond_For_B_Item_03;
        [SerializeField]
        public GameObject m_Diamond_For_B_Item_04;
        [SerializeField]
        public GameObject m_Diamond_For_B_Item_05;
        //
        [SerializeField]
        public GameObject m_Diamond_For_C_Item_01;
        [SerializeField]
        public GameObject m_Diamond_For_C_Item_02;
        [SerializeField]
        public GameObject m_Diamond_For_C_Item_03;
        [SerializeField]
        public GameObject m_Diamond_For_C_Item_04;
        [SerializeField]
        public GameObject m_Diamond_For_C_Item_05;
        //
        [SerializeField]
        public GameObject m_Diamond_For_D_Item_01;
        /// <summary>
        /// Tier D tiles, this one and its neighbours, show four seeds each under Seed 1 to Seed 4.
        /// That matches the four seeds Do_Purchased unlocks per D pack.
        /// </summary>
        [SerializeField]
        public GameObject m_Diamond_For_D_Item_02;
        [SerializeField]
        public GameObject m_Diamond_For_D_Item_03;
        [SerializeField]
        public GameObject m_Diamond_For_D_Item_04;
        [SerializeField]
        public GameObject m_Diamond_For_D_Item_05;
        //
        [SerializeField]
        public GameObject m_Diamond_Restore_Item;
        /// <summary>
        /// Tile for the single pack. OnEnable shows it only on iPhone and in the Windows editor,
        /// and Init_DiamondItem writes its amount into Contents/UILabel_Title.
        /// </summary>
        [SerializeField]
        public GameObject m_Diamond_Only_Item;
        
        /// <summary>
        /// True from a press or click on this window until LateUpdate sees no touches.
        /// GetClickedUIArea exposes it so other input code can tell the touch landed on the store.
        /// </summary>
        private bool m_ClickedUIArea;
        
        // UI Tab: Heart - BuyHeart
        [SerializeField]
        public GameObject m_Heart1_DiamondValue_Label;
        /// <summary>
        /// Price labels of the heart offers; Refresh_BuyHeart_BuyHIGH fills them from the
        /// _BuyNum_Heart_*_Disamond_Value constants.
        /// </summary>
        [SerializeField]
        public GameObject m_Heart2_DiamondValue_Label;
        [SerializeField]
        public GameObject m_Heart3_DiamondValue_Label;
        
        // UI Tab: HIGH - BuyHIGH
        [SerializeField]
        public GameObject m_HIGH1_DiamondValue_Label;
        [SerializeField]
        public GameObject m_HIGH2_DiamondValue_Label;
        [SerializeField]
        public GameObject m_HIGH3_DiamondValue_Label;
        
        // UI Tab: GameMoney - BuyGameMoney
        [SerializeField]
        public GameObject m_GAMEMONEY1_DiamondValue_Label;
        [SerializeField]
        public GameObject m_GAMEMONEY2_DiamondValue_Label;
        [SerializeField]
        public GameObject m_GAMEMONEY3_DiamondValue_Label;
        
        // UI Tab: FREE - BuyFREE        
        [SerializeField]
        public GameObject m_FREE_1_DiamondValue_Label;
        [SerializeField]
        public GameObject m_FREE_3_DiamondValue_Label;
        [SerializeField]
        public GameObject m_FREE_4_DiamondValue_Label;
        /// <summary>
        /// Free-tab buttons. Refresh_FREE sets their active state from Check_NativeShare, the like
        /// and friend claim flags, and internet availability.
        /// </summary>
        [SerializeField]
        public GameObject m_FREE_1_NativeShare_Btn;
        [SerializeField]
        public GameObject m_FREE_2_ADS_Btn;
        [SerializeField]
        public GameObject m_FREE_3_Like_Btn;
        [SerializeField]
        public GameObject m_FREE_4_Friend_Btn;
        /// <summary>
        /// Once the like reward has been claimed, Refresh_FREE swaps this diamond sprite for the
        /// check sprite. The same pattern applies to the friend pair below.
        /// </summary>
        [SerializeField]
        public GameObject m_FREE_3_Like_Diamond_Sprite;
        [SerializeField]
        public GameObject m_FREE_3_Like_Check_Sprite;
        [SerializeField]
        public GameObject m_FREE_4_Friend_Diamond_Sprite;
        [SerializeField]
        public GameObject m_FREE_4_Friend_Check_Sprite;
        /// <summary>
        /// Set by IAP_PurchaseDiamond and cleared by OnEnable. While it is true, Update ignores
        /// Escape, so after a purchase attempt the key can't close the window until it is shown
        /// again.
        /// </summary>
        private bool PurchaseTest;
     
        // UI Tab: ---------- Direct Link UI Btn ----------
        [SerializeField]
        public GameObject m_Tab_Money;
        /// <summary>
        /// Highlight widgets of the tabs. SetTabIndex paints all four with COLOR_TAB_NORMAL and
        /// then the chosen one with COLOR_TAB_HIGHLIGHT.
        /// </summary>
        [SerializeField]
        public GameObject m_Tab_Highlight_Money;
        [SerializeField]
        public GameObject m_Tab_HIGH;
        [SerializeField]
        public GameObject m_Tab_Highlight_HIGH;
        [SerializeField]
        public GameObject m_Tab_Diamond;
        [SerializeField]
        public GameObject m_Tab_Highlight_Diamond;
        [SerializeField]
        public GameObject m_Tab_FREE;
        [SerializeField]
        public GameObject m_Tab_Highlight_FREE;
        /// <summary>
        /// Content panels of the four tabs. SetTabIndex leaves exactly one active for indices 0 to
        /// 3.
        /// </summary>
        [SerializeField]
        public GameObject m_Content_Money;
        [SerializeField]
        public GameObject m_Content_HIGH;
        [SerializeField]
        public GameObject m_Content_Diamond;
        [SerializeField]
        public GameObject m_Content_FREE;
        /// <summary>
        /// Status panel. SetTabIndex tells it which cost type to report as short, and
        /// OnClick_BuyHeart_3 asks it to redraw hearts.
        /// </summary>
        [SerializeField]
        public GameObject m_Panel_Status;
        /// <summary>
        /// X window hidden by SetTabIndex when the store opened over it. Restore_X_Window reopens
        /// it and puts this back to None.
        /// </summary>
        private eUIWindowType_X m_Restore_eUIWindowType;        
    	
    	/// <summary>
    	/// Root that Restore_X_Window activates after reopening a remembered panel.
    	/// </summary>
    	[SerializeField]
        public GameObject m_X_Window_Root;
        
        /// <summary>
        /// Panels Hide_X_Window can hide and Restore_X_Window can reopen, one per eUIWindowType_X
        /// case the two switches handle.
        /// </summary>
        [SerializeField]
        public GameObject m_Restore_X_Company_Detail_Panel;
        [SerializeField]
        public GameObject m_Restore_X_Produdct_Sales_Detail_Panel;
        [SerializeField]
        public GameObject m_Restore_X_Monthly_Reports_Panel;
        [SerializeField]
        public GameObject m_Restore_X_Recently_Sell_Info_Detail_Panel;
        [SerializeField]
        public GameObject m_Restore_X_Room_Inventory_Panel;
        
        /// <summary>
        /// Restore row and its description. OnGameInit hides both on iPhone and shows them on every
        /// other platform.
        /// </summary>
        [SerializeField]
        public GameObject m_RestoreItem;
        [SerializeField]
        public GameObject m_RestoreDesc;
        
        /// <summary>
        /// Armed by Open_NativeShare. Update adds frame time to the delay until it passes
        /// _SendMessageTime, then pays the share reward once and disarms.
        /// </summary>
        private bool m_Check_Open_NativeShare = false;
        private float m_Check_Open_NativeShare_Delay = 0;
        
        /// <summary>
        /// Seconds the waiting block has been visible. Every purchase or restore request resets it
        /// to 0, and Update hides the block once it passes 3.
        /// </summary>
        private float m_OperationWaitingBlock_Delay = 0.0f;
        /// <summary>
        /// Input blocker shown while a store request starts. Update hides it after three seconds,
        /// whatever the request's outcome; the result callbacks don't touch it.
        /// </summary>
        [SerializeField]
        public GameObject m_Operation_Waiting_Block;
        
        private bool m_Check_IOS_ICloud_Operation = false;
        private float m_IOS_ICloudOperationFailedDelay = 0;
        
        
        /// <summary>
        /// Once anything has been bought, Refresh_RestoreItem_Block shows this sprite and hides the
        /// restore button next to it.
        /// </summary>
        [SerializeField]
        public GameObject m_RestoreItem_BlockSprite;
        [SerializeField]
        public GameObject m_RestoreItem_RestoreBtn;
        
        /// <summary>
        /// Counts parsed from the cloud keys by OnCloudDataReceivedAction. A key that is empty or
        /// not an integer leaves its field as it was.
        /// </summary>
        private int ios_cloud_m_BuyNum_Diamond1_Value;
    	private int ios_cloud_m_BuyNum_Diamond2_Value;
    	private int ios_cloud_m_BuyNum_Diamond3_Value;
    	private int ios_cloud_m_BuyNum_Diamond4_Value;
    	private int ios_cloud_m_BuyNum_Diamond5_Only_Value_Ver2;
    	
    	/// <summary>
    	/// One arrival flag per cloud key. IOS_ICLOUD_LOAD_Req clears them,
    	/// OnCloudDataReceivedAction sets each as its key arrives, and Do_Restored runs once all
    	/// five are true.
    	/// </summary>
    	private bool ios_cloud_Check_ShouldBe_m_BuyNum_Diamond1_Value = false;
    	private bool ios_cloud_Check_ShouldBe_m_BuyNum_Diamond2_Value = false;
    	private bool ios_cloud_Check_ShouldBe_m_BuyNum_Diamond3_Value = false;
    	private bool ios_cloud_Check_ShouldBe_m_BuyNum_Diamond4_Value = false;
    	private bool ios_cloud_Check_ShouldBe_m_BuyNum_Diamond5_Only_Value_Ver2 = false;
    	
    	/// <summary>
    	/// Set by OnCloudInitAction from the initialisation result.
    	/// </summary>
    	private bool ios_iCloud_Is_Ready = false;
        private StringBuilder m_StringBuilder = new StringBuilder();
    	#endregion
    	
        /// <summary>
        /// Shop tier of a product. GetUIItemValue_From_PurchaseID maps indices 0-4, 5-9, 10-14 and
        /// 15-19 to A to D, 20 to DiamondOnly, and anything else to ePurchaseItem_Error.
        /// </summary>
        public enum ePurchaseItem {
	        ePurchaseItem_Error = -1,
	        ePurchaseItem_A = 0,
	        ePurchaseItem_B = 1,
	        ePurchaseItem_C = 2,
	        ePurchaseItem_D = 3,
	        ePurchaseItem_DiamondOnly = 4
	    }			
		#region Public Methods

        /// <summary>
        /// Turns a store product ID into the purchase index used by m_vS_Buy_1_4_ItemArrary and
        /// My_IAP_Android.cIsPurchased, using exact, case-sensitive string equality. For example,
        /// _BuyNum_Diamond_B_3_ID returns 7. An unknown or null ID matches nothing and returns -1,
        /// which Do_Purchased ignores.
        /// </summary>
        public int GetPurchaseID(string productID) {
            string strPID = productID;
            if (_BuyNum_Diamond_A_1_ID == strPID) {
                return 0;
            } else if (_BuyNum_Diamond_A_2_ID == strPID) {
                return 1;
            } else if (_BuyNum_Diamond_A_3_ID == strPID) {
                return 2;
            } else if (_BuyNum_Diamond_A_4_ID == strPID) {
                return 3;
            } else if (_BuyNum_Diamond_A_5_ID == strPID) {
                return 4;
            } else if (_BuyNum_Diamond_B_1_ID == strPID) {
                return 5;
            } else if (_BuyNum_Diamond_B_2_ID == strPID) {
                return 6;
            } else if (_BuyNum_Diamond_B_3_ID == strPID) {
                return 7;
            } else if (_BuyNum_Diamond_B_4_ID == strPID) {
                return 8;
            } else if (_BuyNum_Diamond_B_5_ID == strPID) {
                return 9;
            } else if (_BuyNum_Diamond_C_1_ID == strPID) {
                return 10;
            } else if (_BuyNum_Diamond_C_2_ID == strPID) {
                return 11;
            } else if (_BuyNum_Diamond_C_3_ID == strPID) {
                return 12;
            } else if (_BuyNum_Diamond_C_4_ID == strPID) {
                return 13;
            } else if (_BuyNum_Diamond_C_5_ID == strPID) {
                return 14;
            } else if (_BuyNum_Diamond_D_1_ID == strPID) {
                return 15;
            } else if (_BuyNum_Diamond_D_2_ID == strPID) {
                return 16;
            } else if (_BuyNum_Diamond_D_3_ID == strPID) {
                return 17;
            } else if (_BuyNum_Diamond_D_4_ID == strPID) {
                return 18;
            } else if (_BuyNum_Diamond_D_5_ID == strPID) {
                return 19;
            } else if (_BuyNum_Diamond1000_ID == strPID) {
                return 20;
            }
            return -1;
        }

        /// <summary>
        /// Maps a purchase index to its tier in blocks of five. For example, 12 falls in the 10 to
        /// 14 block and gives C, and 20 gives DiamondOnly. Negative indices and anything above 20
        /// keep the initial ePurchaseItem_Error, which Do_Purchased and Do_Restored both skip.
        /// </summary>
        public ePurchaseItem GetUIItemValue_From_PurchaseID( int pID ) {
            ePurchaseItem ret3 = ePurchaseItem.ePurchaseItem_Error;
            switch (pID) {
                case 0: {
                        ret3 = ePurchaseItem.ePurchaseItem_A;
                        break;
                    }
                case 1: {
                        ret3 = ePurchaseItem.ePurchaseItem_A;
                        break;
                    }
                case 2: {
                        ret3 = ePurchaseItem.ePurchaseItem_A;
                        break;
                    }
                case 3: {
                        ret3 = ePurchaseItem.ePurchaseItem_A;
                        break;
                    }
                case 4: {
                        ret3 = ePurchaseItem.ePurchaseItem_A;
                        break;
                    }
                case 5: {
                        ret3 = ePurchaseItem.ePurchaseItem_B;
                        break;
                    }
                case 6: {
                        ret3 = ePurchaseItem.ePurchaseItem_B;
                        break;
                    }
                case 7: {
                        ret3 = ePurchaseItem.ePurchaseItem_B;
                        break;
                    }
                case 8: {
                        ret3 = ePurchaseItem.ePurchaseItem_B;
                        break;
                    }
                case 9: {
                        ret3 = ePurchaseItem.ePurchaseItem_B;
                        break;
                    }
                case 10: {
                        ret3 = ePurchaseItem.ePurchaseItem_C;
                        break;
                    }
                case 11: {
                        ret3 = ePurchaseItem.ePurchaseItem_C;
                        break;
                    }
                case 12: {
                        ret3 = ePurchaseItem.ePurchaseItem_C;
                        break;
                    }
                case 13: {
                        ret3 = ePurchaseItem.ePurchaseItem_C;
                        break;
                    }
                case 14: {
                        ret3 = ePurchaseItem.ePurchaseItem_C;
                        break;
                    }
                case 15: {
                        ret3 = ePurchaseItem.ePurchaseItem_D;
                        break;
                    }
                case 16: {
                        ret3 = ePurchaseItem.ePurchaseItem_D;
                        break;
                    }
                case 17: {
                        ret3 = ePurchaseItem.ePurchaseItem_D;
                        break;
                    }
                case 18: {
                        ret3 = ePurchaseItem.ePurchaseItem_D;
                        break;
                    }
                case 19: {
                        ret3 = ePurchaseItem.ePurchaseItem_D;
                        break;
                    }
                case 20: {
                        ret3 = ePurchaseItem.ePurchaseItem_DiamondOnly;
                        break;
                    }
            }
            return ret3;
        }

        /// <summary>
        /// Picks the next product to buy in a tier: the first index in the tier's block whose saved
        /// flag is still false. With flags 0 and 1 set and 2 clear, tier A returns 2. When all five
        /// flags are set, the case breaks out and -1 comes back, which IAP_PurchaseDiamond rejects.
        /// DiamondOnly returns 20 without checking any flag, and Error returns -1.
        /// </summary>
        public int GetPurchaseID_From_UI( ePurchaseItem eItemID ) {
            switch ( eItemID ) {
                case ePurchaseItem.ePurchaseItem_A: {
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[0] ) {
                            return 0;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[1] ) {
                            return 1;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[2] ) {
                            return 2;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[3] ) {
                            return 3;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[4] ) {
                            return 4;
                        }
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_B: {
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[5] ) {
                            return 5;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[6] ) {
                            return 6;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[7] ) {
                            return 7;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[8] ) {
                            return 8;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[9] ) {
                            return 9;
                        }
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_C: {
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[10] ) {
                            return 10;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[11] ) {
                            return 11;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[12] ) {
                            return 12;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[13] ) {
                            return 13;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[14] ) {
                            return 14;
                        }
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_D: {
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[15] ) {
                            return 15;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[16] ) {
                            return 16;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[17] ) {
                            return 17;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[18] ) {
                            return 18;
                        }
                        if ( !m_Loader.m_vS_Buy_1_4_ItemArrary[19] ) {
                            return 19;
                        }
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_DiamondOnly: {
                        return 20;
                    }
                default: {
                        break;
                    }
            }
            return -1;
        }

        public void OnStart_Fade( int eWindowTypeValue ) {
        }

        public void OnFinish_Fade( int eWindowTypeValue ) {
        }
        
        /// <summary>
        /// Redraws one tier's five tiles from checkValue, the number of packs already bought in
        /// that tier. Every tile is first reset to neutral: pulse tween rewound and stopped, bought
        /// mark, lock sprites and buy button off. Then earlier packs are marked bought, the pack at
        /// checkValue gets the buy button and a restarted pulse, and later packs are locked.
        /// </summary>
        private void SetVisible_DiamondItem( ePurchaseItem eItemID, int checkValue ) {
            var item1 = default(GameObject);
            var item2 = default(GameObject);
            var item3 = default(GameObject);
            var item4 = default(GameObject);
            var item5 = default(GameObject);
            switch (eItemID) {
                case ePurchaseItem.ePurchaseItem_A: {
                        item1 = m_Diamond_For_A_Item_01;
                        item2 = m_Diamond_For_A_Item_02;
                        item3 = m_Diamond_For_A_Item_03;
                        item4 = m_Diamond_For_A_Item_04;
                        item5 = m_Diamond_For_A_Item_05;
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_B: {
                        item1 = m_Diamond_For_B_Item_01;
                        item2 = m_Diamond_For_B_Item_02;
                        item3 = m_Diamond_For_B_Item_03;
                        item4 = m_Diamond_For_B_Item_04;
                        item5 = m_Diamond_For_B_Item_05;
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_C: {
                        item1 = m_Diamond_For_C_Item_01;
                        item2 = m_Diamond_For_C_Item_02;
                        item3 = m_Diamond_For_C_Item_03;
                        item4 = m_Diamond_For_C_Item_04;
                        item5 = m_Diamond_For_C_Item_05;
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_D: {
                        item1 = m_Diamond_For_D_Item_01;
                        item2 = m_Diamond_For_D_Item_02;
                        item3 = m_Diamond_For_D_Item_03;
                        item4 = m_Diamond_For_D_Item_04;
                        item5 = m_Diamond_For_D_Item_05;
                        break;
                    }
                default: {
                        break;
                    }
            }
            // DiamondOnly and Error leave every local null, so the method returns without touching
            // anything. A tile left unassigned in the inspector has the same effect for its whole
            // tier.
            if (null == item1 || null == item2 || null == item3 || null == item4 || null == item5) {
                return;
            }
            // The tween is rewound before it is disabled, so a tile that stops being the offered
            // pack returns to its starting alpha rather than freezing mid-fade.
            item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = false;
            item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = false;
            item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = false;
            item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = false;
            item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
            item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = false;
            // The bought marks, both lock layers and the buy buttons are all switched off here, so
            // each case below only has to turn on what it needs.
            item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(false);
            item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(false);
            item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(false);
            item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(false);
            item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(false);
            item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(false);
            item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(false);
            item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(false);
            item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(false);
            item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(false);
            item1.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(false);
            item2.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(false);
            item3.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(false);
            item4.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(false);
            item5.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(false);
            item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
            item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
            item3.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
            item4.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
            item5.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
            // Worked example for checkValue 2: tiles 1 and 2 show Already Buy over the lock
            // background, tile 3 shows _Buy and pulses, and tiles 4 and 5 show both lock sprites.
            // Values outside 0 to 5 match no case and leave all five tiles neutral.
            switch (checkValue) {
                case 0: {
                        // Nothing bought yet: only tile 1 is offered, and tiles 2 to 5 are locked.
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(true);                        
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = true;
                        item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        break;
                    }
                // Bought tiles get the lock background but not the lock icon, which separates them
                // from packs not reachable yet.
                case 1: {
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);                        
                        item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = true;
                        item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        break;
                    }
                case 2:
                {
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);                        
                        item3.gameObject.transform.FindChild("_Buy").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                        item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = true;
                        item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        break;
                    }
                case 3:
                {
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("_Buy").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                        item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = true;
                        item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock").gameObject.SetActive(true);
                        break;
                    }
                case 4:
                {
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("_Buy").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                        item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.GetComponent<TweenAlpha>().enabled = true;
                        break;
                    }
                // Whole tier bought: every tile shows Already Buy and no tile offers _Buy or
                // pulses.
                case 5:
                    {
                        item1.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item1.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item1.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item2.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item2.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item3.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item3.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item4.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item4.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("_Buy").gameObject.SetActive(false);
                        item5.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Already Buy").gameObject.SetActive(true);
                        item5.gameObject.transform.FindChild("UISprite_Lock_BG").gameObject.SetActive(true);
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Fills the fixed text and seed art of every diamond tile, once from Start. Tier labels
        /// use NGUI colour markup of the form [rrggbb]text[-]. Amounts use the n0 format, so 1500
        /// shows as +1,500 under an English culture. Each tile's seed slot gets a background for
        /// its weed category and the icon of the seed that pack unlocks.
        /// </summary>
        private void Init_DiamondItem() {
            m_Diamond_For_A_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007fff]ULTRA[-]";
            m_Diamond_For_A_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007fff]ULTRA[-]";
            m_Diamond_For_A_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007fff]ULTRA[-]";
            m_Diamond_For_A_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007fff]ULTRA[-]";
            m_Diamond_For_A_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007fff]ULTRA[-]";
            //
            m_Diamond_For_B_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007f00]HOLY[-]";
            m_Diamond_For_B_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007f00]HOLY[-]";
            m_Diamond_For_B_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007f00]HOLY[-]";
            m_Diamond_For_B_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007f00]HOLY[-]";
            m_Diamond_For_B_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[007f00]HOLY[-]";
            //
            m_Diamond_For_C_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[7f00ff]GOD[-]";
            m_Diamond_For_C_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[7f00ff]GOD[-]";
            m_Diamond_For_C_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[7f00ff]GOD[-]";
            m_Diamond_For_C_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[7f00ff]GOD[-]";
            m_Diamond_For_C_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[7f00ff]GOD[-]";
            //
            m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[ff0000]VIP[-]";
            m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[ff0000]VIP[-]";
            m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[ff0000]VIP[-]";
            m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[ff0000]VIP[-]";
            m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.GetComponent<UILabel>().text = "[ff0000]VIP[-]";
            // All five tiles of a tier show the same amount, because every pack in a tier grants
            // the same number of diamonds.
            m_Diamond_For_A_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_A_Value);
            m_Diamond_For_A_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_A_Value);
            m_Diamond_For_A_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_A_Value);
            m_Diamond_For_A_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_A_Value);
            m_Diamond_For_A_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_A_Value);
            //
            m_Diamond_For_B_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_B_Value);
            m_Diamond_For_B_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_B_Value);
            m_Diamond_For_B_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_B_Value);
            m_Diamond_For_B_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_B_Value);
            m_Diamond_For_B_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_B_Value);
            //
            m_Diamond_For_C_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_C_Value);
            m_Diamond_For_C_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_C_Value);
            m_Diamond_For_C_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_C_Value);
            m_Diamond_For_C_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_C_Value);
            m_Diamond_For_C_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_C_Value);
            //
            m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_D_Value);
            m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_D_Value);
            m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_D_Value);
            m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_D_Value);
            m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UISprite").gameObject.transform.FindChild("Diamond Value Label").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_D_Value);
            
            // The single pack's amount goes into its title label, not into a Diamond Value Label
            // as on the tier tiles.
            m_Diamond_Only_Item.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("UILabel_Title").gameObject.GetComponent<UILabel>().text = string.Format("+{0:n0}", _BuyNum_Diamond_Only_Value);
            
            // par and par2 are passed by ref to GameCommonStruct's sprite helpers. Every block
            // below assigns both before calling them, so nothing a helper leaves in them carries
            // over to the next tile.
            GameObject par = null;
            GameObject par2 = null;
            eGameClientWeedCategory wc = eGameClientWeedCategory.Normal;
            int seedID = -1;
            {
                // Tier A tiles show seeds 60 to 64, one per tile. This numbering must match the
                // base 60 in Do_Purchased and Do_Restored, so that each icon is the seed its
                // purchase unlocks.
                wc = eGameClientWeedCategory.Ultra;
                seedID = 60;
                par = m_Diamond_For_A_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_A_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Ultra;
                seedID = 61;
                par = m_Diamond_For_A_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_A_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Ultra;
                seedID = 62;
                par = m_Diamond_For_A_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_A_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Ultra;
                seedID = 63;
                par = m_Diamond_For_A_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_A_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Ultra;
                seedID = 64;
                par = m_Diamond_For_A_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_A_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                // Tier B tiles show seeds 80 to 84, matching base 80 in Do_Purchased and
                // Do_Restored.
                wc = eGameClientWeedCategory.Holy;
                seedID = 80;
                par = m_Diamond_For_B_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_B_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                

            }
            {
                wc = eGameClientWeedCategory.Holy;
                seedID = 81;
                par = m_Diamond_For_B_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_B_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Holy;
                seedID = 82;
                par = m_Diamond_For_B_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_B_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Holy;
                seedID = 83;
                par = m_Diamond_For_B_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_B_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.Holy;
                seedID = 84;
                par = m_Diamond_For_B_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_B_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                // Tier C tiles show seeds 100 to 104, matching base 100 in Do_Purchased and
                // Do_Restored.
                wc = eGameClientWeedCategory.God;
                seedID = 100;
                par = m_Diamond_For_C_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_C_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.God;
                seedID = 101;
                par = m_Diamond_For_C_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_C_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.God;
                seedID = 102;
                par = m_Diamond_For_C_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_C_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.God;
                seedID = 103;
                par = m_Diamond_For_C_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_C_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.God;
                seedID = 104;
                par = m_Diamond_For_C_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_C_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
            }
            {
                // D packs unlock four seeds each, so tile n shows seeds 140 + 4*(n-1) through
                // three above that. Tile 1 shows 140 to 143, and tile 5 shows 156 to 159.
                // Do_Purchased computes the same range as 140 + count * 4.
                wc = eGameClientWeedCategory.VIP;
                seedID = 140;
                par = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
                par = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject;
                par2 = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 1, ref par2);                
                par = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject;
                par2 = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 2, ref par2);                
                par = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject;
                par2 = m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 3, ref par2);                
            }
            {
                // Second D tile: 144 to 147, which is the range Do_Purchased unlocks when one D
                // pack has already been bought (140 + 1 * 4).
                wc = eGameClientWeedCategory.VIP;
                seedID = 144;
                par = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
                par = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject;
                par2 = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 1, ref par2);                
                par = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject;
                par2 = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 2, ref par2);                
                par = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject;
                par2 = m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 3, ref par2);                
            }
            {
                wc = eGameClientWeedCategory.VIP;
                seedID = 148;
                par = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
                par = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject;
                par2 = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 1, ref par2);                
                par = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject;
                par2 = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 2, ref par2);                
                par = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject;
                par2 = m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 3, ref par2);
            }
            {
                wc = eGameClientWeedCategory.VIP;
                seedID = 152;
                par = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
                par = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject;
                par2 = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 1, ref par2);                
                par = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject;
                par2 = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 2, ref par2);                
                par = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject;
                par2 = m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 3, ref par2);
            }
            {
                wc = eGameClientWeedCategory.VIP;
                seedID = 156;
                par = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject;
                par2 = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 1").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID, ref par2);                
                par = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject;
                par2 = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 2").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 1, ref par2);                
                par = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject;
                par2 = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 3").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 2, ref par2);                
                par = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject;
                par2 = m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("Seed Unlock Label").gameObject.transform.FindChild("Seed 4").gameObject.transform.FindChild("Seed Icon").gameObject;
                GameCommonStruct.SetSprite_Seed_BG(wc, ref par);
                GameCommonStruct.SetSprite_Seed(seedID + 3, ref par2);
            }
        }
        
        /// <summary>
        /// Shows the No Ads badge on all twenty tier tiles only while every tier count is zero. A
        /// single purchase in any tier hides it everywhere. The single pack's count plays no part
        /// in this test.
        /// </summary>
        private void Refresh_DiamondItem_NoAds() {
            bool noAdsFlag = true;
            // The badge flag starts true and any positive count turns it off, so a save with no
            // tier purchases keeps the badge visible.
            if (0 < m_Loader.m_S_BuyDiamond1_Value || 0 < m_Loader.m_S_BuyDiamond2_Value ||
            	0 < m_Loader.m_S_BuyDiamond3_Value || 0 < m_Loader.m_S_BuyDiamond4_Value) {
            	noAdsFlag = false;
            }
            m_Diamond_For_A_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_A_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_A_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_A_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_A_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            //
            m_Diamond_For_B_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_B_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_B_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_B_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_B_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);            
            //
            m_Diamond_For_C_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_C_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_C_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_C_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_C_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);            
            //
            m_Diamond_For_D_Item_01.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_D_Item_02.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_D_Item_03.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_D_Item_04.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
            m_Diamond_For_D_Item_05.gameObject.transform.FindChild("Contents").gameObject.transform.FindChild("No Ads BG").gameObject.SetActive(noAdsFlag);
        }

        private void OnDisable()
        {
        }
		
        /// <summary>
        /// Runs each time the window is shown. The single-pack tile and the PurchaseTest reset are
        /// handled before the readiness check, so they apply even before data is loaded. Everything
        /// after the check needs GameLogicData to be ready; until then the window keeps whatever it
        /// last drew.
        /// </summary>
        private void OnEnable() {
            // The single-pack tile is shown only on iPhone and in the Windows editor, matching the
            // platform check in OnClick_BuyDiamond_Only.
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.WindowsEditor) {
                m_Diamond_Only_Item.SetActive(true);
            } else {
                m_Diamond_Only_Item.SetActive(false);
            }
            // Clearing this turns Escape handling back on in Update after a purchase attempt
            // during an earlier opening.
            PurchaseTest = false;
            if (!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) {
                return;
            }
            // Fetched here as well as in OnGameInit, so the redraw below works whichever runs
            // first.
            if (null == m_Loader) {
                m_Loader = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            // Each tier's saved count picks which tile is offered next. This redraw therefore
            // picks up purchases and restores applied while the window was closed.
            SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_A, m_Loader.m_S_BuyDiamond1_Value);
            SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, m_Loader.m_S_BuyDiamond2_Value);
            SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, m_Loader.m_S_BuyDiamond3_Value);
            SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, m_Loader.m_S_BuyDiamond4_Value);
            Refresh_DiamondItem_NoAds();
            Refresh_RestoreItem_Block();
            // Reset on every enable, so each tab opens scrolled back to its first item.
            m_Heart_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
            m_HIGH_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
            m_Diamond_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
            m_FREE_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
            // Price labels and free-tab state are redrawn from constants and save flags on each
            // opening.
            Refresh_BuyHeart_BuyHIGH();
            Refresh_FREE();
            // Reached through GetComponent rather than m_GameOnOffManager, which only OnGameInit
            // assigns.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_ZFade();
            
            // Makes sure My_IAP_Android is cached, registered and initialising before a buy button
            // can be pressed; Setup_IAP skips the steps already done.
            Setup_IAP();
        }
        /// <summary>
        /// Lets other input code ask whether the current touch landed on this window. The answer
        /// stays true until LateUpdate sees zero touches.
        /// </summary>
        public bool GetClickedUIArea() {
            return m_ClickedUIArea;
        }

        /// <summary>
        /// The flag is set before forwarding, so the world handler and any later query in the same
        /// frame already see the touch as taken by the store.
        /// </summary>
        public void OnPress_UIArea() {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }

        public void OnClick_UIArea() {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }

        /// <summary>
        /// Delegates closing to GameOnOffManager; m_GameOnOffManager stays null until OnGameInit
        /// has run.
        /// </summary>
        public void OnClick_CLOSE( GameObject go ) {
            m_GameOnOffManager.On_X_Window_Cash_Store_Click_CLOSE( go );
        }
        /// <summary>
        /// Writes each heart, HIGH and money offer's diamond price into its label with the n0
        /// format. A price above 999 would get the current culture's group separator.
        /// </summary>
        private void Refresh_BuyHeart_BuyHIGH() {
            m_Heart1_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_Heart_1_Disamond_Value);
            m_Heart2_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_Heart_2_Disamond_Value);
            m_Heart3_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_Heart_3_Disamond_Value);
            m_HIGH1_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_HIGH_1_Disamond_Value);
            m_HIGH2_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_HIGH_2_Disamond_Value);
            m_HIGH3_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_HIGH_3_Disamond_Value);
            m_GAMEMONEY1_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_GameMoney_1_Disamond_Value);
            m_GAMEMONEY2_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_GameMoney_2_Disamond_Value);
            m_GAMEMONEY3_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _BuyNum_GameMoney_3_Disamond_Value);
        }
        //  Heart - BuyHeart
        
        public void OnClick_BuyHeart_1( GameObject go ) {
            // Refuses with the fail sound when hearts are already at m_Current_MAX_HEART_VALUE or
            // unlimited. If the balance is below 5, it opens the insufficient-diamond box.
            // Otherwise it deducts 5 diamonds and adds 200 hearts through GameOnOffManager.
            OnClick_UIArea();
            if (m_Loader.Get_Heart_UIValue() >= m_Loader.m_Current_MAX_HEART_VALUE || m_Loader.IsHeart_UNLIMITED()) {
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
            } else if (_BuyNum_Heart_1_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
                // The box opens only when no Y message box is already showing, so further taps
                // while it is up change nothing.
                if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
                }
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_Heart_1_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_Heart(_BuyNum_Heart_1_Value);
            }
        }

        /// <summary>
        /// Same checks as the first heart offer at a price of 10. The amount passed to
        /// Apply_Value_Heart is m_Current_MAX_HEART_VALUE read at the moment of purchase, not a
        /// constant.
        /// </summary>
        public void OnClick_BuyHeart_2( GameObject go ) {
            OnClick_UIArea();
            if (m_Loader.Get_Heart_UIValue() >= m_Loader.m_Current_MAX_HEART_VALUE || m_Loader.IsHeart_UNLIMITED()) {
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
            } else if (_BuyNum_Heart_2_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
					m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_Heart_2_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_Heart(m_Loader.m_Current_MAX_HEART_VALUE);
            }
        }

        /// <summary>
        /// Only an active unlimited state blocks this offer; a full heart bar does not. On success
        /// it deducts 20 diamonds, assigns the unlimited-time field, and redraws the status panel's
        /// hearts. The field is set directly on the loader rather than through GameOnOffManager.
        /// </summary>
        public void OnClick_BuyHeart_3( GameObject go ) {
            OnClick_UIArea();
            if (m_Loader.IsHeart_UNLIMITED()) {
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
            } else if (_BuyNum_Heart_3_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_Heart_3_Disamond_Value, eSpecialPayType.None);
                m_Loader.m_S_Heart_UNLIMITED_TIME_LEFT_Sec = (int) _BuyNum_Heart_3_Value;
                m_Panel_Status.GetComponent<Panel_Status>().Refresh_Heart();
            }
        }

        /// <summary>
        /// HIGH offers have no cap check: any balance of at least 2, 8 or 32 diamonds buys 300,
        /// 1000 or 5000 HIGH. Diamonds are deducted before HIGH is applied.
        /// </summary>
        public void OnClick_BuyHIGH_1( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_HIGH_1_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
					m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_HIGH_1_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_HIGH(_BuyNum_HIGH_1_Value, eSpecialPayType.None);
            }
        }

        /// <summary>
        /// Second HIGH offer: 8 diamonds for 1000 HIGH, with the same insufficient-diamond handling
        /// as the first.
        /// </summary>
        public void OnClick_BuyHIGH_2( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_HIGH_2_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_HIGH_2_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_HIGH(_BuyNum_HIGH_2_Value, eSpecialPayType.None);
            }
        }

        /// <summary>
        /// Third HIGH offer: 32 diamonds for 5000 HIGH.
        /// </summary>
        public void OnClick_BuyHIGH_3( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_HIGH_3_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_HIGH_3_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_HIGH(_BuyNum_HIGH_3_Value, eSpecialPayType.None);
            }
        }

        /// <summary>
        /// Money offers follow the HIGH pattern: 5, 20 or 50 diamonds for 2,000,000, 10,000,000 or
        /// 50,000,000 money. Both values go through GameOnOffManager with eSpecialPayType.None.
        /// </summary>
        public void OnClick_BuyGameMoney_1( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_GameMoney_1_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_GameMoney_1_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_Money(_BuyNum_GameMoney_1_Money_Value, eSpecialPayType.None);
            }
        }

        /// <summary>
        /// Second money offer: 20 diamonds for 10,000,000 money.
        /// </summary>
        public void OnClick_BuyGameMoney_2( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_GameMoney_2_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
               		m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_GameMoney_2_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_Money(_BuyNum_GameMoney_2_Money_Value, eSpecialPayType.None);
            }
        }

        /// <summary>
        /// Third money offer: 50 diamonds for 50,000,000 money.
        /// </summary>
        public void OnClick_BuyGameMoney_3( GameObject go ) {
            OnClick_UIArea();
            if (_BuyNum_GameMoney_3_Disamond_Value > m_Loader.Get_Diamond_UIValue()) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
               		m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            	}
            } else {
                m_GameOnOffManager.Apply_Value_Diamond(-_BuyNum_GameMoney_3_Disamond_Value, eSpecialPayType.None);
                m_GameOnOffManager.Apply_Value_Money(_BuyNum_GameMoney_3_Money_Value, eSpecialPayType.None);
            }
        }
        
        /// <summary>
        /// Redraws the free tab. The reward labels get a spaced + prefix, unlike the tier tiles.
        /// The share button follows Check_NativeShare(false), and the like and friend tiles swap
        /// their diamond sprite for a check once claimed. The connectivity check runs last, so its
        /// SetActive calls are the ones the buttons end with.
        /// </summary>
        private void Refresh_FREE() {
            m_FREE_1_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("+ {0:n0}", _BuyNum_FREE_1_Disamond_Value);
            m_FREE_3_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("+ {0:n0}", _BuyNum_FREE_3_Disamond_Value);
            m_FREE_4_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("+ {0:n0}", _BuyNum_FREE_4_Disamond_Value);
            // The share button's visibility depends only on what the loader's Check_NativeShare
            // reports when called with false.
            if ( m_Loader.Check_NativeShare( false ) ) {
                m_FREE_1_NativeShare_Btn.SetActive( true );
            } else {
                m_FREE_1_NativeShare_Btn.SetActive( false );
            }
            // A claimed like reward shows the check sprite instead of the diamond sprite.
            if (m_Loader.m_S_FacebookLike_Btn == true) {
                m_FREE_3_Like_Diamond_Sprite.SetActive( false );
                m_FREE_3_Like_Check_Sprite.SetActive( true );
                m_FREE_3_Like_Btn.SetActive( false );
            } else {
                m_FREE_3_Like_Diamond_Sprite.SetActive( true );
                m_FREE_3_Like_Check_Sprite.SetActive( false );
            }
            if (m_Loader.m_S_FacebookFriend_Btn == true) {
                m_FREE_4_Friend_Diamond_Sprite.SetActive( false );
                m_FREE_4_Friend_Check_Sprite.SetActive( true );
                m_FREE_4_Friend_Btn.SetActive( false );
            } else {
                m_FREE_4_Friend_Diamond_Sprite.SetActive( true );
                m_FREE_4_Friend_Check_Sprite.SetActive( false );
            }
            // Offline, all three outward buttons are switched off. Online, the like and friend
            // buttons are switched on and the share button keeps the state set above.
            if (!GameCommonStruct.IsEnable_InternetConnection()) {
                m_FREE_1_NativeShare_Btn.SetActive( false );
                m_FREE_3_Like_Btn.SetActive( false );
                m_FREE_4_Friend_Btn.SetActive( false );
            	
            } else {
                m_FREE_3_Like_Btn.SetActive( true );
                m_FREE_4_Friend_Btn.SetActive( true );
            }
        }

        /// <summary>
        /// Starts the native share and arms the reward timer in Update. The reward does not come
        /// from a share result, so it arrives three seconds later whether or not the share
        /// completes. After calling Check_NativeShare with true, the button's visibility is re-read
        /// from Check_NativeShare(false).
        /// </summary>
        public void OnClick_BuyFREE_1( GameObject go ) {
            Open_NativeShare();
            // 저장 필요 없음
            bool test = true;
            m_Loader.Check_NativeShare( test );
            if ( m_Loader.Check_NativeShare( false ) ) {
                m_FREE_1_NativeShare_Btn.SetActive( true );
            } else {
                m_FREE_1_NativeShare_Btn.SetActive( false );
            }
        }
        
        /// <summary>
        /// Asks MyADS_System on m_GAMELOGIC to show a rewarded ad; this class pays nothing for it.
        /// </summary>
        public void OnClick_BuyFREE_2( GameObject go ) {
			m_GAMELOGIC.GetComponent<MyADS_System>().Show_AD_Reward();
        }
        
        /// <summary>
        /// Opens the page through GameCommonStruct on every tap, but pays 50 diamonds only while
        /// m_S_FacebookLike_Btn is false. Setting the flag afterwards means later taps pay nothing.
        /// </summary>
        public void OnClick_BuyFREE_3( GameObject go ) {
            GameCommonStruct.Display_WeedRushGame_Facebook_Page();
            if (m_Loader.m_S_FacebookLike_Btn == false) {
                m_GameOnOffManager.Apply_Value_Diamond(_BuyNum_FREE_3_Disamond_Value, eSpecialPayType.None);
            }
            // The flag is set after the reward check, so the first tap both pays and marks the
            // reward as claimed. Refresh_FREE then shows the check sprite.
            m_Loader.m_S_FacebookLike_Btn = true;
            Refresh_FREE();
        }
        
        /// <summary>
        /// Friend button, same claim-once pattern as the like button: the page opens each time, and
        /// 50 diamonds are paid only while m_S_FacebookFriend_Btn is false.
        /// </summary>
        public void OnClick_BuyFREE_4( GameObject go ) {
            GameCommonStruct.Display_SELTETIA_Facebook_Quanoro();
			if (m_Loader.m_S_FacebookFriend_Btn == false) {
                m_GameOnOffManager.Apply_Value_Diamond(_BuyNum_FREE_4_Disamond_Value, eSpecialPayType.None);
            }
            m_Loader.m_S_FacebookFriend_Btn = true;
            Refresh_FREE();
        }

        /// <summary>
        /// Forwards to GameOnOffManager.OnClick_RATE and redraws the free tab; no reward is paid
        /// here.
        /// </summary>
        public void OnClick_BuyFREE_Score( GameObject go ) {
            m_GameOnOffManager.OnClick_RATE();
            Refresh_FREE();
        }

        /// <summary>
        /// Applies one confirmed purchase given its index. A tier pack unlocks the pack's seeds,
        /// adds diamonds to the balance and to m_S_BuyDiamond_Bak, increments the tier count, sets
        /// the product's flag, redraws the tier and saves. The single pack only adds diamonds,
        /// increments its count and saves. All packs then refresh the badges and restore row and
        /// show a success box.
        /// </summary>
        public void Do_Purchased( int iap_ID ) {
            // Negative indices, including GetPurchaseID's -1 for an unknown product, are ignored
            // with no message.
            if ( iap_ID < 0 ) {
                return;
            }
            // The tier comes from the index itself, but the seeds come from the saved tier count.
            // The two stay in step only while packs are bought in index order.
            ePurchaseItem eItemID = GetUIItemValue_From_PurchaseID( iap_ID );
            switch ( eItemID ) {
                case ePurchaseItem.ePurchaseItem_A: {
                        // The seed range uses the count before it is incremented below. With
                        // m_S_BuyDiamond1_Value at 2, the loop covers seed 62 alone, and the count
                        // then becomes 3. Incrementing first would skip a seed.
                        int seedCount = 1;
                        int seedID = 60 + ( m_Loader.m_S_BuyDiamond1_Value * seedCount );
                        int SeedNowMax = seedID + seedCount;
                        for ( int i = seedID; i < SeedNowMax; i++ ) {
                            // An owned seed keeps its status and quantity. Only a status below 1
                            // is raised to Have, and only a zero quantity is set to 1, so granting
                            // the same seed twice changes nothing.
                            if ( (int) m_Loader.m_vS_WD_SEED_Value[i] < 1 ) {
                                m_Loader.m_vS_WD_SEED_Value[i] = eHaveStatus.Have;
                            }
                            if ( m_Loader.m_vS_WD_SEED_HaveNum[i] == 0 ) {
                                m_Loader.m_vS_WD_SEED_HaveNum[i] = 1;
                            }
                        }
                        // The balance goes through GameOnOffManager, while m_S_BuyDiamond_Bak is
                        // increased directly on the loader by the same amount.
                        m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_A_Value, eSpecialPayType.None );
                        m_Loader.m_S_BuyDiamond_Bak += _BuyNum_Diamond_A_Value;
                        m_Loader.m_S_BuyDiamond1_Value++;
                        // Flags the exact product bought, so GetPurchaseID_From_UI moves on to the
                        // next index in the tier.
                        m_Loader.m_vS_Buy_1_4_ItemArrary[iap_ID] = true;
                        SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_A, m_Loader.m_S_BuyDiamond1_Value );
                        // Saves straight after each grant, before the shared refresh and message
                        // steps below.
                        m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_B: {
                        int seedCount = 1;
                        int seedID = 80 + ( m_Loader.m_S_BuyDiamond2_Value * seedCount );
                        int SeedNowMax = seedID + seedCount;
                        for ( int i = seedID; i < SeedNowMax; i++ ) {
                            if ( (int) m_Loader.m_vS_WD_SEED_Value[i] < 1 ) {
                                m_Loader.m_vS_WD_SEED_Value[i] = eHaveStatus.Have;
                            }
                            if ( m_Loader.m_vS_WD_SEED_HaveNum[i] == 0 ) {
                                m_Loader.m_vS_WD_SEED_HaveNum[i] = 1;
                            }
                        }
                        m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_B_Value, eSpecialPayType.None );
                        m_Loader.m_S_BuyDiamond_Bak += _BuyNum_Diamond_B_Value;
                        m_Loader.m_S_BuyDiamond2_Value++;
                        m_Loader.m_vS_Buy_1_4_ItemArrary[iap_ID] = true;
                        SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_B, m_Loader.m_S_BuyDiamond2_Value );
                        m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_C: {
                        int seedCount = 1;
                        int seedID = 100 + ( m_Loader.m_S_BuyDiamond3_Value * seedCount );
                        int SeedNowMax = seedID + seedCount;
                        for ( int i = seedID; i < SeedNowMax; i++ ) {
                            if ( (int) m_Loader.m_vS_WD_SEED_Value[i] < 1 ) {
                                m_Loader.m_vS_WD_SEED_Value[i] = eHaveStatus.Have;
                            }
                            if ( m_Loader.m_vS_WD_SEED_HaveNum[i] == 0 ) {
                                m_Loader.m_vS_WD_SEED_HaveNum[i] = 1;
                            }
                        }
                        m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_C_Value, eSpecialPayType.None );
                        m_Loader.m_S_BuyDiamond_Bak += _BuyNum_Diamond_C_Value;
                        m_Loader.m_S_BuyDiamond3_Value++;
                        m_Loader.m_vS_Buy_1_4_ItemArrary[iap_ID] = true;
                        SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_C, m_Loader.m_S_BuyDiamond3_Value );
                        m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
                        break;
                    }
                case ePurchaseItem.ePurchaseItem_D: {
                        // D packs unlock four seeds each. With m_S_BuyDiamond4_Value at 1, the
                        // loop covers 144 to 147, the same seeds the second D tile displays.
                        int seedCount = 4;
                        int seedID = 140 + ( m_Loader.m_S_BuyDiamond4_Value * seedCount );
                        int SeedNowMax = seedID + seedCount;
                        for ( int i = seedID; i < SeedNowMax; i++ ) {
                            if ( (int) m_Loader.m_vS_WD_SEED_Value[i] < 1 ) {
                                m_Loader.m_vS_WD_SEED_Value[i] = eHaveStatus.Have;
                            }
                            if ( m_Loader.m_vS_WD_SEED_HaveNum[i] == 0 ) {
                                m_Loader.m_vS_WD_SEED_HaveNum[i] = 1;
                            }
                        }
                        m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_D_Value, eSpecialPayType.None );
                        m_Loader.m_S_BuyDiamond_Bak += _BuyNum_Diamond_D_Value;
                        m_Loader.m_S_BuyDiamond4_Value++;
                        m_Loader.m_vS_Buy_1_4_ItemArrary[iap_ID] = true;
                        SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_D, m_Loader.m_S_BuyDiamond4_Value );
                        m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
                        break;
                    }
                // The single pack only grants diamonds and increments
                // m_S_BuyDiamond5_Only_Value_Ver2. It sets no product flag and unlocks no seed, so
                // GetPurchaseID_From_UI keeps offering index 20.
                case ePurchaseItem.ePurchaseItem_DiamondOnly: {
                        m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_Only_Value, eSpecialPayType.None );
                        m_Loader.m_S_BuyDiamond_Bak += _BuyNum_Diamond_Only_Value;
                       	m_Loader.m_S_BuyDiamond5_Only_Value_Ver2++;
                       	m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
                        break;
                    }
                // Error returns here, skipping the refreshes and the success box.
                default: {
                        return;
                    }
            }
            IOS_ICLOUD_SAVE();
            Refresh_DiamondItem_NoAds();
            Refresh_RestoreItem_Block();
			// As elsewhere, the success box opens only when no Y message box is already showing.
			if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success);
			}
        }
        
        /// <summary>
        /// Called for a cancelled store request. It shows the cancel box unless another Y box is
        /// open, and changes no data.
        /// </summary>
        public void Do_Cancelled() {
        	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Cancel);
        	}
        }
        
        /// <summary>
        /// Called for a failed store request. It shows the failure box under the same open-box
        /// rule, and changes no data.
        /// </summary>
        public void Do_Failed() {
        	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
        	}
        }
        
        /// <summary>
        /// Reconciles save data with My_IAP_Android.cIsPurchased. It copies every flag into
        /// m_vS_Buy_1_4_ItemArrary and counts flagged products per tier. Diamonds are paid only for
        /// the difference where the store count exceeds the saved count, the seeds of all counted
        /// packs are unlocked again, and the result is reported. Saved counts are never lowered,
        /// and _msgOnOff is forced off on iPhone.
        /// </summary>
        public void Do_Restored(bool bSuccess, bool _msgOnOff = true) {
        	if (Application.platform == RuntimePlatform.IPhonePlayer) {
        		_msgOnOff = false;
        	}
            // A failed restore changes no data; only the failure box, when messages are on, shows
            // anything.
            if ( bSuccess == false ) {
                if ( _msgOnOff ) {
                	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
	                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail);
	                }
                }
                return;
            }
            
	        int checkDiamond1 = 0;
	        int checkDiamond2 = 0;
	        int checkDiamond3 = 0;
	        int checkDiamond4 = 0;
	        int checkDiamond5_Only = 0;
	
	        // Copies over the full length of the loader's array, so cIsPurchased must be at least
	        // that long. A flag the store reports as false also clears the saved flag.
	        for ( int i = 0; i < m_Loader.m_vS_Buy_1_4_ItemArrary.Length; i++ ) {
	            m_Loader.m_vS_Buy_1_4_ItemArrary[i] = My_IAP_Android.cIsPurchased[i];
	            if ( My_IAP_Android.cIsPurchased[i] ) {
	                ePurchaseItem itemValue = GetUIItemValue_From_PurchaseID( i );
	                // Index 20 maps to DiamondOnly, which has no case in the switch below, so it
	                // adds to none of the four tier counts.
	                if ( itemValue == ePurchaseItem.ePurchaseItem_Error ) {
	                    continue;
	                }
	                switch ( itemValue ) {
	                    case ePurchaseItem.ePurchaseItem_A: {
	                            checkDiamond1++;
	                            continue;
	                        }
	                    case ePurchaseItem.ePurchaseItem_B: {
	                            checkDiamond2++;
	                            continue;
	                        }
	                    case ePurchaseItem.ePurchaseItem_C: {
	                            checkDiamond3++;
	                            continue;
	                        }
	                    case ePurchaseItem.ePurchaseItem_D: {
	                            checkDiamond4++;
	                            continue;
	                        }
	                }
	            }
	        }
	        // Will be restored pur value
	        bool ReceivedFlag = false;
	        // Worked example: flags 0, 1 and 2 give checkDiamond1 = 3. With a saved count of 1,
	        // restCount is 2, so 500 diamonds are applied twice and m_S_BuyDiamond_Bak grows by
	        // 1000. The count becomes 3 and tile 4 is offered next. An equal or lower store count
	        // pays nothing and keeps the saved count.
	        if ( checkDiamond1 > m_Loader.m_S_BuyDiamond1_Value ) {
	            long restCount = checkDiamond1 - m_Loader.m_S_BuyDiamond1_Value;
	            for ( int i = 0; i < restCount; i++ ) {
	                m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_A_Value, eSpecialPayType.None );
	            }
	            // restCount is a long, so the backup total is multiplied and added in long
	            // arithmetic.
	            long _back = _BuyNum_Diamond_A_Value * restCount;
	            m_Loader.m_S_BuyDiamond_Bak += _back;
	            m_Loader.m_S_BuyDiamond1_Value = checkDiamond1;
	            SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_A, m_Loader.m_S_BuyDiamond1_Value );
	            ReceivedFlag = true;
	        }
	        // Tier B follows the same difference rule with 1500 diamonds per missing pack.
	        if ( checkDiamond2 > m_Loader.m_S_BuyDiamond2_Value ) {
	            long restCount = checkDiamond2 - m_Loader.m_S_BuyDiamond2_Value;
	            for ( int i = 0; i < restCount; i++ ) {
	                m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_B_Value, eSpecialPayType.None );
	            }
	            long _back = _BuyNum_Diamond_B_Value * restCount;
	            m_Loader.m_S_BuyDiamond_Bak += _back;
	            m_Loader.m_S_BuyDiamond2_Value = checkDiamond2;
	            SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_B, m_Loader.m_S_BuyDiamond2_Value );
	            ReceivedFlag = true;
	        }
	        // Tier C: 2500 diamonds per missing pack.
	        if ( checkDiamond3 > m_Loader.m_S_BuyDiamond3_Value ) {
	            long restCount = checkDiamond3 - m_Loader.m_S_BuyDiamond3_Value;
	            for ( int i = 0; i < restCount; i++ ) {
	                m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_C_Value, eSpecialPayType.None );
	            }
	            long _back = _BuyNum_Diamond_C_Value * restCount;
	            m_Loader.m_S_BuyDiamond_Bak += _back;
	            m_Loader.m_S_BuyDiamond3_Value = checkDiamond3;
	            SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_C, m_Loader.m_S_BuyDiamond3_Value );
	            ReceivedFlag = true;
	        }
	        // Tier D: 30000 diamonds per missing pack; its seeds are handled in the loop further
	        // down.
	        if ( checkDiamond4 > m_Loader.m_S_BuyDiamond4_Value ) {
	            long restCount = checkDiamond4 - m_Loader.m_S_BuyDiamond4_Value;
	            for ( int i = 0; i < restCount; i++ ) {
	                m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_D_Value, eSpecialPayType.None );
	            }
	            long _back = _BuyNum_Diamond_D_Value * restCount;
	            m_Loader.m_S_BuyDiamond_Bak += _back;
	            m_Loader.m_S_BuyDiamond4_Value = checkDiamond4;
	            SetVisible_DiamondItem( ePurchaseItem.ePurchaseItem_D, m_Loader.m_S_BuyDiamond4_Value );
	            ReceivedFlag = true;
	        }
	        
            if ( checkDiamond5_Only > m_Loader.m_S_BuyDiamond5_Only_Value_Ver2 ) {
                long restCount = checkDiamond5_Only - m_Loader.m_S_BuyDiamond5_Only_Value_Ver2;
                long _back = _BuyNum_Diamond_Only_Value * restCount;
                m_Loader.m_S_BuyDiamond_Bak += _back;
                m_Loader.m_S_BuyDiamond5_Only_Value_Ver2 = checkDiamond5_Only;
                
                for ( int i = 0; i < restCount; i++ ) {
                    m_GameOnOffManager.Apply_Value_Diamond( _BuyNum_Diamond_Only_Value, eSpecialPayType.None );
                }
                ReceivedFlag = true;
            }
            
	        // Seeds are unlocked again for every counted pack, not only the newly paid ones,
	        // starting from each tier's base. For example, checkDiamond1 = 3 covers 60 to 62.
	        int seedCount = 0;
	        int seedID = 0;
	        int SeedNowMax = 0;
	
	        seedCount = 1;
	        seedID = 60;
	        SeedNowMax = seedID + ( checkDiamond1 * seedCount );
	
	        for ( int j = seedID; j < SeedNowMax; j++ ) {
	            if ( (int) m_Loader.m_vS_WD_SEED_Value[j] < 1 ) {
	                m_Loader.m_vS_WD_SEED_Value[j] = eHaveStatus.Have;
	            }
	            if ( m_Loader.m_vS_WD_SEED_HaveNum[j] == 0 ) {
	                m_Loader.m_vS_WD_SEED_HaveNum[j] = 1;
	            }
	        }
	        seedCount = 1;
	        seedID = 80;
	        SeedNowMax = seedID + ( checkDiamond2 * seedCount );
	
	        for ( int j = seedID; j < SeedNowMax; j++ ) {
	            if ( (int) m_Loader.m_vS_WD_SEED_Value[j] < 1 ) {
	                m_Loader.m_vS_WD_SEED_Value[j] = eHaveStatus.Have;
	            }
	            if ( m_Loader.m_vS_WD_SEED_HaveNum[j] == 0 ) {
	                m_Loader.m_vS_WD_SEED_HaveNum[j] = 1;
	            }
	        }
	        seedCount = 1;
	        seedID = 100;
	        SeedNowMax = seedID + ( checkDiamond3 * seedCount );
	
	        for ( int j = seedID; j < SeedNowMax; j++ ) {
	            if ( (int) m_Loader.m_vS_WD_SEED_Value[j] < 1 ) {
	                m_Loader.m_vS_WD_SEED_Value[j] = eHaveStatus.Have;
	            }
	            if ( m_Loader.m_vS_WD_SEED_HaveNum[j] == 0 ) {
	                m_Loader.m_vS_WD_SEED_HaveNum[j] = 1;
	            }
	        }
	        // D counts four seeds per pack, so checkDiamond4 = 2 covers 140 to 147. The same
	        // status and quantity guards as in Do_Purchased leave owned seeds unchanged.
	        seedCount = 4;
	        seedID = 140;
	        SeedNowMax = seedID + ( checkDiamond4 * seedCount );
	
	        for ( int j = seedID; j < SeedNowMax; j++ ) {
	            if ( (int) m_Loader.m_vS_WD_SEED_Value[j] < 1 ) {
	                m_Loader.m_vS_WD_SEED_Value[j] = eHaveStatus.Have;
	            }
	            if ( m_Loader.m_vS_WD_SEED_HaveNum[j] == 0 ) {
	                m_Loader.m_vS_WD_SEED_HaveNum[j] = 1;
	            }
	        }
            
	        // Redrawn on every successful restore, including one that paid nothing.
	        Refresh_DiamondItem_NoAds();
	        Refresh_RestoreItem_Block();
	
	        // Three outcomes. If something was paid: success sound, optional box, save. If no tier
	        // pack was found: the no-record box. If packs were found but already credited: the
	        // already-restored box. Only the first branch saves, so the flag copy and seed unlocks
	        // in the other two wait for the next save elsewhere.
	        if ( ReceivedFlag ) {
	            m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
	            if ( _msgOnOff ) {
	            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
		                m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Success);
		            }
	            }
	            // The save comes after the message box call, so it also runs when messages are off
	            // or another box is showing.
	            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
	        } else if ( checkDiamond1 == 0 && checkDiamond2 == 0 && checkDiamond3 == 0 && checkDiamond4 == 0) {
	            // Nothing!
	            if ( _msgOnOff ) {
	            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
		                m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord);
		            }
	            }
	        } else {
	            if ( _msgOnOff ) {
	            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
		                m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Already);
		            }
	            }
	        }
        }

        /// <summary>
        /// Buys the next unbought A pack. A false return covers both a fully bought tier (index -1)
        /// and a store that wasn't ready; either way the failure box appears when no box is open. A
        /// true return only means a request was sent.
        /// </summary>
        public void OnClick_BuyDiamond_1( GameObject go ) {
            OnClick_UIArea();
            int _pID = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_A);
            bool test = IAP_PurchaseDiamond( _pID );
            if (test == false) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            		m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            	}
            }
        }

        /// <summary>
        /// Same flow for tier B: next unbought index among 5 to 9.
        /// </summary>
        public void OnClick_BuyDiamond_2( GameObject go ) {
            OnClick_UIArea();
            int _pID = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_B);
            bool test = IAP_PurchaseDiamond( _pID );
            if (test == false) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            		m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            	}
            }
        }

        /// <summary>
        /// Same flow for tier C: next unbought index among 10 to 14.
        /// </summary>
        public void OnClick_BuyDiamond_3( GameObject go ) {
            OnClick_UIArea();
            int _pID = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_C);
            bool test = IAP_PurchaseDiamond( _pID );
            if (test == false) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
            		m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            	}
            }
        }

        /// <summary>
        /// Same flow for tier D: next unbought index among 15 to 19.
        /// </summary>
        public void OnClick_BuyDiamond_4( GameObject go ) {
            OnClick_UIArea();
            int _pID = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_D);
            bool test = IAP_PurchaseDiamond( _pID );
            if (test == false) {
           		if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            	}
            }
        }

        /// <summary>
        /// Asks the store to restore. A false return, as in the Windows editor or before the store
        /// is enabled, shows the restore-failure box.
        /// </summary>
        public void OnClick_BuyDiamond_Restore( GameObject go ) {
            // Restore Purchase
            OnClick_UIArea();
            bool test = IAP_RestoreDiamond();
            if (test == false) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail);
           		}
           	}
        }

        /// <summary>
        /// Acts only on iPhone and in the Windows editor, the same platforms on which OnEnable
        /// shows this tile.
        /// </summary>
        public void OnClick_BuyDiamond_Only( GameObject go ) {
        	if (Application.platform != RuntimePlatform.IPhonePlayer &&
        		Application.platform != RuntimePlatform.WindowsEditor) {
        		return;
        	}
            OnClick_UIArea();
            // A PlayerPrefs count under BuyNum_Diamond1000 above the saved count sends the player
            // to restore instead of buying again. A missing key reads as 0, which never exceeds a
            // saved count of 0 or more.
            int _pBuyNum_Diamond = PlayerPrefs.GetInt("BuyNum_Diamond1000");
            if (_pBuyNum_Diamond > m_Loader.m_S_BuyDiamond5_Only_Value_Ver2) {
            	OnClick_BuyDiamond_Restore(null);
            	return;
            }
            
            int _pID = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_DiamondOnly);
            bool test = IAP_PurchaseDiamond( _pID );
            if (test == false) {
            	if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                	m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            	}
            }
        }


        /// <summary>
        /// Starts a store request for a purchase index and reports whether one was sent. -1 returns
        /// false before anything is shown. Otherwise the waiting block appears and its timer
        /// restarts. A store that isn't enabled is initialised and false is returned, so the player
        /// has to tap again. A product the store already reports as bought triggers a restore
        /// instead of a second purchase.
        /// </summary>
        public bool IAP_PurchaseDiamond( int eID ) {
        	// Set before the -1 check, so even a rejected tap turns off Escape handling in Update
        	// until the window is next enabled.
        	PurchaseTest = true;
            bool ret = false;
            if (eID == -1) return ret;
            m_Operation_Waiting_Block.SetActive(true);
            m_OperationWaitingBlock_Delay = 0;
            // The init call only starts initialisation; no purchase is queued, and the caller
            // shows the failure box.
            if ( false == My_IAP_Android.IsEnable() ) {
                My_IAP_Android.init();
                return false;
            }
            // Indexes cIsPurchased directly, so eID must be 0 to 20, which GetPurchaseID_From_UI
            // guarantees apart from -1.
            if (My_IAP_Android.cIsPurchased[eID] == true) {
                IAP_RestoreDiamond();
            } else {
                m_My_IAP_Android.TryPurchase( eID );
            }
            return true;
        }

        /// <summary>
        /// Sends a restore request. In the Windows editor it returns false before the waiting block
        /// is shown. Elsewhere the block appears, and a store that isn't enabled is initialised and
        /// false is returned instead of sending a request.
        /// </summary>
        public bool IAP_RestoreDiamond() {
        	if (Application.platform == RuntimePlatform.WindowsEditor) {
	            return false;
	        } 
            m_Operation_Waiting_Block.SetActive(true);
            m_OperationWaitingBlock_Delay = 0;
            if ( false == My_IAP_Android.IsEnable() ) {
                My_IAP_Android.init();
                return false;
            }
            m_My_IAP_Android.TryRestore();
            return true;
        }

        /// <summary>
        /// Hides the X panel the store was opened over and remembers its type. None, or a type
        /// without a case, returns early and leaves any remembered type in place.
        /// </summary>
        private void Hide_X_Window( eUIWindowType_X restore_eUIWindowType ) {
            if ( eUIWindowType_X.None == restore_eUIWindowType ) {
                return;
            }
            switch ( restore_eUIWindowType ) {
                case eUIWindowType_X.Company_Detail: {
                        m_Restore_X_Company_Detail_Panel.SetActive( false );
                        break;
                    }
                case eUIWindowType_X.Product_Sales_Detail: {
                        m_Restore_X_Produdct_Sales_Detail_Panel.SetActive( false );
                        break;
                    }
                case eUIWindowType_X.Monthly_Reports: {
                        m_Restore_X_Monthly_Reports_Panel.SetActive( false );
                        break;
                    }
                case eUIWindowType_X.Recently_Sell_Info_Detail: {
                        m_Restore_X_Recently_Sell_Info_Detail_Panel.SetActive( false );
                        break;
                    }
                case eUIWindowType_X.Room_Inventory: {
                        m_Restore_X_Room_Inventory_Panel.SetActive( false );
                        break;
                    }
                default: {
                        return;
                    }
            }
            // Recorded only after a panel was actually hidden, so Restore_X_Window reopens only
            // panels this method closed.
            m_Restore_eUIWindowType = restore_eUIWindowType;
        }

        /// <summary>
        /// Reopens the remembered X panel, hands its type back to GameOnOffManager as the current X
        /// window, and activates the X root. With nothing remembered it only resets the type. In
        /// both cases the type ends as None, so a second call does nothing.
        /// </summary>
        public void Restore_X_Window() {
            bool bRestore_X_Window = false;
            switch ( m_Restore_eUIWindowType ) {
                case eUIWindowType_X.Company_Detail: {
                        m_Restore_X_Company_Detail_Panel.SetActive( true );
                        bRestore_X_Window = true;
                        break;
                    }
                case eUIWindowType_X.Product_Sales_Detail: {
                        m_Restore_X_Produdct_Sales_Detail_Panel.SetActive( true );
                        bRestore_X_Window = true;
                        break;
                    }
                case eUIWindowType_X.Monthly_Reports: {
                        m_Restore_X_Monthly_Reports_Panel.SetActive( true );
                        bRestore_X_Window = true;
                        break;
                    }
                case eUIWindowType_X.Recently_Sell_Info_Detail: {
                        m_Restore_X_Recently_Sell_Info_Detail_Panel.SetActive( true );
                        bRestore_X_Window = true;
                        break;
                    }
                case eUIWindowType_X.Room_Inventory: {
                        m_Restore_X_Room_Inventory_Panel.SetActive( true );
                        bRestore_X_Window = true;
                        break;
                    }
            }
            // The manager's current window type and the root are touched only when a panel was
            // reopened.
            if ( bRestore_X_Window ) {
                m_GameOnOffManager.m_CurrentWindowType_X = m_Restore_eUIWindowType;
                m_X_Window_Root.SetActive( true );
            }
            m_Restore_eUIWindowType = eUIWindowType_X.None;
        }

        /// <summary>
        /// Switches tabs: 0 is money, 1 HIGH, 2 diamond and 3 free. It fades, hides an X panel when
        /// one is passed, and resets every highlight before highlighting the chosen tab. It then
        /// shows only that tab's content and tells the status panel which cost type to report. An
        /// index outside 0 to 3 leaves every highlight normal and the content panels unchanged.
        /// </summary>
        public void SetTabIndex( int Index, eUIWindowType_X restore_eUIWindowType = eUIWindowType_X.None ) {
            m_GameOnOffManager.Spawn_ZFade();
            Hide_X_Window( restore_eUIWindowType );
            m_Tab_Highlight_Money.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Highlight_HIGH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Highlight_Diamond.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Highlight_FREE.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            switch ( Index ) {
                case 0: {
                        m_Tab_Highlight_Money.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
                        m_Content_Money.SetActive( true );
                        m_Content_HIGH.SetActive( false );
                        m_Content_Diamond.SetActive( false );
                        m_Content_FREE.SetActive( false );
                        m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Money;
                        break;
                    }
                case 1: {
                        m_Tab_Highlight_HIGH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
                        m_Content_Money.SetActive( false );
                        m_Content_HIGH.SetActive( true );
                        m_Content_Diamond.SetActive( false );
                        m_Content_FREE.SetActive( false );
                        m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.HIGH;
                        break;
                    }
                case 2: {
                        m_Tab_Highlight_Diamond.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
                        m_Content_Money.SetActive( false );
                        m_Content_HIGH.SetActive( false );
                        m_Content_Diamond.SetActive( true );
                        m_Content_FREE.SetActive( false );
                        m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Diamond;
                        break;
                    }
                // The free tab reports Diamond as the short cost type, the same as the diamond
                // tab.
                case 3: {
                        m_Tab_Highlight_FREE.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
                        m_Content_Money.SetActive( false );
                        m_Content_HIGH.SetActive( false );
                        m_Content_Diamond.SetActive( false );
                        m_Content_FREE.SetActive( true );
                        m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Diamond;
                        break;
                    }
            }
        }

        /// <summary>
        /// Tab buttons pass zero-based indices: Tab1 gives 0 through Tab4 giving 3.
        /// </summary>
        public void OnClick_Tab1( GameObject go ) {
            SetTabIndex( 0 );
        }
        public void OnClick_Tab2( GameObject go ) {
            SetTabIndex( 1 );
        }
        public void OnClick_Tab3( GameObject go ) {
            SetTabIndex( 2 );
        }
        public void OnClick_Tab4( GameObject go ) {
            SetTabIndex( 3 );
        }
		#endregion
		
		#region MethodsCalledByEditor
		
		#endregion
		
		#region Methods
        /// <summary>
        /// Prepares the component for play. Setup_IAP runs first, then the loader, GameOnOffManager
        /// and share component are fetched from m_GAMELOGIC; most handlers need these. The waiting
        /// block starts hidden.
        /// </summary>
        public void OnGameInit() {
            Setup_IAP();
            if ( null == m_Loader ) {
                m_Loader = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if ( null == m_GameOnOffManager ) {
                m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }
            if ( null == m_MyNativeShare ) {
                m_MyNativeShare = m_GAMELOGIC.GetComponent<MyNativeShare>();
            }
            m_Operation_Waiting_Block.SetActive( false );
            
            // The restore row is hidden on iPhone and shown on every other platform.
            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                m_RestoreItem.SetActive(false);
                m_RestoreDesc.SetActive(false);
            } else {
                m_RestoreItem.SetActive(true);
                m_RestoreDesc.SetActive(true);
            }
        }

        public void OnGameLoaded() {
        }
		#endregion

        private void Awake() {
        }

        /// <summary>
        /// Caches My_IAP_Android from this GameObject, registers this component in its static
        /// oCash_Mng, and initialises the store when it isn't enabled. It runs from both OnGameInit
        /// and OnEnable. The null guard limits the lookup and registration to the first call, while
        /// the enable check repeats every time.
        /// </summary>
        void Setup_IAP() {
            if (null == m_My_IAP_Android) {
                // Use In-app
                m_My_IAP_Android = (My_IAP_Android)gameObject.GetComponent(typeof(My_IAP_Android));
                // Stored in a static field, so one registered store window is shared by every
                // My_IAP_Android user.
                My_IAP_Android.oCash_Mng = GetComponent<X_Window_Cash_Store>();
            }
            if ( false == My_IAP_Android.IsEnable() ) {
                My_IAP_Android.init();
            }
        }

        /// <summary>
        /// Builds the tile texts and seed art once. Later redraws in OnEnable and the purchase
        /// handlers only toggle objects.
        /// </summary>
        void Start() {
        	Init_DiamondItem();
        	Init_iCloud();
        }

        /// <summary>
        /// Opens the share sheet and restarts the reward timer from 0. A second share within three
        /// seconds restarts the wait rather than queuing a second reward.
        /// </summary>
        public void Open_NativeShare() {
            // Native Share 호출
            m_MyNativeShare.Do_Native_Share();
            m_Check_Open_NativeShare = true;
            m_Check_Open_NativeShare_Delay = 0;
        }
        
    	/// <summary>
    	/// Runs three independent checks each frame: the share reward timer, the waiting-block
    	/// timeout and Escape handling.
    	/// </summary>
    	void Update() {
        	if (m_Check_Open_NativeShare) {
                m_Check_Open_NativeShare_Delay += Time.deltaTime;
                // With _SendMessageTime at 3.0 and 60 frames a second, the reward fires on about
                // the 181st frame. The flag is cleared first so the reward pays once. The
                // thank-you box is skipped when another box is visible, but the 10 diamonds are
                // paid either way.
                if (m_Check_Open_NativeShare_Delay > _SendMessageTime) {
                    m_Check_Open_NativeShare = false;
                    m_Check_Open_NativeShare_Delay = 0;
                    if (false == m_GameOnOffManager.IsVisible_Y_MessageBox()) {
                        m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.Thank_You_For_Share,
                        	eUIMessageBox_Y_TypeValue.None);
                    }
                    m_GameOnOffManager.Apply_Value_Diamond(_BuyNum_FREE_1_Disamond_Value, eSpecialPayType.None);
                }
            }
        	
            // The block hides itself three seconds after a request starts, whatever the store is
            // doing; each new request resets the timer to 0.
            if (m_Operation_Waiting_Block.active) {
                m_OperationWaitingBlock_Delay += Time.deltaTime;
                if (m_OperationWaitingBlock_Delay > 3.0f) {
                	m_Operation_Waiting_Block.SetActive(false);
                    m_OperationWaitingBlock_Delay = 0.0f;
                }
            }

			// Escape closes the current X window through GameOnOffManager, but only while no
			// purchase has been attempted since the window was last enabled.
			if (PurchaseTest == false) {
	            bool isMacOSX_Escape = false;
	            // Only Android and the Windows editor read Escape here; other platforms never set
	            // the flag.
	            if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {
	                isMacOSX_Escape = true;
	            }
	            if (Application.platform == RuntimePlatform.WindowsEditor && Input.GetKeyDown(KeyCode.Escape)) {
	                isMacOSX_Escape = true;
	            }
	            if (isMacOSX_Escape) {
	                m_GameOnOffManager.SetOff_Current_X_Window();
	            }
			}
		}

        /// <summary>
        /// Clears the UI-touch flag once no finger is down. Running after Update means the flag
        /// covers the whole frame of the touch. Where there is no touch input, touchCount stays 0,
        /// so a click sets the flag for that frame only.
        /// </summary>
        void LateUpdate() {
            if ( m_ClickedUIArea ) {
                if ( Input.touchCount == 0 ) {
                    m_ClickedUIArea = false;
                }
            }
        }

        /// <summary>
        /// Any pack bought, the single pack included, swaps the restore button for the block
        /// sprite. With all five counts at zero the button shows again.
        /// </summary>
        private void Refresh_RestoreItem_Block() {
            bool test = false;
            if ( 0 < m_Loader.m_S_BuyDiamond1_Value ||
                0 < m_Loader.m_S_BuyDiamond2_Value ||
                0 < m_Loader.m_S_BuyDiamond3_Value ||
                0 < m_Loader.m_S_BuyDiamond4_Value ||
                0 < m_Loader.m_S_BuyDiamond5_Only_Value_Ver2) {
                test = true;
            }
            m_RestoreItem_BlockSprite.SetActive(test);
            m_RestoreItem_RestoreBtn.SetActive(!test);
        }

        /// <summary>
        /// Acts only on iPhone with an internet connection, then hands over to Init_iCloud.
        /// </summary>
        public void Restore_Purchase_For_iphone() {
            if (Application.platform != RuntimePlatform.IPhonePlayer) {
            	return;
            }
            if (GameCommonStruct.IsEnable_InternetConnection() == false) {
                // Fail
                return;
            }
            Init_iCloud();
        }

        void IOS_ICLOUD_SAVE() {
			if (GameCommonStruct.IsEnable_InternetConnection() == false) {
				// Fail
				return;
			}
			if (ios_iCloud_Is_Ready == false) {
				return;
			}
        }

		void IOS_ICLOUD_LOAD_Req() {
			if (GameCommonStruct.IsEnable_InternetConnection() == false) {
				Do_Restored(false, false);
			}
			if (ios_iCloud_Is_Ready == false) {
				Do_Restored(false, false);
			}
			// Clearing all five flags means OnCloudDataReceivedAction calls Do_Restored only after
			// every key has arrived again.
			ios_cloud_Check_ShouldBe_m_BuyNum_Diamond1_Value = false;
			ios_cloud_Check_ShouldBe_m_BuyNum_Diamond2_Value = false;
			ios_cloud_Check_ShouldBe_m_BuyNum_Diamond3_Value = false;
			ios_cloud_Check_ShouldBe_m_BuyNum_Diamond4_Value = false;
            ios_cloud_Check_ShouldBe_m_BuyNum_Diamond5_Only_Value_Ver2 = false;
        }

        /// <summary>
        /// Handles one cloud key at a time. A recognised key sets its arrival flag even when its
        /// value is empty or not an integer, and only a successfully parsed value replaces the
        /// stored count. Unknown keys change nothing but still reach the all-flags test at the end.
        /// </summary>
        void OnCloudDataReceivedAction (iCloudData cdata) {
            int _intValue = 0;
            if (cdata.Key == "IOS_Pay_BuyNum_A") {
	    		ios_cloud_Check_ShouldBe_m_BuyNum_Diamond1_Value = true;
                if (cdata.IsEmpty) {
                } else {
                    // TryParse leaves the old count in place on failure, so a malformed value
                    // counts as arrived without changing anything.
                    if (int.TryParse(cdata.cdValue, out _intValue) == true) {
                        ios_cloud_m_BuyNum_Diamond1_Value = _intValue;
                    }
                }
            } else if (cdata.Key == "IOS_Pay_BuyNum_B") {
	    		ios_cloud_Check_ShouldBe_m_BuyNum_Diamond2_Value = true;
                if (cdata.IsEmpty) {
                } else {
                	if (int.TryParse(cdata.cdValue, out _intValue) == true) {
                        ios_cloud_m_BuyNum_Diamond2_Value = _intValue;
                    }
                }
            } else if (cdata.Key == "IOS_Pay_BuyNum_C") {
	    		ios_cloud_Check_ShouldBe_m_BuyNum_Diamond3_Value = true;
                if (cdata.IsEmpty) {
                } else {
                	if (int.TryParse(cdata.cdValue, out _intValue) == true) {
                        ios_cloud_m_BuyNum_Diamond3_Value = _intValue;
                    }
                }
            } else if (cdata.Key == "IOS_Pay_BuyNum_D") {
	    		ios_cloud_Check_ShouldBe_m_BuyNum_Diamond4_Value = true;
                if (cdata.IsEmpty) {
                } else {
                	if (int.TryParse(cdata.cdValue, out _intValue) == true) {
                        ios_cloud_m_BuyNum_Diamond4_Value = _intValue;
                    }
                }
            } else if (cdata.Key == "IOS_Pay_BuyNum_Diamond1000") {
	    		ios_cloud_Check_ShouldBe_m_BuyNum_Diamond5_Only_Value_Ver2 = true;
                if (cdata.IsEmpty) {
                } else {
                   	if (int.TryParse(cdata.cdValue, out _intValue) == true) {
                        ios_cloud_m_BuyNum_Diamond5_Only_Value_Ver2 = _intValue;
                    }
                }
            }
            // Once all five flags are set, Do_Restored(true, true) runs, and it runs again for
            // each later key until IOS_ICLOUD_LOAD_Req clears the flags. On iPhone, Do_Restored
            // turns its message boxes off.
            if (true == ios_cloud_Check_ShouldBe_m_BuyNum_Diamond1_Value &&
            	true == ios_cloud_Check_ShouldBe_m_BuyNum_Diamond2_Value &&
            	true == ios_cloud_Check_ShouldBe_m_BuyNum_Diamond3_Value &&
            	true == ios_cloud_Check_ShouldBe_m_BuyNum_Diamond4_Value &&
            	true == ios_cloud_Check_ShouldBe_m_BuyNum_Diamond5_Only_Value_Ver2)
            {
	            Do_Restored(true, true);
	     	}
        }

        bool IOS_CHECK_NEED_AUTO_RESTORE() {
            if (GameCommonStruct.IsEnable_InternetConnection() == false) {
                // Fail
                return false;
            }
            if (ios_iCloud_Is_Ready == false) {
                // Fail
                return false;
            }
            return false;
        }

        void Init_iCloud() {
        	if (ios_iCloud_Is_Ready == true)
        		return;
        }

        /// <summary>
        /// Receives the cloud initialisation result. Success marks the cloud ready and requests the
        /// stored counts; failure leaves it marked not ready.
        /// </summary>
        void OnCloudInitAction (ISN_Result res) {
			// If the initialization is succeeded, res.IsSucceeded will return true 
			if(res.IsSucceeded) {
				// Marked ready before the load request, so the request's readiness check sees the
				// new state.
				ios_iCloud_Is_Ready = true;
				
				IOS_ICLOUD_LOAD_Req();
			} else {
	        	ios_iCloud_Is_Ready = false;
			}
		}
    }
}
