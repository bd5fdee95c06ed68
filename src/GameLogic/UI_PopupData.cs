/*
 * Keeps the game's shared UI text in static string fields, offers two small text helpers, and
 * slides a panel on and off screen. UI_Common_String must first get a GameObject through
 * Set_UI_STRING_OBJECT, which caches that object's Custom_UILocalize component. Changed_Localize
 * then writes that component's key and hands it one static field at a time, and it has to run
 * again whenever the fields should follow a new language. Get_K_M_B_StringValue and IsASCII are
 * standalone helpers that touch none of that state. ShowHideControl_Panel_MainControl records the
 * target sprite's height and anchors in Start, then its Update moves those anchors frame by frame
 * while a show or hide slide runs, and it swaps the show and hide buttons when each slide ends.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Static holder for UI text plus one shared StringBuilder. The text fields stay null until
    /// Changed_Localize has passed them to the lookup component, so readers must run after that
    /// call.
    /// </summary>
    public static class UI_Common_String
    {
        /// <summary>
        /// A single StringBuilder made by the static constructor and shared by every user of this
        /// class. Whatever is appended stays until some caller clears it, so it can hold only one
        /// string under construction at a time.
        /// </summary>
        public static System.Text.StringBuilder tempString;
        /// <summary>
        /// The GameObject given to Set_UI_STRING_OBJECT. It is kept so its Custom_UILocalize
        /// component can be fetched.
        /// </summary>
        public static GameObject m_StringLocalTable_Object;
        /// <summary>
        /// Lookup component used by Changed_Localize. Its key field is written first and
        /// GetLocalizeString is then called with the target field by ref, so each key must be set
        /// before its call. Null until Set_UI_STRING_OBJECT runs.
        /// </summary>
        public static Custom_UILocalize m_StringLocalTable;
        /// <summary>
        /// Filled from the key Event_Rotary_TICKET_zoltar, which is worded differently from this
        /// field's name; search by that key when tracing the text.
        /// </summary>
        public static string Attendance_Label_Ticket;
        /// <summary>
        /// This field and the next five take their text from the Event_Zoltar_WishType_ keys whose
        /// suffixes match their own.
        /// </summary>
        public static string Label_SeedUpgrade;
        public static string Label_MarketAdvance;
        public static string Label_Product;
        public static string Label_CEOItem;
        public static string Label_Species;
        public static string Label_Expert;
        public static string Label_UseZoltarTicketProbability;
        public static string promotionProduct;
        /// <summary>
        /// These seven ability descriptions, and the seven CEOITEM and seven EXPERT labels further
        /// down, use keys identical to their field names.
        /// </summary>
        public static string UI_WI_INVENTORY_Ability_Charisma_Desc;
        public static string UI_WI_INVENTORY_Ability_Farm_management_Desc;
        public static string UI_WI_INVENTORY_Ability_Laborator_management_Desc;
        public static string UI_WI_INVENTORY_Ability_Asset_management_Desc;
        public static string UI_WI_INVENTORY_Ability_Information_gathering_Desc;
        public static string UI_WI_INVENTORY_Ability_Lobbying_activity_Desc;
        public static string UI_WI_INVENTORY_Ability_Luck_Desc;
        public static string UI_YWIN_TITLE_NOTIFICATION;
        public static string UI_YWIN_TITLE_QUESTION;
        /// <summary>
        /// Read from the key UNKNOWN_STRING, which lacks the str_ prefix of the field.
        /// </summary>
        public static string str_UNKNOWN_STRING;
        public static string UI_YWIN_OK_DESC_WARNING_LOCAL_WO;
        public static string UI_YWIN_OK_DESC_WARNING_LOCAL_MA_NeedMore_Products;
        public static string UI_YWIN_OK_DESC_WARNING_LOCAL_LO_NeedMore_Products;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_HEART;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_DIAMOND;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_HIGH;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY;
        public static string UI_YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS;
        public static string UI_YWIN_OK_DESC_RESTORE_PURCHASE_FAIL;
        public static string UI_YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY;
        public static string UI_YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD;
        public static string UI_YWIN_OK_DESC_PURCHASE_SUCCESS;
        public static string UI_YWIN_OK_DESC_PURCHASE_FAIL;
        public static string UI_YWIN_OK_DESC_PURCHASE_CANCEL;
        public static string UI_YWIN_OK_DESC_SUCCESS_DEVELOPMENT;
        public static string UI_YWIN_OK_DESC_FAILED_DEVELOPMENT;
        public static string UI_YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE;
        public static string UI_YWIN_OK_DESC_TUTORIAL_END;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_CHAIR;
        public static string UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_GEMNUM_FOR_CRAFT;
        public static string UI_YWIN_YES_OR_NO_REMOVE_PLANT;
        public static string UI_YWIN_PURCHASE_TITLE_CEOITEM;
        public static string UI_YWIN_PURCHASE_TITLE_EXPERT;
        public static string UI_YWIN_PURCHASE_TITLE_PRODUCT;
        public static string UI_YWIN_PURCHASE_TITLE_GAMEMONEY;
        public static string UI_YWIN_PURCHASE_TITLE_HIGH;
        public static string UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE;
        public static string UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC;
        public static string UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE;
        public static string UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC;
        public static string UI_MPGLO_Stat_SmokingRate;
        public static string UI_MPGLO_Stat_MarketShare;
        public static string UI_MPGLO_Stat_PriceRate;
        public static string UI_MPGLO_Stat_SeedHunter;
        public static string UI_MPGLO_Stat_EarningRate;
        public static string UI_MPGLO_Stat_SalesRate;
        public static string UI_MPGLO_Stat_Default;
        public static string UI_WI_LOCALSTATUS_String_BundleArea_SmokingRate;
        public static string UI_WI_LOCALSTATUS_String_BundleArea_MarketShareRate;
        public static string UI_WI_LOCALSTATUS_String_Market_Share;
        public static string UI_WI_LOCALSTATUS_String_NetProfitPerDay;
        public static string UI_WI_LOCALSTATUS_String_NoYetStartStatus;
        public static string UI_MPGLO_String_MyMarketNum;
        public static string UI_MPGLO_String_SmokingRate;
        public static string UI_MPGLO_String_MarketShare;
        public static string Common_String_Payback;
        public static string UI_WI_INVENTORY_Ability_DEFAULT_MAX_HEART;
        public static string UI_WI_INVENTORY_Ability_RankPart;
        public static string UI_WI_INVENTORY_Ability_ItemPart;
        public static string UI_WI_INVENTORY_Ability_ExpertPart;
        public static string UI_WI_INVENTORY_CEOITEM_Charisma;
        public static string UI_WI_INVENTORY_CEOITEM_Farm_management;
        public static string UI_WI_INVENTORY_CEOITEM_Laborator_management;
        public static string UI_WI_INVENTORY_CEOITEM_Asset_management;
        public static string UI_WI_INVENTORY_CEOITEM_Information_gathering;
        public static string UI_WI_INVENTORY_CEOITEM_Lobbying_activity;
        public static string UI_WI_INVENTORY_CEOITEM_Luck;
        public static string UI_WI_INVENTORY_EXPERT_Charisma;
        public static string UI_WI_INVENTORY_EXPERT_Farm_management;
        public static string UI_WI_INVENTORY_EXPERT_Laborator_management;
        public static string UI_WI_INVENTORY_EXPERT_Asset_management;
        public static string UI_WI_INVENTORY_EXPERT_Information_gathering;
        public static string UI_WI_INVENTORY_EXPERT_Lobbying_activity;
        public static string UI_WI_INVENTORY_EXPERT_Luck;
        /// <summary>
        /// Filled from the shared key Common_String_NoProduct rather than from a key with this
        /// field's own name.
        /// </summary>
        public static string UI_WI_GLOBALSTATUS_String_NoProduct;
        public static string UI_MyCompanyName_NotSet;
        public static string UI_MyCompanyName_NotSet_Eng;
        public static string UI_WI_GLOBALSTATUS_Tab_Ranking_Sales;
        public static string UI_WI_GLOBALSTATUS_Tab_Ranking_MarketShare;
        public static string UI_WI_GLOBALSTATUS_String_TotalProductNum;
        public static string UI_WI_GLOBALSTATUS_String_DevelopedProductNum;
        public static string UI_WI_GLOBALSTATUS_String_Population;
        public static string UI_WI_GLOBALSTATUS_String_Smoker;
        public static string UI_WI_GLOBALSTATUS_String_SmokingRate;
        public static string UI_WI_GLOBALSTATUS_String_ScaleOfMarket;
        public static string UI_WI_GLOBALSTATUS_String_MyMarketNum;
        public static string UI_WI_GLOBALSTATUS_String_TotalMarketNum;
        public static string UI_WI_GLOBALSTATUS_String_EstimateSalesPerYear;
        public static string UI_WI_GLOBALSTATUS_String_SalesPerWeek;
        public static string UI_WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek;
        public static string UI_WI_GLOBALSTATUS_String_NetProfitPerWeek;
        public static string UI_WI_GLOBALSTATUS_String_EmployeeNum;
        public static string UI_WI_GLOBALSTATUS_String_MarketShare;
        public static string UI_WI_LOCALSTATUS_Tab_Branch_String;
        /// <summary>
        /// Filled from the key Branch_Level; the next field comes from Branch_Level_Complete.
        /// </summary>
        public static string UI_WI_LOCALSTATUS_levelText;
        public static string UI_WI_LOCALSTATUS_levelText2;
        public static string UI_WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum;
        public static string UI_WI_LOCALSTATUS_String_SalesPerDay;
        public static string UI_WI_LOCALSTATUS_String_TaxPerDay;
        public static string UI_WI_LOCALSTATUS_String_My_Branch_Summary;
        public static string UI_WI_LOCALSTATUS_Tab_Product_String_Development;
        public static string UI_WI_LOCALSTATUS_Tab_Product_String_AddLine;
        public static string UI_WI_GLOBAL_FL_Result_BasicOutput;
        public static string UI_WI_GLOBAL_FL_Result_EfficientUP;
        public static string UI_WI_GLOBAL_FL_Result_Output;
        public static string UI_WI_GLOBAL_FL_Result_Consume;
        public static string UI_WI_GLOBAL_FL_String_FarmName;
        public static string UI_WI_GLOBAL_FL_String_FarmOutput;
        public static string UI_WI_GLOBAL_FL_String_LabName;
        public static string UI_WI_GLOBAL_FL_String_LabOutput;
        public static string UI_WI_FARM_TAB_String_Output;
        public static string UI_WI_LAB_TAB_String_Output;
        public static string Common_String_Product;
        public static string Common_String_Products;
        public static string Common_String_NotAvailable;
        public static string Common_String_MarketAdvanceNum;
        public static string Common_String_1stMarketShareNum;
        public static string Common_String_TotalSalesPerWeek;
        public static string Common_String_MarketShareAverage;
        public static string Common_String_MIN;
        public static string Common_String_MAX;
        public static string CommonSting_Room_WeedType;
        public static string CommonSting_Room_Flavor;
        public static string UI_XWIN_PSD_LocalMarketShare;
        public static string UI_XWIN_PSD_LocalProductLineShare;
        public static string UI_XWIN_PSD_LocalSoldNum_Per_Day;
        public static string UI_XWIN_PSD_LocalSoldNum_Acc;
        public static string UI_XWIN_PSD_LocalNoProductLine;
        public static string UI_XWIN_PSD_ProductAddMarketingPower;
        public static string UI_XWIN_PSD_LocalNotYetProductDevelopment;
        public static string Summary_Exchange_Rate;
        public static string Summary_Conversion_Rate;
        public static string Summary_Total_Cash;
        public static string Summary_Total_Income;
        public static string Summary_Total_Spent;
        public static string Summary_Total_Earn;
        public static string WHERE_THE_BRANCH;

        /// <summary>
        /// Runs once, before any static member of the class is first used, so tempString exists
        /// even if Set_UI_STRING_OBJECT is never called.
        /// </summary>
        static UI_Common_String()
        {
            // 스트링 스록을 쌓아 놓을 걸 둔 공간.
            tempString = new System.Text.StringBuilder();
        }

        /// <summary>
        /// Must run before Changed_Localize. The parameter is passed by ref but never reassigned,
        /// so the caller's variable is left as it was. Calling this again swaps in a new lookup
        /// component, while the static fields keep their old text until Changed_Localize runs
        /// again.
        /// </summary>
        public static void Set_UI_STRING_OBJECT(ref GameObject _stringObject)
        {
            // If the object carries no Custom_UILocalize, GetComponent yields null and the first
            // key assignment in Changed_Localize throws NullReferenceException.
            m_StringLocalTable_Object = _stringObject;

            // 언어 변경 때마다 갱신 해야 할 것들
            // Language 변경때마다 갱신을 해줘야 할 것들임.
            m_StringLocalTable = m_StringLocalTable_Object.GetComponent<Custom_UILocalize>();
        }
            
        /// <summary>
        /// Writes a short display form of _retValue into _retVal instead of returning it. Each
        /// threshold is a strict greater-than. So exactly 1,000,000 falls to the K branch and shows
        /// as "1000.000 K", and exactly 1,000 falls to the plain branch. Zero and every negative
        /// value also take the plain branch.
        /// </summary>
        public static void Get_K_M_B_StringValue(ref string _retVal, long _retValue)
        {
            // Holds the scaled value. The divisions below run in double, so the fraction survives
            // instead of being cut off as integer division would.
            double _tempFloatValue = 0.0f;
            // B Check!
            if(_retValue > 1000000000)
            {
                // Example: 2,345,678,901 / 1,000,000,000 = 2.345678901, shown as "2.346 B"; F3
                // rounds to exactly three decimals.
                _tempFloatValue = (double)_retValue / 1000000000;
                _retVal = System.String.Format("{0:F3} B", _tempFloatValue);
            }    
            // M Check!
            else if(_retValue > 1000000)
            {
                // Example: 1,500,000 gives 1.5, shown as "1.500 M". Exactly 1,000,000,000 is not
                // above the B threshold and lands here as "1000.000 M".
                _tempFloatValue = (double)_retValue / 1000000;
                _retVal = System.String.Format("{0:F3} M", _tempFloatValue);
            }
            // K Check!
            else if (_retValue > 1000)
            {
                // Example: 1,001 gives "1.001 K" and 999,999 gives "999.999 K".
                _tempFloatValue = (double)_retValue / 1000;
                _retVal = System.String.Format("{0:F3} K", _tempFloatValue);
            }
            else
            {
                // Values of 1,000 or less, negatives included, keep all digits with group
                // separators and no decimals; -12345 becomes "-12,345". The separator and decimal
                // characters in every branch follow the current culture.
                _retVal = System.String.Format("{0:n0}", _retValue);
            }
        }
        
        /// <summary>
        /// Returns true when every character is in the 7-bit ASCII range. UTF-8 spends one byte on
        /// each such character and more bytes than characters on anything else, surrogate pairs
        /// included, so the counts match only then. Example: "abc" is 3 bytes for 3 chars, giving
        /// true; "é" is 2 bytes for 1 char, giving false. An empty string returns true, and null
        /// makes GetByteCount throw ArgumentNullException. The ref string is never changed.
        /// </summary>
        public static bool IsASCII (ref string inputstring)
        {
            if (System.Text.Encoding.UTF8.GetByteCount(inputstring) == inputstring.Length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes each localized field to the lookup component together with its key. Call it only
        /// after Set_UI_STRING_OBJECT has stored a component, or the first line throws
        /// NullReferenceException. A new field needs both its key line and its call line added
        /// here, or it stays null.
        /// </summary>
        public static void Changed_Localize()
        {
            // The key lives on the shared component, so each call uses whatever key was written
            // last. A call moved above its key line would quietly reuse the previous key.
            m_StringLocalTable.key = "Event_Rotary_TICKET_zoltar";
            m_StringLocalTable.GetLocalizeString(ref Attendance_Label_Ticket);

            m_StringLocalTable.key = "Event_Zoltar_WishType_SeedUpgrade";
            m_StringLocalTable.GetLocalizeString(ref Label_SeedUpgrade);
            m_StringLocalTable.key = "Event_Zoltar_WishType_MarketAdvance";
            m_StringLocalTable.GetLocalizeString(ref Label_MarketAdvance);
            m_StringLocalTable.key = "Event_Zoltar_WishType_Product";
            m_StringLocalTable.GetLocalizeString(ref Label_Product);
            m_StringLocalTable.key = "Event_Zoltar_WishType_CEOItem";
            m_StringLocalTable.GetLocalizeString(ref Label_CEOItem);
            m_StringLocalTable.key = "Event_Zoltar_WishType_Species";
            m_StringLocalTable.GetLocalizeString(ref Label_Species);
            m_StringLocalTable.key = "Event_Zoltar_WishType_Expert";
            m_StringLocalTable.GetLocalizeString(ref Label_Expert);
            m_StringLocalTable.key = "Event_Zoltar_UseZoltarTicket_Probability";
            m_StringLocalTable.GetLocalizeString(ref Label_UseZoltarTicketProbability);
            
            m_StringLocalTable.key = "Event_Zoltar_WishType_MarketAdvance";
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Charisma_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Charisma_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Farm_management_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Farm_management_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Laborator_management_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Laborator_management_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Asset_management_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Asset_management_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Information_gathering_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Information_gathering_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Lobbying_activity_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Lobbying_activity_Desc);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_Luck_Desc";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_Luck_Desc);
            m_StringLocalTable.key = "UI_YWIN_TITLE_NOTIFICATION";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_TITLE_NOTIFICATION);
            m_StringLocalTable.key = "UI_YWIN_TITLE_QUESTION";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_TITLE_QUESTION);
            m_StringLocalTable.key = "UNKNOWN_STRING";
            m_StringLocalTable.GetLocalizeString(ref str_UNKNOWN_STRING);

            // From here through the farm output status lines, every key is identical to its field
            // name.
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_WARNING_LOCAL_WO";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_WARNING_LOCAL_WO);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_WARNING_LOCAL_MA_NeedMore_Products";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_WARNING_LOCAL_MA_NeedMore_Products);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_WARNING_LOCAL_LO_NeedMore_Products";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_WARNING_LOCAL_LO_NeedMore_Products);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_HEART";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_HEART);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_DIAMOND";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_DIAMOND);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_HIGH";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_HIGH);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_FAIL";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_RESTORE_PURCHASE_FAIL);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_PURCHASE_SUCCESS";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_PURCHASE_SUCCESS);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_PURCHASE_FAIL";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_PURCHASE_FAIL);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_PURCHASE_CANCEL";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_PURCHASE_CANCEL);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_SUCCESS_DEVELOPMENT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_SUCCESS_DEVELOPMENT);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_FAILED_DEVELOPMENT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_FAILED_DEVELOPMENT);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_TUTORIAL_END";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_TUTORIAL_END);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_CHAIR";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_CHAIR);
            m_StringLocalTable.key = "UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_GEMNUM_FOR_CRAFT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_GEMNUM_FOR_CRAFT);
            m_StringLocalTable.key = "UI_YWIN_YES_OR_NO_REMOVE_PLANT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_YES_OR_NO_REMOVE_PLANT);
            m_StringLocalTable.key = "UI_YWIN_PURCHASE_TITLE_CEOITEM";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_PURCHASE_TITLE_CEOITEM);
            m_StringLocalTable.key = "UI_YWIN_PURCHASE_TITLE_EXPERT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_PURCHASE_TITLE_EXPERT);
            m_StringLocalTable.key = "UI_YWIN_PURCHASE_TITLE_PRODUCT";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_PURCHASE_TITLE_PRODUCT);
            m_StringLocalTable.key = "UI_YWIN_PURCHASE_TITLE_GAMEMONEY";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_PURCHASE_TITLE_GAMEMONEY);
            m_StringLocalTable.key = "UI_YWIN_PURCHASE_TITLE_HIGH";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_PURCHASE_TITLE_HIGH);
            m_StringLocalTable.key = "UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE);
            m_StringLocalTable.key = "UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC);
            m_StringLocalTable.key = "UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE);
            m_StringLocalTable.key = "UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC";
            m_StringLocalTable.GetLocalizeString(ref UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC);

            // Market and local status labels, each with a key equal to its field name.
            m_StringLocalTable.key = "UI_MPGLO_Stat_SmokingRate";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_SmokingRate);
            m_StringLocalTable.key = "UI_MPGLO_Stat_MarketShare";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_MarketShare);
            m_StringLocalTable.key = "UI_MPGLO_Stat_PriceRate";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_PriceRate);
            m_StringLocalTable.key = "UI_MPGLO_Stat_SeedHunter";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_SeedHunter);
            m_StringLocalTable.key = "UI_MPGLO_Stat_EarningRate";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_EarningRate);
            m_StringLocalTable.key = "UI_MPGLO_Stat_SalesRate";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_SalesRate);
            m_StringLocalTable.key = "UI_MPGLO_Stat_Default";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_Stat_Default);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_BundleArea_SmokingRate";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_BundleArea_SmokingRate);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_BundleArea_MarketShareRate";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_BundleArea_MarketShareRate);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_Market_Share";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_Market_Share);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_NetProfitPerDay";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_NetProfitPerDay);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_NoYetStartStatus";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_NoYetStartStatus);

            // These summary labels and the ability, CEOITEM and EXPERT labels below also use keys
            // equal to their field names.
            m_StringLocalTable.key = "UI_MPGLO_String_MyMarketNum";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_String_MyMarketNum);
            m_StringLocalTable.key = "UI_MPGLO_String_SmokingRate";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_String_SmokingRate);
            m_StringLocalTable.key = "UI_MPGLO_String_MarketShare";
            m_StringLocalTable.GetLocalizeString(ref UI_MPGLO_String_MarketShare);
            m_StringLocalTable.key = "Common_String_Payback";
            m_StringLocalTable.GetLocalizeString(ref Common_String_Payback);
            
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_DEFAULT_MAX_HEART";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_DEFAULT_MAX_HEART);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_RankPart";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_RankPart);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_ItemPart";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_ItemPart);
            m_StringLocalTable.key = "UI_WI_INVENTORY_Ability_ExpertPart";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_Ability_ExpertPart);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Charisma";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Charisma);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Farm_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Farm_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Laborator_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Laborator_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Asset_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Asset_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Information_gathering";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Information_gathering);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Lobbying_activity";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Lobbying_activity);
            m_StringLocalTable.key = "UI_WI_INVENTORY_CEOITEM_Luck";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_CEOITEM_Luck);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Charisma";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Charisma);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Farm_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Farm_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Laborator_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Laborator_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Asset_management";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Asset_management);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Information_gathering";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Information_gathering);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Lobbying_activity";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Lobbying_activity);
            m_StringLocalTable.key = "UI_WI_INVENTORY_EXPERT_Luck";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_INVENTORY_EXPERT_Luck);

            m_StringLocalTable.key = "Common_String_NoProduct";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_NoProduct);
            m_StringLocalTable.key = "UI_MyCompanyName_NotSet";
            m_StringLocalTable.GetLocalizeString(ref UI_MyCompanyName_NotSet);
            
            m_StringLocalTable.key = "UI_MyCompanyName_NotSet_Eng";
            m_StringLocalTable.GetLocalizeString(ref UI_MyCompanyName_NotSet_Eng);

            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_Tab_Ranking_Sales";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_Tab_Ranking_Sales);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_Tab_Ranking_MarketShare";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_Tab_Ranking_MarketShare);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_TotalProductNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_TotalProductNum);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_DevelopedProductNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_DevelopedProductNum);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_Population";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_Population);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_Smoker";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_Smoker);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_SmokingRate";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_SmokingRate);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_ScaleOfMarket";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_ScaleOfMarket);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_MyMarketNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_MyMarketNum);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_TotalMarketNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_TotalMarketNum);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_EstimateSalesPerYear";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_EstimateSalesPerYear);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_SalesPerWeek";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_SalesPerWeek);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_NetProfitPerWeek";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_NetProfitPerWeek);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_EmployeeNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_EmployeeNum);
            m_StringLocalTable.key = "UI_WI_GLOBALSTATUS_String_MarketShare";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBALSTATUS_String_MarketShare);

            // Branch tab texts. The two level texts here are the lookups whose keys differ from
            // their field names.
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_Tab_Branch_String";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_Tab_Branch_String);
            m_StringLocalTable.key = "Branch_Level";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_levelText);
            m_StringLocalTable.key = "Branch_Level_Complete";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_levelText2);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_SalesPerDay";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_SalesPerDay);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_TaxPerDay";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_TaxPerDay);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_String_My_Branch_Summary";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_String_My_Branch_Summary);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_Tab_Product_String_Development";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_Tab_Product_String_Development);
            m_StringLocalTable.key = "UI_WI_LOCALSTATUS_Tab_Product_String_AddLine";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LOCALSTATUS_Tab_Product_String_AddLine);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_Result_BasicOutput";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_Result_BasicOutput);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_Result_EfficientUP";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_Result_EfficientUP);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_Result_Output";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_Result_Output);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_Result_Consume";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_Result_Consume);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_String_FarmName";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_String_FarmName);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_String_FarmOutput";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_String_FarmOutput);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_String_LabName";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_String_LabName);
            m_StringLocalTable.key = "UI_WI_GLOBAL_FL_String_LabOutput";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_GLOBAL_FL_String_LabOutput);
            m_StringLocalTable.key = "UI_WI_FARM_TAB_String_Output";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_FARM_TAB_String_Output);
            m_StringLocalTable.key = "UI_WI_LAB_TAB_String_Output";
            m_StringLocalTable.GetLocalizeString(ref UI_WI_LAB_TAB_String_Output);
            m_StringLocalTable.key = "Common_String_Product";
            m_StringLocalTable.GetLocalizeString(ref Common_String_Product);
            m_StringLocalTable.key = "Common_String_Products";
            m_StringLocalTable.GetLocalizeString(ref Common_String_Products);
            m_StringLocalTable.key = "Common_String_NotAvailable";
            m_StringLocalTable.GetLocalizeString(ref Common_String_NotAvailable);
            m_StringLocalTable.key = "Common_String_MarketAdvanceNum";
            m_StringLocalTable.GetLocalizeString(ref Common_String_MarketAdvanceNum);
            m_StringLocalTable.key = "Common_String_1stMarketShareNum";
            m_StringLocalTable.GetLocalizeString(ref Common_String_1stMarketShareNum);
            m_StringLocalTable.key = "Common_String_TotalSalesPerWeek";
            m_StringLocalTable.GetLocalizeString(ref Common_String_TotalSalesPerWeek);
            m_StringLocalTable.key = "Common_String_MarketShareAverage";
            m_StringLocalTable.GetLocalizeString(ref Common_String_MarketShareAverage);
            m_StringLocalTable.key = "Common_String_MIN";
            m_StringLocalTable.GetLocalizeString(ref Common_String_MIN);
            m_StringLocalTable.key = "Common_String_MAX";
            m_StringLocalTable.GetLocalizeString(ref Common_String_MAX);

            m_StringLocalTable.key = "CommonSting_Room_WeedType";
            m_StringLocalTable.GetLocalizeString(ref CommonSting_Room_WeedType);
            m_StringLocalTable.key = "CommonSting_Room_Flavor";
            m_StringLocalTable.GetLocalizeString(ref CommonSting_Room_Flavor);

            m_StringLocalTable.key = "UI_XWIN_PSD_LocalMarketShare";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalMarketShare);
            m_StringLocalTable.key = "UI_XWIN_PSD_LocalProductLineShare";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalProductLineShare);
            m_StringLocalTable.key = "UI_XWIN_PSD_LocalSoldNum_Per_Day";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalSoldNum_Per_Day);
            m_StringLocalTable.key = "UI_XWIN_PSD_LocalSoldNum_Acc";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalSoldNum_Acc);
            m_StringLocalTable.key = "UI_XWIN_PSD_LocalNoProductLine";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalNoProductLine);
            m_StringLocalTable.key = "UI_XWIN_PSD_ProductAddMarketingPower";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_ProductAddMarketingPower);
            m_StringLocalTable.key = "UI_XWIN_PSD_LocalNotYetProductDevelopment";
            m_StringLocalTable.GetLocalizeString(ref UI_XWIN_PSD_LocalNotYetProductDevelopment);
            // Summary labels and the branch location text close the list. Their keys again match
            // the field names.
            m_StringLocalTable.key = "Summary_Exchange_Rate";
            m_StringLocalTable.GetLocalizeString(ref Summary_Exchange_Rate);
            m_StringLocalTable.key = "Summary_Conversion_Rate";
            m_StringLocalTable.GetLocalizeString(ref Summary_Conversion_Rate);
            m_StringLocalTable.key = "Summary_Total_Cash";
            m_StringLocalTable.GetLocalizeString(ref Summary_Total_Cash);
            m_StringLocalTable.key = "Summary_Total_Income";
            m_StringLocalTable.GetLocalizeString(ref Summary_Total_Income);
            m_StringLocalTable.key = "Summary_Total_Spent";
            m_StringLocalTable.GetLocalizeString(ref Summary_Total_Spent);
            m_StringLocalTable.key = "Summary_Total_Earn";
            m_StringLocalTable.GetLocalizeString(ref Summary_Total_Earn);
            m_StringLocalTable.key = "WHERE_THE_BRANCH";
            m_StringLocalTable.GetLocalizeString(ref WHERE_THE_BRANCH);
        }
    }
}

/// <summary>
/// Slides m_ShowHideTarget vertically by the sprite's own height. Showing moves it from one height
/// below its original anchors back up to them. Hiding moves it down by one height and then
/// deactivates it. Do_ShowUp and Do_HideDn only pick the mode and reset the clock. Update moves the
/// sprite each frame, and once the slide time has passed it snaps the anchors to the end position
/// and swaps the buttons.
/// </summary>
public class ShowHideControl_Panel_MainControl : MonoBehaviour
{
    /// <summary>
    /// Current slide state. None means no slide is running, and only then can the auto-hide
    /// countdown run.
    /// </summary>
    enum eShowHideModeType
    {
        None        = 0,

        ShowUp      = 1,
        HideDn      = 2,
    };
    
    /// <summary>
    /// Must carry a UISprite. Start and Update read and write its height and absolute anchors
    /// through GetComponent on every use.
    /// </summary>
    public GameObject   m_ShowHideTarget;
    /// <summary>
    /// Switched on and off together with the target but never moved.
    /// </summary>
    public GameObject   m_ShowHideTarget_Content;
    /// <summary>
    /// Sprite height cached in Start. Both the slide distance and the per-frame offset scale from
    /// it. A value of zero or less makes Do_HideDn hide at once without a slide.
    /// </summary>
    private int         m_iCheck_TargetHeight;
    /// <summary>
    /// Top anchor's absolute value as it was in Start. The show slide returns to it, and the hide
    /// slide starts from it.
    /// </summary>
    private int         m_iTargetTopAnchor;
    /// <summary>
    /// The bottom anchor moves by the same amount as the top one, so the sprite keeps its height
    /// while sliding.
    /// </summary>
    private int         m_iTargetBottomAnchor;
    /// <summary>
    /// Pixels the current slide has covered, from 0 up toward m_iCheck_TargetHeight. Nothing resets
    /// it between slides, so it keeps the last animated frame's value until the next slide writes
    /// it.
    /// </summary>
    private int         m_iTargetMoveOffset;
    /// <summary>
    /// Seconds since the current slide began. Do_ShowUp and Do_HideDn reset it, and Update advances
    /// it only while a slide runs.
    /// </summary>
    private float       m_fTimeFlow;
    /// <summary>
    /// When true, Update counts idle time toward an automatic hide. ShowUpTarget clears it, and
    /// HideDnTarget sets it.
    /// </summary>
    private bool        m_IsAutoHide;
    /// <summary>
    /// Idle seconds counted toward m_fAutoHideTime. It is reset to zero on every animated frame and
    /// again when the automatic hide fires.
    /// </summary>
    private float       m_fAutoHideFlow;

    /// <summary>
    /// Turned on when a show slide ends and off as soon as a hide starts. The auto-hide countdown
    /// advances only while this button is active.
    /// </summary>
    public GameObject       m_HideBtn;
    /// <summary>
    /// Hidden in Start and when a show starts, and shown again only when a hide slide finishes.
    /// </summary>
    public GameObject       m_ShowBtn;
    eShowHideModeType    m_com_eShowHideType;

    /// <summary>
    /// Length of one slide in seconds, despite the name; the offset grows linearly over this time.
    /// At zero or less, the first animated frame with a positive deltaTime ends the slide at once.
    /// </summary>
    public float m_fShowHideMoveSpeedTime = 1.0f;
    /// <summary>
    /// Idle seconds before Update triggers an automatic hide.
    /// </summary>
    public float m_fAutoHideTime = 5.0f;

    /// <summary>
    /// Public entry that starts a show without touching the auto-hide flag.
    /// </summary>
    public void Do_Show()
    {
        Do_ShowUp();
    }

    /// <summary>
    /// Public entry that starts a hide without touching the auto-hide flag.
    /// </summary>
    public void Do_Hide()
    {
        Do_HideDn();
    }

    /// <summary>
    /// Shows the panel and turns off the automatic hide, so Update never hides it on its own
    /// afterwards.
    /// </summary>
    public void ShowUpTarget()
    {
        m_IsAutoHide = false;
        Do_ShowUp();
    }
    /// <summary>
    /// Starts a show slide from one height below the original place. The show button goes off and
    /// the target and its content come on before the first frame moves them. If m_iTargetMoveOffset
    /// already equals or exceeds the height, the mode returns to None at once. No slide then runs,
    /// the anchors stay where they are, and the hide button is not turned on.
    /// </summary>
    public void Do_ShowUp()
    {
        m_fTimeFlow = 0;
        m_com_eShowHideType = eShowHideModeType.ShowUp;
        if( m_iTargetMoveOffset >= m_iCheck_TargetHeight )
        {
            m_com_eShowHideType = eShowHideModeType.None;
        }
        m_ShowBtn.SetActive( false );
        m_ShowHideTarget.SetActive( true );
        m_ShowHideTarget_Content.SetActive( true );
    }

    /// <summary>
    /// Called only from the auto-hide countdown in Update. It keeps the flag set, so after a later
    /// Do_Show the countdown resumes once the hide button is active again.
    /// </summary>
    private void HideDnTarget()
    {
        m_IsAutoHide = true;
        Do_HideDn();

    }

    /// <summary>
    /// Starts a hide slide from the original anchors, whatever the sprite's current place. The hide
    /// button goes off at once, and the target stays active until Update ends the slide. With a
    /// cached height of zero or less, everything is switched off here instead, no slide runs, and
    /// the show button is not turned on.
    /// </summary>
    public void Do_HideDn()
    {
        m_fTimeFlow = 0;
        m_com_eShowHideType = eShowHideModeType.HideDn;

        if( 0 >= m_iCheck_TargetHeight )
        {
            m_com_eShowHideType = eShowHideModeType.None;
            m_ShowHideTarget.SetActive( false );
            m_ShowHideTarget_Content.SetActive( false );
        }
        m_HideBtn.SetActive( false );
    }

    /// <summary>
    /// Caches the sprite's height and original anchors; Unity calls Start before the first Update,
    /// so a slide never runs before these are read. The show button starts hidden because the
    /// original anchors are the shown position.
    /// </summary>
    void Start ()
    {
        // Starting idle means nothing moves until Do_ShowUp or Do_HideDn is called.
        m_com_eShowHideType = eShowHideModeType.None;
        m_iCheck_TargetHeight = m_ShowHideTarget.GetComponent<UISprite>().height;
        m_iTargetTopAnchor = m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute;
        m_iTargetBottomAnchor = m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute;
        m_ShowBtn.SetActive( false );
    }

    // Update is called once per frame
    void Update () 
    {
        // Idle frame. Only the auto-hide countdown runs, and it advances only while the hide
        // button is active, which is the state after a show slide finishes.
        if( eShowHideModeType.None == m_com_eShowHideType )
        {
            if( true == m_IsAutoHide && true == m_HideBtn.active )
            {
                m_fAutoHideFlow += Time.deltaTime;
                // Example: with m_fAutoHideTime at 5, the hide starts on the first idle frame
                // where the summed deltaTime passes five seconds.
                if( m_fAutoHideFlow > m_fAutoHideTime )
                {
                    m_fAutoHideFlow = 0.0f;
                    HideDnTarget();
                }
            }
            return;
        }


        // A slide is running: advance its clock and zero the idle countdown, so the countdown
        // starts fresh once the slide ends.
        m_fTimeFlow += Time.deltaTime;
        m_fAutoHideFlow = 0.0f;
        switch( m_com_eShowHideType )
        {
            // window comes up ...
            case eShowHideModeType.ShowUp:
            {
                // Once the elapsed time passes the slide length, this frame ends the slide without
                // computing a partial offset.
                if( m_fTimeFlow > m_fShowHideMoveSpeedTime )

                {
                    m_com_eShowHideType = eShowHideModeType.None;
                    // The hide button appears only now, so the auto-hide countdown cannot start
                    // while the panel is still rising.
                    m_HideBtn.SetActive( true );

                    // set to original location and original shapre
                    m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = m_iTargetTopAnchor;
                    m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = m_iTargetBottomAnchor;
                }
                else
                {
                    // Linear progress, truncated by the int cast. With height 200 and a length of
                    // 1.0, the offset is 50 at 0.25 s and 66 at 0.333 s.
                    m_iTargetMoveOffset = (int)( m_iCheck_TargetHeight * ( m_fTimeFlow / m_fShowHideMoveSpeedTime ) );
                    
                    // Subtracting the full height puts the sprite one height below its original
                    // place at offset 0. It returns to the original place as the offset nears the
                    // height. At offset 50 of 200, the top anchor sits 150 below its original
                    // value.
                    m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = m_iTargetTopAnchor + m_iTargetMoveOffset - m_iCheck_TargetHeight;
                    m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = m_iTargetBottomAnchor + m_iTargetMoveOffset - m_iCheck_TargetHeight;
                }
            }
            break;

            // window comes down ...
            case eShowHideModeType.HideDn:
            {
                // Same time check as the show slide. The last frame snaps to the end position
                // instead of using a partial offset.
                if( m_fTimeFlow > m_fShowHideMoveSpeedTime )

                {
                    m_com_eShowHideType = eShowHideModeType.None;
                    // The show button returns now; the hide button was already turned off when the
                    // hide began.
                    m_ShowBtn.SetActive( true );

                    // The target is switched off, then parked one height below its original place,
                    // which is exactly where the next show slide starts.
                    m_ShowHideTarget.SetActive( false );
                    m_ShowHideTarget_Content.SetActive( false );

                    m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = m_iTargetTopAnchor - m_iCheck_TargetHeight;
                    m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = m_iTargetBottomAnchor - m_iCheck_TargetHeight;
                }
                else
                {
                    // Same linear offset as the show slide, but subtracted from the original
                    // anchors. At offset 50 of 200 the sprite sits 50 below its original place,
                    // and it reaches a full height down at the end.
                    m_iTargetMoveOffset = (int)( m_iCheck_TargetHeight * ( m_fTimeFlow / m_fShowHideMoveSpeedTime ) );
                    m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = m_iTargetTopAnchor - m_iTargetMoveOffset;
                    m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = m_iTargetBottomAnchor - m_iTargetMoveOffset;
                }
            }
            break;
        }
    }
}
