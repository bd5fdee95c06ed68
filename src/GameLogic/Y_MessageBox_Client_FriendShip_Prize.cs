/*
 * Builds the friendship-reward popup each time it is enabled, for the client whose ID is in
 * m_Current_LevelUP_ClientID. The client's current friendship level picks a gift type and gift ID
 * from the constant client table. A first switch sets the localization keys and decides whether
 * the gift counts as new by checking the saved ownership value for that item. A second switch
 * shows and fills the one matching icon. The gift name, the client face, and a randomly chosen
 * thank-you message signed with the client's name are then written to the labels through one
 * reused StringBuilder.
 */
using UnityEngine;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;
using System;

namespace GameLogic
{
	public class Y_MessageBox_Client_FriendShip_Prize : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Cached lazily in OnEnable from m_GAMELOGIC; it supplies the client ID, the friendship
        /// levels and the saved ownership values used to flag a gift as new.
        /// </summary>
        private GameLogicData_LoadSave m_GameLogicData;

        public GameObject m_GiftName_Label;
        public GameObject m_ClientFace_Sprite;
        public GameObject m_ClientMessage_Label;
        public GameObject m_Gift_BGM;
        public GameObject m_Gift_Chair;
        public GameObject m_Gift_Door;
        public GameObject m_Gift_Fan;
        public GameObject m_Gift_Gem;
        public GameObject m_Gift_Light;
        public GameObject m_Gift_Nutrition;
        public GameObject m_Gift_Pot;
        public GameObject m_Gift_Safe;
        public GameObject m_Gift_Seed_Sprite; // just icon sprite
        /// <summary>
        /// Background and star sprites for seed gifts; they are filled only in the seed cases of
        /// the second switch and are not hidden with the other icons.
        /// </summary>
        public GameObject m_Gift_Seed_BG;
        public GameObject m_Gift_Seed_Star;
        public GameObject m_Gift_Soil;
        public GameObject m_Gift_Ticket;
        public GameObject m_Gift_Diamond;
        /// <summary>
        /// Shows the gift ID itself as an amount, formatted with thousands separators, and only for
        /// Diamond gifts.
        /// </summary>
        public GameObject m_Gift_DiamondValue_Label;
        /// <summary>
        /// Activated only when the first switch decides the gift is not yet owned.
        /// </summary>
        public GameObject m_New_Label;
        string m_temp_str;
        /// <summary>
        /// Shared builder for both the gift-name text and the message text; its length is reset to
        /// 0 before each use so earlier text never leaks into the next label.
        /// </summary>
        private StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Category key for the gift, such as "CommonSting_Room_Pot"; it is set for every gift type
        /// handled by the first switch.
        /// </summary>
        string m_gift_str;
        /// <summary>
        /// Item-name key for every named item type, not only seeds; it stays empty for Ticket and
        /// Diamond, which selects the category-only label format.
        /// </summary>
        string m_item_seed_str;
        /// <summary>
        /// Receives each localized string through GetLocalizeString's ref parameter before it is
        /// appended to sb.
        /// </summary>
        string m_item_key_str;
        string m_item_key_str_2;
        void OnDisable()
        {

        }
        void OnEnable()
        {
            // m_GAMELOGIC must be assigned in the scene; the lookup happens once, on the first
            // enable.
            if (null == m_GameLogicData) { m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            int client_id = m_GameLogicData.m_Current_LevelUP_ClientID;
            // A negative client ID means there is no level-up client to show. Only the error text
            // is written, and every other widget keeps whatever it showed last time.
            if (0 > client_id)
            {
                m_ClientMessage_Label.GetComponent<UILabel>().text 
                    = string.Format("---ERROR DATA---");
                return;
            }
            {
                // The component can be re-enabled for a different client, so all text state from
                // the previous opening is cleared first.
                sb.Length = 0;
                m_temp_str = string.Empty;
                m_item_seed_str = string.Empty;
                m_item_key_str = string.Empty;
                m_item_key_str_2 = string.Empty;
                m_gift_str = string.Empty;

                // Every gift icon is hidden so that only the one turned on by the second switch is
                // visible.
                m_Gift_BGM.SetActive(false);
                m_Gift_Chair.SetActive(false);
                m_Gift_Door.SetActive(false);
                m_Gift_Fan.SetActive(false);
                m_Gift_Gem.SetActive(false);
                m_Gift_Light.SetActive(false);
                m_Gift_Nutrition.SetActive(false);
                m_Gift_Pot.SetActive(false);
                m_Gift_Safe.SetActive(false);
                m_Gift_Seed_Sprite.SetActive(false);
                m_Gift_Soil.SetActive(false);
                m_Gift_Ticket.SetActive(false);
                m_Gift_Diamond.SetActive(false);

                // Stays false for Diamond gifts and for any type that does not match a case.
                bool new_reward = false;
                {
                    // Reads the client's constant entry; client_id is used as a direct index into
                    // the client list and into the friendship-level array.
                    GameConstData_Client dSeedData = GameConstData.dul.m_Const_lstClients[client_id];
                    int friendlv = m_GameLogicData.m_vS_WD_Client_FriendShipLv_0_19[client_id];
                    // The same friendship level drives both the gift type and the gift ID, so both
                    // lookups must agree on the level.
                    eGameClientGiftType type = dSeedData.GetGiftType(friendlv);
                    int gift_id= dSeedData.GetGiftID(friendlv);
                    switch (type)
                    {
                        case eGameClientGiftType.Ticket:
                            // A ticket is new only when the player holds zero of that ticket.
                            if (0 == m_GameLogicData.m_S_Ticket_Zoltar) { new_reward = true; }
                            m_gift_str = "Event_Rotary_TICKET_zoltar";
                            break;
                        case eGameClientGiftType.Seed_0:
                            // Seed_N is new when the stored seed status, as an int, is below N+1.
                            // For example, with Seed_2 a stored value of 2 counts as new, while a
                            // stored value of 3 does not.
                            if (1 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            // D3 pads the seed ID to three digits, so seed 7 gives the key
                            // "SeedName_007"; the other item keys use two digits.
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Seed_1:
                            if (2 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Seed_2:
                            if (3 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Seed_3:
                            if (4 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Seed_4:
                            if (5 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Seed_5:
                            if (6 > (int)m_GameLogicData.m_vS_WD_SEED_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Seed";
                            m_item_seed_str = string.Format("SeedName_{0:D3}", gift_id);
                            break;
                        case eGameClientGiftType.Jewel:
                            // For non-seed items, the gift is new only when the stored value is 0,
                            // meaning below 1.
                            if (1 > (int)m_GameLogicData.m_vS_WD_JEWEL_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Gem";
                            m_item_seed_str = string.Format("Room_JewelName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Light:
                            if (1 > (int)m_GameLogicData.m_vS_WD_LIGHT_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Light";
                            m_item_seed_str = string.Format("Room_LightName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Pot:
                            if (1 > (int)m_GameLogicData.m_vS_WD_POT_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Pot";
                            m_item_seed_str = string.Format("Room_PotName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Fertilizer:
                            if (1 > (int)m_GameLogicData.m_vS_WD_FERTILIZER_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Soil";
                            m_item_seed_str = string.Format("Room_SoilName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Chair:
                            if (1 > (int)m_GameLogicData.m_vS_WD_CHAIR_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Chair";
                            m_item_seed_str = string.Format("Room_ChairName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Door:
                            if (1 > (int)m_GameLogicData.m_vS_WD_DOOR_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Door";
                            m_item_seed_str = string.Format("Room_DoorName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Music:
                            if (1 > (int)m_GameLogicData.m_vS_WD_BGM_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_BGM";
                            m_item_seed_str = string.Format("Room_MusicName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Ventilator:
                            if (1 > (int)m_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Fan";
                            m_item_seed_str = string.Format("Room_VentilatorName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Nutrition:
                            if (1 > (int)m_GameLogicData.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Nutrition";
                            m_item_seed_str = string.Format("Room_Nutrition_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Safe:
                            if (1 > (int)m_GameLogicData.m_vS_WD_STRONGBOX_Value[gift_id]) { new_reward = true; }
                            m_gift_str = "CommonSting_Room_Safe";
                            m_item_seed_str = string.Format("Room_StorageName_{0:D2}", gift_id);
                            break;
                        case eGameClientGiftType.Diamond:
                            // Diamond sets only the category key and never marks the gift as new.
                            m_gift_str = "CommonSting_Room_Diamond";
                            break;
                    }
                    // The second switch turns on the icon matching the same type and fills it from
                    // gift_id.
                    switch (type)
                    {
                        case eGameClientGiftType.Ticket:
                            m_Gift_Ticket.SetActive(true);
                            break;
                        case eGameClientGiftType.Seed_0:
                            // All six seed cases share the seed icon, the category background and
                            // a star sprite. Seed_0 maps to Have and Seed_N maps to Have_StarN.
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Seed_1:
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have_Star1, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Seed_2:
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have_Star2, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Seed_3:
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have_Star3, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Seed_4:
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have_Star4, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Seed_5:
                            m_Gift_Seed_Sprite.SetActive(true);
                            GameCommonStruct.SetSprite_Seed(gift_id, ref m_Gift_Seed_Sprite);
                            GameCommonStruct.SetSprite_Seed_BG(GameConstData.dul.m_Const_lstSeeds[gift_id].Category, ref m_Gift_Seed_BG);
                            GameCommonStruct.SetSprite_Seed_Grade(eHaveStatus.Have_Star5, ref m_Gift_Seed_Star);
                            break;
                        case eGameClientGiftType.Jewel:
                            m_Gift_Gem.SetActive(true);
                            GameCommonStruct.SetSprite_Jewel(gift_id, ref m_Gift_Gem);
                            break;
                        case eGameClientGiftType.Light:
                            m_Gift_Light.SetActive(true);
                            GameCommonStruct.SetSprite_Light(gift_id, ref m_Gift_Light);
                            break;
                        case eGameClientGiftType.Pot:
                            m_Gift_Pot.SetActive(true);
                            GameCommonStruct.SetSprite_Pot(gift_id, ref m_Gift_Pot);
                            break;
                        case eGameClientGiftType.Fertilizer:
                            m_Gift_Soil.SetActive(true);
                            GameCommonStruct.SetSprite_Soil(gift_id, ref m_Gift_Soil);
                            break;
                        case eGameClientGiftType.Chair:
                            m_Gift_Chair.SetActive(true);
                            GameCommonStruct.SetSprite_Chair(gift_id, ref m_Gift_Chair);
                            break;
                        case eGameClientGiftType.Door:
                            m_Gift_Door.SetActive(true);
                            GameCommonStruct.SetSprite_Door(gift_id, ref m_Gift_Door);
                            break;
                        case eGameClientGiftType.Music:
                            m_Gift_BGM.SetActive(true);
                            GameCommonStruct.SetSprite_Music(gift_id, ref m_Gift_BGM);
                            break;
                        case eGameClientGiftType.Ventilator:
                            m_Gift_Fan.SetActive(true);
                            GameCommonStruct.SetSprite_Ventilator(gift_id, ref m_Gift_Fan);
                            break;
                        case eGameClientGiftType.Nutrition:
                            m_Gift_Nutrition.SetActive(true);
                            GameCommonStruct.SetSprite_Nutrition(gift_id, ref m_Gift_Nutrition);
                            break;
                        case eGameClientGiftType.Safe:
                            m_Gift_Safe.SetActive(true);
                            GameCommonStruct.SetSprite_StrongBox(gift_id, ref m_Gift_Safe);
                            break;
                        case eGameClientGiftType.Diamond:
                            m_Gift_Diamond.SetActive(true);
                            // For diamonds, gift_id is the amount: 1500 displays as "1,500" under
                            // a culture that uses commas.
                            m_Gift_DiamondValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", gift_id);
                            break;
                    }

                }
                GameCommonStruct.SetSprite_Client(client_id, ref m_ClientFace_Sprite);
                // An empty item key selects the category-only format, such as just the ticket
                // name. Otherwise the label reads 'ItemName' / Category.
                if (m_item_seed_str.Length == 0)
                {
                    // The label's own Custom_UILocalize is used as a lookup: its key is set, and
                    // the localized string comes back through the ref argument. The label text is
                    // assigned explicitly afterwards.
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().key = m_gift_str;
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_item_key_str);
                    sb.Append(m_item_key_str);
                }
                else
                {
                    // For example, a pot gift builds 'PotName' / PotCategory, with the quoted item
                    // name first.
                    sb.Append("'");
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().key = m_item_seed_str;
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_item_key_str);
                    sb.Append(m_item_key_str);
                    sb.Append("' / ");
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().key = m_gift_str;
                    m_GiftName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_item_key_str);
                    sb.Append(m_item_key_str);
                }
                // Written once after building, then sb is cleared so it can hold the client
                // message.
                m_GiftName_Label.GetComponent<UILabel>().text = sb.ToString();
                sb.Length = 0;
                // The integer overload excludes the upper bound, so the result is 0 to 4, giving
                // keys Room_Gift_Mesg_00 through Room_Gift_Mesg_04.
                int rand_message = UnityEngine.Random.Range(0, 5);
                if (4 < rand_message) { rand_message = 4; }
                m_ClientMessage_Label.GetComponent<Custom_UILocalize>().key = string.Format("Room_Gift_Mesg_{0:D2}", rand_message);
                m_ClientMessage_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_item_key_str);
                sb.Append(m_item_key_str);
                // The message and the signature are split by a newline, so the label reads
                // "<message>" and then "-<client name>" on the next line.
                sb.Append("\n-");
                m_ClientMessage_Label.GetComponent<Custom_UILocalize>().key = string.Format("ClientName_{0:D2}", client_id);
                m_ClientMessage_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_item_key_str);
                sb.Append(m_item_key_str);

                m_ClientMessage_Label.GetComponent<UILabel>().text = sb.ToString(); 
                // Set last, so the New marker always reflects this opening's gift even if the
                // previous gift was new.
                m_New_Label.SetActive(new_reward);

            }

        }
        void Start()
        {

        }
        void Update()
        {

        }
    }
}
