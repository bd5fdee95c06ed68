/*
 * Confirms crafting one gem from three of another. Setup_UI records the source and target gem IDs,
 * shows both sprites, unlocks the ad-free button for VIP players and shows the target's cost.
 * Crafting can be reached by watching an ad (completed in ViewAd_Finished), by the VIP ad-free
 * button, or by paying as a non-VIP player. GemCraft shows the result box, updates the saved jewel
 * data, refreshes the inventory and resets both IDs to -1, so Setup_UI must run again before the
 * next craft.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;

namespace GameLogic
{
	public class Y_MessageBox_GemCraftReady : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        GameLogicData_LoadSave m_GameLogicData;
        GameOnOffManager m_GOOManager;
        /// <summary>
        /// -1 means no pending craft; GemCraft returns immediately while either ID is -1.
        /// </summary>
        int m_Req_Gem_1 = -1;
        int m_Req_Gem_2 = -1;
        public GameObject m_Gem_Prev_Sprite;
        public GameObject m_Gem_Next_Sprite;
        public GameObject m_ADFREE_Btn;
        public GameObject m_ADFREE_BLOCK_Sprite;
        public GameObject m_PaymentType_Sprite;
        public GameObject m_PaymentValue_Label;

        public GameObject m_MyGameObject;
        public GameObject m_Y_MessageBox_CraftGem_Gem_Image_Sprite;
        public GameObject m_Y_MessageBox_CraftGem_Gem_Name_Label;
        public GameObject m_Y_MessageBox_CraftGem_Gem_New_Message;
        public GameObject m_X_Window_Room_Inventory;
        string m_temp_str;
        public void Setup_UI(int gem_1, int gem_2)
        {
            // Setup_UI can be called before this object's OnEnable or Start, so it caches the
            // components itself.
            if (null == m_GameLogicData) { m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_GOOManager) { m_GOOManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }

            m_Req_Gem_1 = gem_1;
            m_Req_Gem_2 = gem_2;
            GameCommonStruct.SetSprite_Jewel(m_Req_Gem_1, ref m_Gem_Prev_Sprite);
            GameCommonStruct.SetSprite_Jewel(m_Req_Gem_2, ref m_Gem_Next_Sprite);

            // The ad-free button is only clickable for VIP players; otherwise its collider is off
            // and a block sprite covers it.
            if (m_GameLogicData.IsPurchaseVIP())
            {
                m_ADFREE_Btn.GetComponent<BoxCollider>().enabled = true;
                m_ADFREE_BLOCK_Sprite.SetActive(false);
            }
            else
            {
                m_ADFREE_Btn.GetComponent<BoxCollider>().enabled = false;
                m_ADFREE_BLOCK_Sprite.SetActive(true);
            }

            long high_cost = GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].UpgradeCost;
            long d_cost = GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].LockCost;
            // The displayed cost is chosen from the target gem's data. UpgradeCost 500 shows the
            // HIGH icon and "500"; UpgradeCost 0 with LockCost 20 shows the Diamond icon and "20";
            // both 0 shows "?" and leaves the icon unchanged.
            if (0 < high_cost)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_PaymentType_Sprite);
                m_PaymentValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].UpgradeCost);
            }
            else if (0 < d_cost)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_PaymentType_Sprite);
                m_PaymentValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].LockCost);
            }
            else
            {
                m_PaymentValue_Label.GetComponent<UILabel>().text = string.Format("?");
            }
        }
        public void OnClick_GemCraftReady_ViewAd(GameObject go)
        {
            // This path does not craft directly; the craft happens only when ViewAd_Finished runs.
            m_GAMELOGIC.GetComponent<MyADS_System>().IsPossibleAndShow_GemCraft_AD(ref m_MyGameObject);
            return;
        }
        public void ViewAd_Finished()
        {
            // A completion that arrives after the box has been closed is ignored.
            if (false == m_MyGameObject.activeSelf) { return; }
            GemCraft();
        }
        public void OnClick_GemCraftReady_ADFREE(GameObject go)
        {
            // The guard repeats the VIP check, because the handler can run even when the button's
            // collider is off.
            if (false == m_GameLogicData.IsPurchaseVIP()) { return; }
            GemCraft();
        }
        public void OnClick_GemCraftReady_Pay(GameObject go)
        {
            // Paying is only for non-VIP players; a VIP tap just plays the failure sound.
            if (m_GameLogicData.IsPurchaseVIP())
            {
                m_GOOManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
                return;
            }
            long user_high = m_GameLogicData.Get_HIGH_UIValue();
            long user_d = m_GameLogicData.Get_Diamond_UIValue();
            long high_cost = GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].UpgradeCost;
            long d_cost = GameConstData.dul.m_Const_lstProps_Jewel[m_Req_Gem_2].LockCost;
            // This uses the same cost order as Setup_UI. The balance is checked before the
            // negative amount is applied, and the shortage box opens only if no Y message box is
            // already visible. If both costs are 0, the craft is free.
            if (0 < high_cost)
            {
                if (user_high < high_cost)
                {
                    if (false == m_GOOManager.IsVisible_Y_MessageBox()) { m_GOOManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f); }
                    return;
                }
                m_GOOManager.Apply_Value_HIGH(-high_cost, eSpecialPayType.None);
            }
            else if (0 < d_cost)
            {
                if (user_d < d_cost)
                {
                    if (false == m_GOOManager.IsVisible_Y_MessageBox()) { m_GOOManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f); }
                    return;
                }
                m_GOOManager.Apply_Value_Diamond(-d_cost, eSpecialPayType.None);
            }

            GemCraft();
        }
        private void GemCraft()
        {
            // This also blocks a second call after a finished craft, because both IDs are reset at
            // the end.
            if (-1 == m_Req_Gem_1 || -1 == m_Req_Gem_2) { return; }
            m_GOOManager.Spawn_ZFade();
            GameCommonStruct.SetSprite_Jewel(m_Req_Gem_2, ref m_Y_MessageBox_CraftGem_Gem_Image_Sprite);

            m_temp_str = string.Format("Room_JewelName_{0:D2}", m_Req_Gem_2);
            m_Y_MessageBox_CraftGem_Gem_Name_Label.GetComponent<Custom_UILocalize>().key = m_temp_str;
            m_Y_MessageBox_CraftGem_Gem_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_temp_str);
            m_Y_MessageBox_CraftGem_Gem_Name_Label.GetComponent<UILabel>().text = m_temp_str; // 보석이름.

            // This must be read before the ownership status is set to Have below; otherwise the
            // New message would never show.
            if (1 > (int)m_GameLogicData.m_vS_WD_JEWEL_Value[m_Req_Gem_2]) { m_Y_MessageBox_CraftGem_Gem_New_Message.SetActive(true); }
            else { m_Y_MessageBox_CraftGem_Gem_New_Message.SetActive(false); }

            // The current box is closed first so that the result box can take its place.
            m_GOOManager.SetOff_Current_Y_MessageBox();
            m_GOOManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.Gem_Craft_Result, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f);

            m_GameLogicData.m_vS_WD_JEWEL_Value[m_Req_Gem_2] = eHaveStatus.Have;
            // The byte casts wrap silently. If fewer than 3 of gem_1 are held, the count wraps
            // to a large number instead of going negative.
            m_GameLogicData.m_vS_WD_JEWEL_HaveNum[m_Req_Gem_2] = (byte)(m_GameLogicData.m_vS_WD_JEWEL_HaveNum[m_Req_Gem_2] + 1);
            // Three of the source gem are consumed for each target gem crafted.
            m_GameLogicData.m_vS_WD_JEWEL_HaveNum[m_Req_Gem_1] = (byte)(m_GameLogicData.m_vS_WD_JEWEL_HaveNum[m_Req_Gem_1] - 3);
            m_GOOManager.Spawn_SoundEffect(eGameSoundEffectType.Gem_Craft);
            // owned info refresh.
            m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory_Common_Gem_Info>().Refresh_UI();
            m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory_Common_Gem_Info>().Refresh_CraftBtn();

            // Clearing the IDs makes any repeated callback or click a no-op until Setup_UI runs
            // again.
            m_Req_Gem_1 = -1;
            m_Req_Gem_2 = -1;

        }
        void OnDisable()
        {

        }
        void OnEnable()
        {
            // Both OnEnable and Start cache the same components, so whichever runs first supplies
            // them.
            if (null == m_GameLogicData) { m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_GOOManager) { m_GOOManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }

        }
        void Start()
        {
            if (null == m_GameLogicData) { m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_GOOManager) { m_GOOManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
        }
        void Update()
        {

        }
    }
}
