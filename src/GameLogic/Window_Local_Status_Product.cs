/*
 * Drives the products tab of a region status window. OnGameInit clones forty product slots from a
 * template, and Item_Init finds the child objects of each slot. Tab_Enable then fills the slots
 * from the focused region's product list, loads only the icon atlases those products need, and
 * positions the scrolling container. Update keeps the item camera and container hidden until every
 * needed atlas is loaded, and it retries a deferred reposition. Choosing a slot goes through
 * SetFocus_Item, which fills the info panel and picks the unlock, buy or add-line button. The
 * click handlers spend currency, change the save data held in GameLogicData_LoadSave and save the
 * game; all of them share the slot index, the focused product index and the per-slot arrays.
 */
using System.Text;
using UnityEngine;
namespace GameLogic
{
  public class Window_Local_Status_Product:MonoBehaviour
  {
    /// <summary>
    /// Object that carries the game-wide components (load/save data, on/off manager, tutorial),
    /// fetched with GetComponent whenever they are needed.
    /// </summary>
    public GameObject m_GAMELOGIC;
    public GameObject m_Item_Camera;
    public GameObject m_Scroll_Icon;
    public GameObject m_Title_Label;
    private GameLogicData_LoadSave m_LoadSave;
    private GameOnOffManager m_OnOffManager;
    public GameObject m_X_Window_Product_Sales_Detail;
    public GameObject m_Tab;
    public GameObject m_Tab_LockIcon;
    public GameObject m_Tab_New;
    public GameObject m_Tab_Highlight_Btn;
    public GameObject m_Tab_SlicedSprite_Btn;
    public GameObject m_Tab_Content;
    /// <summary>
    /// Set by Check_Load_Atlas after it requests atlases. While it is true, Update waits until
    /// every needed atlas field is non-null, then shows the item camera and clears the flag, and
    /// SetOnOff_ItemCamera ignores requests to turn the camera on.
    /// </summary>
    private bool bAtlasFileInit=false;
    /// <summary>
    /// Icon atlases for GradeLimit 0 to 4, loaded only when a slot or the focused product needs
    /// them. They are passed by ref to the detail window so it can reuse them.
    /// </summary>
    private UIAtlas Atlas_Icon_A=null;
    private UIAtlas Atlas_Icon_B=null;
    private UIAtlas Atlas_Icon_C=null;
    private UIAtlas Atlas_Icon_D=null;
    private UIAtlas Atlas_Icon_E=null;
    /// <summary>
    /// Which of the five atlases the current slots need; recomputed from m_Vitem_Atlas_Index on
    /// every Check_Load_Atlas.
    /// </summary>
    private bool bLoad_A=false;
    private bool bLoad_B=false;
    private bool bLoad_C=false;
    private bool bLoad_D=false;
    private bool bLoad_E=false;
    /// <summary>
    /// Set by Item_Init. Refresh_UI returns at once until it is true, so slots are never filled
    /// before their child objects are found.
    /// </summary>
    private bool bLockStatus=false;
    public GameObject m_ItemContainer;
    public GameObject m_Camera_Container;
    private StringBuilder m_TextBuilder=new StringBuilder();
    /// <summary>
    /// Reused scratch string: it holds the two slot digits, the focused product's localized name,
    /// or the title word.
    /// </summary>
    private string lasFocusName=string.Empty;
    public GameObject m_ProductItem_Info_Panel;
    public GameObject m_Text_Label;
    public GameObject m_New_Sprite;
    public GameObject m_BG_Icon;
    public GameObject m_Detail_Btn;
    public GameObject m_Detail_Lock_Sprite;
    public GameObject m_Buy_Btn;
    public GameObject m_Buy_Label;
    public GameObject m_BuyType_Icon;
    public GameObject m_BuyValue_Label;
    public GameObject m_Unlock_Now_Btn;
    public GameObject m_Unlock_Now_Value_Label;
    public GameObject m_AddProductLine_Btn;
    public GameObject m_AddProductLine_Label;
    public GameObject m_AddProductLineType_Icon;
    public GameObject m_AddProductLineValue_Label;
    /// <summary>
    /// Slot index (0 to 39) of the selected slot, not a product index. m_Vitem_Product_Index maps
    /// it to the product.
    /// </summary>
    private int m_NowSelect=0;
    public GameObject m_BG_Glow;
    /// <summary>
    /// Per-slot arrays, indexed 0 to 39 by slot and filled by Item_Init. An entry stays null when
    /// no child with that slot's name is found.
    /// </summary>
    private GameObject[] vItem=new GameObject[40];
    private GameObject[] m_BG_Sprite=new GameObject[40];
    private GameObject[] m_New_Notify=new GameObject[40];
    private GameObject[] m_NotHave=new GameObject[40];
    private GameObject[] m_Lock_Sprite=new GameObject[40];
    private GameObject[] m_UnlockLevel_Label=new GameObject[40];
    private GameObject[] m_Select_Sprite=new GameObject[40];
    /// <summary>
    /// Set when Container_Reposition is called while a container is inactive; Update retries the
    /// reposition once the container is active.
    /// </summary>
    private bool bContainerNeedReposiiton=false;
    private Vector3 m_DefaultContainerPos3D=new Vector3(1152.294f,9073.827f,0);
    private Vector3 offset_position3D=new Vector3(0,0,0);
    public GameObject m_Product_Item_InstantObject;
    public GameObject m_Product_ItemTable_Offset;
    /// <summary>
    /// Atlas index (the product's GradeLimit) for each slot. -1 means the slot shows nothing and
    /// Check_Load_Atlas skips it.
    /// </summary>
    private int[] m_Vitem_Atlas_Index=new int[40];
    /// <summary>
    /// Global product index shown in each slot; SetFocus_Item uses it to turn a slot index into a
    /// product.
    /// </summary>
    private int[] m_Vitem_Product_Index=new int[40];
    /// <summary>
    /// Global index of the focused product, or -1 when none is focused. After SetFocus_Item both
    /// this field and it_S_LastFocus_Product hold the same value, and Reset_FocusItem clears both.
    /// </summary>
    private int m_S_LastFocus_Product=-1;
    private int it_S_LastFocus_Product=-1;
    /// <summary>
    /// Glow sprite width above which Container_Reposition shifts the container sideways.
    /// </summary>
    private int m_ContainerMaxWidth=1397;
    
    /// <summary>
    /// Loads only the atlases that the current slots use, drops the rest, and then assigns an atlas
    /// and sprite name to each filled slot and to the focused icon. It relies on
    /// m_Vitem_Atlas_Index and m_Vitem_Product_Index being set first by Refresh_ItemAtlas and
    /// Refresh_UI.
    /// </summary>
    void Check_Load_Atlas()
    {
      // Detaches the slot sprites and the focused icon from their atlases, so that only the atlas
      // fields below still hold references when unused assets are released.
      if(m_BG_Sprite[0])
      {
        for(int i=0;i<m_BG_Sprite.Length;i++)
        {
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=null;
        }
      }
      if(m_BG_Icon!=null)
        m_BG_Icon.GetComponent<UISprite>().atlas=null;
      bLoad_A=false;
      bLoad_B=false;
      bLoad_C=false;
      bLoad_D=false;
      bLoad_E=false;
      // Marks an atlas as needed if any slot uses its index. Slots holding -1 or any value outside
      // 0 to 4 mark nothing.
      for(int i=0;i<m_Vitem_Atlas_Index.Length;i++)
      {
        switch(m_Vitem_Atlas_Index[i])
        {
        case 0:
          bLoad_A=true;
          break;
        case 1:
          bLoad_B=true;
          break;
        case 2:
          bLoad_C=true;
          break;
        case 3:
          bLoad_D=true;
          break;
        case 4:
          bLoad_E=true;
          break;
        default:
          break;
        }
      }
      // Drops references to atlases no slot needs, so the unload call below can free them. Atlases
      // still needed keep their references and are not reloaded.
      if(false==bLoad_A)
        Atlas_Icon_A=null;
      if(false==bLoad_B)
        Atlas_Icon_B=null;
      if(false==bLoad_C)
        Atlas_Icon_C=null;
      if(false==bLoad_D)
        Atlas_Icon_D=null;
      if(false==bLoad_E)
        Atlas_Icon_E=null;
      Resources.UnloadUnusedAssets();
      // Loads an atlas only when it is needed and not already held. A refresh that keeps the same
      // grades therefore reuses the loaded atlas.
      if(bLoad_A==true && null==Atlas_Icon_A)
      {
        Atlas_Icon_A=Resources.Load("Atlas/UI_InGame_Products_A_Atlas",typeof(UIAtlas)) as UIAtlas;
      }
      if(bLoad_B==true && null==Atlas_Icon_B)
      {
        Atlas_Icon_B=Resources.Load("Atlas/UI_InGame_Products_B_Atlas",typeof(UIAtlas)) as UIAtlas;
      }
      if(bLoad_C==true && null==Atlas_Icon_C)
      {
        Atlas_Icon_C=Resources.Load("Atlas/UI_InGame_Products_C_Atlas",typeof(UIAtlas)) as UIAtlas;
      }
      if(bLoad_D==true && null==Atlas_Icon_D)
      {
        Atlas_Icon_D=Resources.Load("Atlas/UI_InGame_Products_D_Atlas",typeof(UIAtlas)) as UIAtlas;
      }
      if(bLoad_E==true && null==Atlas_Icon_E)
      {
        Atlas_Icon_E=Resources.Load("Atlas/UI_InGame_Products_E_Atlas",typeof(UIAtlas)) as UIAtlas;
      }
      for(int i=0;i<40;i++)
      {
        if(-1==m_Vitem_Atlas_Index[i])
          continue;
        switch(m_Vitem_Atlas_Index[i])
        {
        case 0:
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=Atlas_Icon_A;
          break;
        case 1:
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=Atlas_Icon_B;
          break;
        case 2:
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=Atlas_Icon_C;
          break;
        case 3:
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=Atlas_Icon_D;
          break;
        case 4:
          m_BG_Sprite[i].GetComponent<UISprite>().atlas=Atlas_Icon_E;
          break;
        default:
          break;
        }
        // The sprite name comes from the slot's product, not the slot index. For example, slot 3
        // showing product 57 uses the sprite name that product 57 returns.
        int prod_index=m_Vitem_Product_Index[i];
        m_BG_Sprite[i].GetComponent<UISprite>().spriteName=GameConstData.dul.m_Const_lstProducts[prod_index].GetSpriteName(prod_index);
      }
      // The focused icon picks its atlas by the focused product's GradeLimit; a grade outside 0 to
      // 4 leaves the atlas cleared above.
      if(-1!=it_S_LastFocus_Product)
      {
        switch(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GradeLimit)
        {
        case 0:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_A;
          break;
        case 1:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_B;
          break;
        case 2:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_C;
          break;
        case 3:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_D;
          break;
        case 4:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_E;
          break;
        default:
          break;
        }
        m_BG_Icon.GetComponent<UISprite>().spriteName=GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GetSpriteName(it_S_LastFocus_Product);
      }
      // Hands control to Update, which shows the item camera only once every needed atlas is
      // non-null.
      bAtlasFileInit=true;
    }
    /// <summary>
    /// Turning off always applies. Turning on is ignored while atlases are still being awaited,
    /// because Update turns the camera on itself once they are ready.
    /// </summary>
    public void SetOnOff_ItemCamera(bool onoff_)
    {
      if(bAtlasFileInit==true)
        if(true==onoff_)
          return;
      m_Item_Camera.SetActive(onoff_);
      m_Item_Camera.GetComponent<Camera>().enabled=onoff_;
      m_ItemContainer.SetActive(onoff_);
      m_BG_Glow.SetActive(onoff_);
    }
    /// <summary>
    /// Returns selection to slot 0 with no focused product. The next SetFocus_Item then skips
    /// clearing markers on a previous slot.
    /// </summary>
    public void Reset_FocusItem()
    {
      m_NowSelect=0;
      m_S_LastFocus_Product=-1;
      it_S_LastFocus_Product=-1;
    }
    /// <summary>
    /// Cleanup run by Tab_Disable. Clearing bAtlasFileInit stops Update from waiting for atlases
    /// that were just released.
    /// </summary>
    private void Test_Disable()
    {
      bAtlasFileInit=false;
      if(m_Detail_Btn)
        m_Detail_Btn.SetActive(false);
      if(m_BG_Glow)
        m_BG_Glow.SetActive(false);
      m_OnOffManager.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Product,false);
    }
    /// <summary>
    /// Caches the load/save and on/off components on first use. It does nothing further until
    /// GameLogicData reports it is ready, so the slots are never filled from incomplete data.
    /// </summary>
    private void Test_Enable()
    {
      if(null==m_LoadSave)
        m_LoadSave=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
      if(null==m_OnOffManager)
        m_OnOffManager=m_GAMELOGIC.GetComponent<GameOnOffManager>();
      if(false==m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
        return;
      Refresh_UI();
      Check_Lock();
      m_OnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WL_Tab_Tab_Product,false);
      m_OnOffManager.HelpTip_Update(eMyHelpTip.WL_Product_Select,false);
    }
    /// <summary>
    /// Finds the forty slot objects under m_ItemContainer and caches the child widgets of each. It
    /// also resets every slot's atlas index to -1 and enables Refresh_UI through bLockStatus.
    /// </summary>
    public void Item_Init()
    {
      bLockStatus=true;
      {
        string ObjectName;
        for(int i=0;i<40;i++)
        {
          m_Vitem_Atlas_Index[i]=-1;
          // Slot names are zero-padded to two digits, such as "Products Item 07". The click
          // handlers parse this format back into a slot index.
          ObjectName=string.Format("Products Item {0:D2}",i);
          Transform trans=m_ItemContainer.transform.FindChild(ObjectName);
          if(trans!=null)
            vItem[i]=trans.gameObject;
        }
      }
      for(int i=0;i<40;i++)
      {
        if(null==vItem[i])
          continue;
        // Each slot is expected to have an Item/Contents child holding the sprite, New, NOT_HAVE,
        // lock, unlock-level and select objects.
        GameObject contents=vItem[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
        m_BG_Sprite[i]=contents.transform.FindChild("UISprite").gameObject;
        m_New_Notify[i]=contents.transform.FindChild("New").gameObject;
        m_NotHave[i]=contents.transform.FindChild("NOT_HAVE").gameObject;
        m_Lock_Sprite[i]=contents.transform.FindChild("_LOCK_Sprite").gameObject;
        m_UnlockLevel_Label[i]=contents.transform.FindChild("_Unlock_Level_Label").gameObject;
        m_Select_Sprite[i]=contents.transform.FindChild("Select_Sprite").gameObject;
      }
    }
    /// <summary>
    /// index must be 0 to 39 and must name a slot found by Item_Init.
    /// </summary>
    public void Item_Show(int index)
    {
      vItem[index].SetActive(true);
    }
    public void Item_Hide(int index)
    {
      vItem[index].SetActive(false);
    }
    /// <summary>
    /// Single press on a slot: focuses it, plays the button sound and hides the scroll hint. When
    /// the product's status value is 0, it moves the help tip from the select step to the develop
    /// step.
    /// </summary>
    public void OnItem_Press_Product(GameObject SelectedItem)
    {
      if(m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
        return;
      GetComponent<Window_Local_Status>().OnPress_UIArea();
      // Takes the two characters after the name prefix. For example, "Products Item 12" gives
      // "12", which parses to slot 12.
      lasFocusName=SelectedItem.gameObject.name.Substring("Products Item ".Length, 2);
      int index=int.Parse(lasFocusName);
      SetFocus_Item(index);
      m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
      m_Scroll_Icon.SetActive(false);
      if(0<=it_S_LastFocus_Product)
        if((int)m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product]==0)
        {
          m_OnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WL_Product_Select,false);
          m_OnOffManager.HelpTip_Update(eMyHelpTip.WL_Product_Develope,false);
        }
      if(m_LoadSave.IsTutorialStatus()==true)
        m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_SelectProduct, 0);
    }
    /// <summary>
    /// Double click: focuses the slot like a press, but with no sound, and opens the sales detail
    /// window at once. Passing true tells the detail window this came from a double click.
    /// </summary>
    public void OnItem_DoubleClick_Product(GameObject SelectedItem)
    {
      if(m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
        return;
      GetComponent<Window_Local_Status>().OnPress_UIArea();
      lasFocusName=SelectedItem.gameObject.name.Substring("Products Item ".Length, 2);
      int index=int.Parse(lasFocusName);
      SetFocus_Item(index);
      m_Scroll_Icon.SetActive(false);
      m_LoadSave.m_S_LastFocus_Product=it_S_LastFocus_Product;
      m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GradeLimit,it_S_LastFocus_Product,true,ref Atlas_Icon_A,ref Atlas_Icon_B,ref Atlas_Icon_C,ref Atlas_Icon_D,ref Atlas_Icon_E);
      m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail,0,true,true);
    }
    /// <summary>
    /// Opens the sales detail window for the focused product only when the info panel is showing
    /// and a product is focused.
    /// </summary>
    public void OnItem_Click_ShowProductDetail(GameObject btn)
    {
      if(m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
        return;
      GetComponent<Window_Local_Status>().OnClick_UIArea();
      if(false==m_ProductItem_Info_Panel.active)
        return;
      if(-1==it_S_LastFocus_Product)
        return;
      m_LoadSave.m_S_LastFocus_Product=it_S_LastFocus_Product;
      m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GradeLimit,it_S_LastFocus_Product,false,ref Atlas_Icon_A,ref Atlas_Icon_B,ref Atlas_Icon_C,ref Atlas_Icon_D,ref Atlas_Icon_E);
      m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail,0,true,true);
    }
    /// <summary>
    /// Spends currency either to develop the focused product, when its status is below 1, or to add
    /// another product line in the current region, when its status is 1 or above. It then saves the
    /// game and refreshes the tab, the branch tab and the tutorial.
    /// </summary>
    public void OnItem_Click_DevelopeOrAddProductLine(GameObject btn)
    {
      if(m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
        return;
      GetComponent<Window_Local_Status>().OnClick_UIArea();
      if(-1==it_S_LastFocus_Product)
        return;
      if(-1==m_NowSelect)
        return;
      m_LoadSave.m_S_LastFocus_Product=it_S_LastFocus_Product;
      long now_money=m_LoadSave.Get_Money_UIValue();
      long now_high=m_LoadSave.Get_HIGH_UIValue();
      long now_diamond=m_LoadSave.Get_Diamond_UIValue();
      // Maps the global product index to its position in the current region's list; -1 means the
      // product does not belong to the region, and nothing happens.
      int iLocalIndex=GameConstData.dul.m_Const_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].GetLocalProductIndex(it_S_LastFocus_Product);
      if(-1==iLocalIndex)
        return;
      eGameCostType cost_type=GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCostType;
      long cost_value=GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCost;
      float set_count = GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].Grade;
      long mCostValue=0;
      // An owned product pays a tenth of LockCost, truncated by the long cast. For example, a
      // LockCost of 12345 gives 1234.5, which becomes a cost of 1234. A product not yet owned pays
      // the full LockCost.
      if(1<=(int)m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product])
        mCostValue=(long)(cost_value*0.1);
      else
        mCostValue=cost_value;
      // Stops with a message box if the matching currency is short; the box is shown only if none
      // is already visible. A cost type not listed here is not checked.
      switch(cost_type)
      {
      case eGameCostType.Money:
        if(now_money<mCostValue)
        {
          if(false==m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,true,eGameCostType.None,eGamePrizeType.None,0,0,0.0f);
          return;
        }
        break;
      case eGameCostType.HIGH:
        if(now_high<mCostValue)
        {
          if(false==m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH,true,eGameCostType.None,eGamePrizeType.None,0,0,0.0f);
          return;
        }
        break;
      case eGameCostType.Diamond:
        if(now_diamond<mCostValue)
        {
          if(false==m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond,true,eGameCostType.None,eGamePrizeType.None,0,0,0.0f);
          return;
        }
        break;
      }
      bool bGamePrize=false;
      // Developing goes through Apply_Value_To_GameLogic as a GET_Product prize; bGamePrize
      // records that this route has already charged the cost.
      if(1>(int)m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product])
      {
        m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);
        m_OnOffManager.Apply_Value_To_GameLogic(cost_type,mCostValue ,eGamePrizeType.GET_Product,it_S_LastFocus_Product);
        SetFocus_Item(m_NowSelect);
        bGamePrize=true;
      }
      // Re-reads the status after the block above. If developing has already raised it to 1 or
      // above, a product line is also added in this same call, and bGamePrize prevents a second
      // charge.
      if(1<=(int)m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product])
      {
        if(false==bGamePrize)
        {
          switch(cost_type)
          {
          case eGameCostType.Money:
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-mCostValue, eSpecialPayType.None);
            break;
          case eGameCostType.HIGH:
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_HIGH(-mCostValue, eSpecialPayType.None);
            break;
          case eGameCostType.Diamond:
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-mCostValue, eSpecialPayType.None);
            break;
          }
        }
        m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].AddProductLine(iLocalIndex);
        Refresh_RecordCounting_UI();
      }
      // Saves first; the region's popular-update flags are then cleared and the dependent UI
      // refreshed.
      m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
      GameLogicData_LoadSave_Part___Region nowRegion=m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region];
        nowRegion.m_Local_Popular_Need_Update =false;
        nowRegion.m_Local_PopularIndex_Need_Update = false;
      this.gameObject.GetComponent<Window_Local_Status_Branch>().Refresh_Warning_Btn();      
      SetFocus_Item(m_NowSelect);
      // The selected slot no longer shows the not-owned marker after a successful develop or
      // add-line.
      m_NotHave[m_NowSelect].SetActive(false);
      this.gameObject.GetComponent<Window_Local_Status_Branch>().Check_Lock();
      m_OnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WL_Product_Develope,false); 
      m_OnOffManager.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Branch,false);
      if(m_LoadSave.IsTutorialStatus()==true)
        m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_DevelopProduct, 0);
    }
    /// <summary>
    /// Unlocks the focused locked product at once for its Price in diamonds, moves it to NotHave
    /// and marks it as already seen. It then refreshes the slot markers and the title count,
    /// notifies the on/off manager and saves.
    /// </summary>
    public void OnClick_Product_Unlock_Now(GameObject btn)
    {
      // Rejects any focus index outside 0 to 241, including the -1 no-focus value.
      if(-1>=it_S_LastFocus_Product || 242<=it_S_LastFocus_Product)
        return;
      if(m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product]!=eHaveStatus.LOCK)
        return;
      if(m_LoadSave.Get_Diamond_UIValue()<GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].Price)
      {
        if(false==m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
          m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond,true,eGameCostType.None,eGamePrizeType.None,0,0,0.0f);
        return;
      }
      m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].Price, eSpecialPayType.None);
      m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.UnLock_Now);
      // NotHave with Confirm means the product can now be bought, and it will not show the New
      // badge.
      m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product]=eHaveStatus.NotHave;
      m_LoadSave.m_vS_Product_NewNotify[it_S_LastFocus_Product]=eNewNotify.Confirm;
      SetFocus_Item(m_NowSelect);
      m_NotHave[m_NowSelect].SetActive(true);
      m_Lock_Sprite[m_NowSelect].SetActive(false);
      m_UnlockLevel_Label[m_NowSelect].SetActive(false);
      Refresh_RecordCounting_UI();
      m_GAMELOGIC.gameObject.GetComponent<GameOnOffManager>().OnNotify_Do_Unlock_Product(it_S_LastFocus_Product);
      m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
    }
    public void Refresh_For_CashStore()
    {
      SetFocus_Item(m_NowSelect);
    }
    /// <summary>
    /// Makes slot index the focus and rebuilds the info panel for its product. Locked products get
    /// the unlock-now button; status 0 or below gets the buy button at full LockCost; owned
    /// products get the add-line button at a tenth of LockCost when the region has no line for
    /// them. It finally marks the product as seen and updates the tab's New badge.
    /// </summary>
    private void SetFocus_Item(int index)
    {
      // Clears the New and select markers on the previously selected slot, but only when a product
      // was focused; after Reset_FocusItem nothing is cleared.
      if(-1!=m_S_LastFocus_Product)
      {
        m_New_Notify[m_NowSelect].SetActive(false);
        m_Select_Sprite[m_NowSelect].SetActive(false);
      }
      m_NowSelect=index;
      // Stores the product in the save data as well, so the detail window and the click handlers
      // read the same focus.
      m_LoadSave.m_S_LastFocus_Product=m_S_LastFocus_Product=it_S_LastFocus_Product=m_Vitem_Product_Index[index];
      m_ProductItem_Info_Panel.SetActive(true);
      m_Text_Label.SetActive(true);
      m_New_Sprite.SetActive(true);
      m_BG_Icon.SetActive(true);
      m_Detail_Btn.SetActive(true);
      lasFocusName=GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GetLocalizationKey_Name(it_S_LastFocus_Product);
      m_Text_Label.GetComponent<Custom_UILocalize>().key=lasFocusName;
      m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref lasFocusName);
      m_Text_Label.GetComponent<UILabel>().text=lasFocusName;
      int iLocalIndex=GameConstData.dul.m_Const_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].GetLocalProductIndex(it_S_LastFocus_Product);
      m_Select_Sprite[index].SetActive(true);
      if(m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product]==eHaveStatus.LOCK)
      {
        m_Unlock_Now_Btn.SetActive(true);
        m_Unlock_Now_Value_Label.GetComponent<UILabel>().text=string.Format("{0:n0}",GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].Price);
        // A price of 0 hides the unlock-now button. It is also hidden during the tutorial, so
        // locked products can then only unlock by rank.
        if(0==GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].Price)
          m_Unlock_Now_Btn.SetActive(false);
        else if(m_LoadSave.IsTutorialStatus()==true)
          m_Unlock_Now_Btn.SetActive(false);
        m_Buy_Btn.SetActive(false);
        m_AddProductLine_Btn.SetActive(false);
        m_New_Sprite.SetActive(false);
      }
      else
      {
        m_Unlock_Now_Btn.SetActive(false);
        // Status 0 or below that is not LOCK means the product is unlocked but not developed; the
        // buy button shows the full LockCost.
        if(0>=(int)m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product])
        {
          m_Buy_Btn.SetActive(true);
          m_AddProductLine_Btn.SetActive(false);
          m_Buy_Btn.GetComponent<TweenAlpha>().enabled=false;
          GameCommonStruct.SetSprite_COSTTYPE(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCostType,ref m_BuyType_Icon);
          m_TextBuilder.Length=0;
          m_TextBuilder.Append(string.Format("{0:n0}",GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCost));
          m_BuyValue_Label.GetComponent<UILabel>().text=m_TextBuilder.ToString();
          // The New badge for an undeveloped product follows the global notify flag; for an owned
          // product it follows the region's flag below.
          if((int)m_LoadSave.m_vS_Product_NewNotify[it_S_LastFocus_Product]==0)
          {
            m_New_Notify[index].SetActive(true);
            m_New_Sprite.SetActive(true);
          }
          else
          {
            m_New_Notify[index].SetActive(false);
            m_New_Sprite.SetActive(false);
          }
        }
        else
        {          
          // An owned product outside the current region hides the buy button and returns early,
          // skipping the icon update, the seen-marking and Check_New.
          if(-1==iLocalIndex)
          {
            m_Buy_Btn.SetActive(false);
            return;
          }
          // A region value of 0 means this region has no line for the product yet. The add-line
          // button then shows the truncated tenth of LockCost; for example, 999 gives 99.
          if((int)m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].GameLogic_yRegion_LocalPlayerHaveProduct[iLocalIndex]==0)
          {
            m_AddProductLine_Btn.SetActive(true);
            m_Buy_Btn.SetActive(false);
            m_AddProductLine_Btn.GetComponent<TweenAlpha>().enabled=true;
            m_AddProductLine_Btn.GetComponent<TweenAlpha>().ResetToBeginning();
            GameCommonStruct.SetSprite_COSTTYPE(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCostType,ref m_AddProductLineType_Icon);
            m_TextBuilder.Length=0;
            m_TextBuilder.Append(string.Format("{0:n0}",(long)(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].LockCost*0.1)));
            m_AddProductLineValue_Label.GetComponent<UILabel>().text=m_TextBuilder.ToString();
          }
          else
          {
            m_Buy_Btn.SetActive(false);
            m_AddProductLine_Btn.SetActive(false);
          }
          if((int)m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].IsNewConfirm_LocalPlayerHaveProduct[iLocalIndex]==0)
          {
            m_New_Notify[index].SetActive(true);
            m_New_Sprite.SetActive(true);
          }
          else
          {
            m_New_Notify[index].SetActive(false);
            m_New_Sprite.SetActive(false);
          }
        }
      }
      if(-1!=it_S_LastFocus_Product)
      {
        switch(GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GradeLimit)
        {
        case 0:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_A;
          break;
        case 1:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_B;
          break;
        case 2:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_C;
          break;
        case 3:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_D;
          break;
        case 4:
          m_BG_Icon.GetComponent<UISprite>().atlas=Atlas_Icon_E;
          break;
        default:
          break;
        }
        m_BG_Icon.GetComponent<UISprite>().spriteName=GameConstData.dul.m_Const_lstProducts[it_S_LastFocus_Product].GetSpriteName(it_S_LastFocus_Product);
      }
      // Marks the product as seen only after the badges above were set from the old flags. A New
      // badge therefore shows on this selection and clears on the next refresh.
      if(m_LoadSave.m_vS_Product_Value[it_S_LastFocus_Product]!=eHaveStatus.LOCK)
      {
        m_LoadSave.m_vS_Product_NewNotify[it_S_LastFocus_Product]=eNewNotify.Confirm;
        if(-1!=iLocalIndex)
        m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].IsNewConfirm_LocalPlayerHaveProduct[iLocalIndex]=eNewNotify.Confirm;
      }
      Check_New();
    }
    /// <summary>
    /// Only hides the info panel; the focus indices are left as they are.
    /// </summary>
    private void ClearFocus_Item()
    {
      m_ProductItem_Info_Panel.SetActive(false);
    }
    /// <summary>
    /// Resets the item table layout and places the camera container at its default local position,
    /// shifted in x when the glow sprite is wider than m_ContainerMaxWidth.
    /// </summary>
    public void Container_Reposition()
    {
      // While either container is inactive the work is deferred; Update calls this again once the
      // item container is active.
      if(false==m_Camera_Container.active || false==m_ItemContainer.active)
      {
        bContainerNeedReposiiton=true;
        return;
      }
      bContainerNeedReposiiton=false;
      m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
      offset_position3D=m_DefaultContainerPos3D;
      int width=m_BG_Glow.GetComponent<UISprite>().width;
      // The shift is half the excess width, and integer division truncates toward zero. For
      // example, width 1597 gives (1397-1597)/2 = -100, so x grows by 100; width 1398 gives -1/2 =
      // 0, so there is no shift.
      if(width>m_ContainerMaxWidth)
        offset_position3D.x-=(m_ContainerMaxWidth-width)/2;
      m_Camera_Container.transform.localPosition=offset_position3D;
    }
    private void Update_Container_Reposition()
    {
      if(false==m_ItemContainer.active)
        return;
      if(true==bContainerNeedReposiiton)
      {
        Container_Reposition();
      }
    }
    /// <summary>
    /// Rebuilds every slot from the current region: it hides all forty slots, then shows one per
    /// product line in region order. It sets the lock or not-owned markers and the New badge, then
    /// refreshes the title count, reloads the atlases and repositions the container.
    /// </summary>
    private void Refresh_UI()
    {
      if(false==bLockStatus)
        return;
      for(int i=0;i<40;i++)
      {
        Item_Hide(i);
        m_Vitem_Product_Index[i]=0;
        m_Vitem_Atlas_Index[i]=-1;
      }
      m_ProductItem_Info_Panel.SetActive(false);
      GameConstData_Calculate_Total gc = GameConstData.dul.m_Const_Calculate_Total[0];
      int region=m_LoadSave.m_S_CurrentFocus_Region;
      int iMaxProd = m_LoadSave.m_lstRegions[region].GameLogic_yRegion_TotalProductLineCount;
      int it_iItem=0;
      for(int iLocalProd=0;iLocalProd<iMaxProd;iLocalProd++)
      {
        // Region position iLocalProd maps to a global product index through the region's
        // localSeedStoreList.
        int iProd = GameConstData.dul.m_Const_lstRegions[region].localSeedStoreList[iLocalProd];
        // Regions with more than forty lines show only the first forty; the rest are skipped.
        if(it_iItem>=40)
          continue;
        Item_Show(it_iItem);
        m_Vitem_Product_Index[it_iItem]=iProd;
        m_Select_Sprite[it_iItem].SetActive(false);
        if(m_LoadSave.m_vS_Product_Value[iProd]==eHaveStatus.LOCK)
        {
          m_Lock_Sprite[it_iItem].SetActive(true);
          m_UnlockLevel_Label[it_iItem].SetActive(true);
          // Locked slots show the product's ID as the unlock level; Check_New unlocks a product
          // once the player's rank reaches that ID.
          m_UnlockLevel_Label[it_iItem].GetComponent<UILabel>().text=string.Format("UNLOCK LEVEL {0}",GameConstData.dul.m_Const_lstProducts[iProd].ID);
        }
        else
        {
          m_Lock_Sprite[it_iItem].SetActive(false);
          m_UnlockLevel_Label[it_iItem].SetActive(false);
          if((int)m_LoadSave.m_lstRegions[region].GameLogic_yRegion_LocalPlayerHaveProduct[iLocalProd]==0)
          {
            m_NotHave[it_iItem].SetActive(true);
          }
          else
          {
            m_NotHave[it_iItem].SetActive(false);
          }
        }
        if((int)m_LoadSave.m_lstRegions[region].IsNewConfirm_LocalPlayerHaveProduct[iLocalProd]==0)
        {
          m_New_Notify[it_iItem].SetActive(true);
        }
        else
        {
          m_New_Notify[it_iItem].SetActive(false);
        }
        // A locked product never shows the New badge, whatever its region flag says.
        if(m_LoadSave.m_vS_Product_Value[iProd]==eHaveStatus.LOCK)
          m_New_Notify[it_iItem].SetActive(false);
        it_iItem++;
      }
      Refresh_RecordCounting_UI();
      Refresh_ItemAtlas();
      Container_Reposition();
    }
    /// <summary>
    /// Sets the title to an owned count over the region's total line count. Entries with
    /// NotHave_NotSee are left out of the owned count and decide the wording, but the total still
    /// includes them. For example, 5 lines with 3 visible and 2 owned gives "2 / 5" followed by the
    /// plural word.
    /// </summary>
    private void Refresh_RecordCounting_UI()
    {
      int region=m_LoadSave.m_S_CurrentFocus_Region;
      int iMaxProd=m_LoadSave.m_lstRegions[region].GameLogic_yRegion_TotalProductLineCount;
      int count=0;
      int count_sum=0;
      for(int iLocalProd=0;iLocalProd<iMaxProd;iLocalProd++)
      {
        if(m_LoadSave.m_lstRegions[region].GameLogic_yRegion_LocalPlayerHaveProduct[iLocalProd]==eHaveStatus.NotHave_NotSee)
          continue;
        int iProd = GameConstData.dul.m_Const_lstRegions[region].localSeedStoreList[iLocalProd];
        count_sum++;
        if(1<=(int)m_LoadSave.m_lstRegions[region].GameLogic_yRegion_LocalPlayerHaveProduct[iLocalProd])
          count++;
      }
      // No visible product shows the no-product text alone; exactly one visible product uses the
      // singular word; more than one uses the plural.
      if(1>=count_sum)
      {
        if(0==count_sum)
        {
          lasFocusName=UI_Common_String.UI_WI_GLOBALSTATUS_String_NoProduct;
          m_Title_Label.GetComponent<UILabel>().text=lasFocusName;
        }
        else
        {
          lasFocusName=UI_Common_String.Common_String_Product;
          m_Title_Label.GetComponent<UILabel>().text=string.Format("{0} / {1} {2}",count,iMaxProd,lasFocusName);
        }
      }
      else
      {        
        lasFocusName=UI_Common_String.Common_String_Products;
        m_Title_Label.GetComponent<UILabel>().text=string.Format("{0} / {1} {2}",count,iMaxProd,lasFocusName);
      }
    }
    /// <summary>
    /// Writes each visible product's GradeLimit into m_Vitem_Atlas_Index in order, skipping
    /// NotHave_NotSee entries, and then loads the matching atlases.
    /// </summary>
    private void Refresh_ItemAtlas()
    {
      int region=m_LoadSave.m_S_CurrentFocus_Region;
      int iMaxProd=m_LoadSave.m_lstRegions[region].GameLogic_yRegion_TotalProductLineCount;
      int it_iItem=0;
      for(int iLocalProd=0;iLocalProd<iMaxProd;iLocalProd++)
      {
        if(m_LoadSave.m_lstRegions[region].GameLogic_yRegion_LocalPlayerHaveProduct[iLocalProd]==eHaveStatus.NotHave_NotSee)
          continue;
        int iProd = GameConstData.dul.m_Const_lstRegions[region].localSeedStoreList[iLocalProd];
        m_Vitem_Atlas_Index[it_iItem]=GameConstData.dul.m_Const_lstProducts[iProd].GradeLimit;
        it_iItem++;
      }
      Check_Load_Atlas();
    }
    /// <summary>
    /// Locks the product tab (lock icon shown, collider off) until the current region reports
    /// IsLocalStart. It fetches the on/off manager if Test_Enable has not cached it yet.
    /// </summary>
    public void Check_Lock()
    {
      if(false==m_LoadSave.m_lstRegions[m_LoadSave.m_S_CurrentFocus_Region].IsLocalStart())
      {
        SetTab_Lock(true);
      }
      else
      {
        SetTab_Lock(false);
      }
      if(null==m_OnOffManager)
        m_OnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
      m_OnOffManager.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Product,false); 
    }
    /// <summary>
    /// Promotes products whose rank requirement is now met and reports whether the region has any
    /// unseen unlocked product, showing or hiding the tab's New badge to match. It returns false
    /// without touching the badge when data is not ready or the region index is 0 or below.
    /// </summary>
    public bool Check_New()
    {
      if(false==m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
        return false;
      int region=m_LoadSave.m_S_CurrentFocus_Region;
      if(0>=region)
      return false;
      int iMaxLocalProd=m_LoadSave.m_lstRegions[region].GameLogic_yRegion_TotalProductLineCount;
      for(int iLocalProd=0;iLocalProd<iMaxLocalProd;iLocalProd++)
      {
        int iProd = GameConstData.dul.m_Const_lstRegions[region].localSeedStoreList[iLocalProd];
        // Any status of -1 or below whose ID is at most the player's rank becomes NotHave and is
        // flagged unseen in this region, so the loop below shows the badge.
        if(-1>=(int)m_LoadSave.m_vS_Product_Value[iProd] && m_LoadSave.m_S_Rank>=GameConstData.dul.m_Const_lstProducts[iProd].ID)
        {
          m_LoadSave.m_vS_Product_Value[iProd]=eHaveStatus.NotHave;
          m_LoadSave.m_lstRegions[region].IsNewConfirm_LocalPlayerHaveProduct[iLocalProd]=eNewNotify.Not_Confirm;
        }
      }
      // The first unseen product that is not locked sets the badge and ends the search.
      for(int iLocalProd=0;iLocalProd<iMaxLocalProd;iLocalProd++)
      {
        int iProd = GameConstData.dul.m_Const_lstRegions[region].localSeedStoreList[iLocalProd];
        if((int)m_LoadSave.m_lstRegions[region].IsNewConfirm_LocalPlayerHaveProduct[iLocalProd]==0)
        if(m_LoadSave.m_vS_Product_Value[iProd]!=eHaveStatus.LOCK)
        {
          SetTab_New(true);
          return true;
        }
      }
      SetTab_New(false);
      return false;
    }
    public void SetTab_New(bool bActive)
    {
      m_Tab_New.SetActive(bActive);
    }
    /// <summary>
    /// Unlocking also restores the highlight colour, which is the highlighted one only when tab
    /// index 2 is the current tab.
    /// </summary>
    public void SetTab_Lock(bool bLock)
    {
      if(true==bLock)
      {
        m_Tab_LockIcon.SetActive(true);
        m_Tab.GetComponent<BoxCollider>().enabled=false;
      }
      else
      {
        m_Tab_LockIcon.SetActive(false);
        m_Tab.GetComponent<BoxCollider>().enabled=true;
        if(GetComponent<Window_Local_Status>().GetCurrrentTabIndex()==2)
          m_Tab_Highlight_Btn.GetComponent<UIWidget>().color=GameCommonStruct.COLOR_TAB_HIGHLIGHT;
        else
          m_Tab_Highlight_Btn.GetComponent<UIWidget>().color=GameCommonStruct.COLOR_TAB_NORMAL;
      }
    }
    /// <summary>
    /// Does nothing until Item_Init has found slot 0, so the tab cannot be filled before its slots
    /// exist.
    /// </summary>
    public void Tab_Enable()
    {
      if(null==m_BG_Sprite[0])
      {
        return;
      }
      Test_Enable();
    }
    /// <summary>
    /// Releases everything only when at least one atlas is loaded: it hides the panel, detaches the
    /// sprites, drops the atlas references, runs the disable cleanup and asks the shared memory
    /// manager to tidy up.
    /// </summary>
    public void Tab_Disable()
    {
      if(Atlas_Icon_A || Atlas_Icon_B || Atlas_Icon_C || Atlas_Icon_D || Atlas_Icon_E)
      {
        ClearFocus_Item();
        if(m_BG_Sprite[0])
        {
          for(int i=0;i<m_BG_Sprite.Length;i++)
          {
            m_BG_Sprite[i].GetComponent<UISprite>().atlas=null;
          }
        }
        if(m_BG_Icon)
        {
          m_BG_Icon.GetComponent<UISprite>().atlas=null;
        }
        Atlas_Icon_A=null;
        Atlas_Icon_B=null;
        Atlas_Icon_C=null;
        Atlas_Icon_D=null;
        Atlas_Icon_E=null;
        Test_Disable();
        GameCommonStruct.Manage_Memory();
      }
    }
    /// <summary>
    /// Clones the slot template 39 times to make slots 01 to 39, each one template width further
    /// right, and then runs Item_Init to find all forty.
    /// </summary>
    public void OnGameInit()
    {
      if(null==m_LoadSave)
      m_LoadSave=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
      GameObject purchasepack_item_copy;
      int iOffsetX=(int)m_Product_Item_InstantObject.GetComponent<UISprite>().width;
      if(null!=m_Product_Item_InstantObject)
      {
        for(int i=1;i<40;i++)
        {
          int new_item_index=i;
          purchasepack_item_copy=(GameObject)Instantiate(m_Product_Item_InstantObject,(m_Product_Item_InstantObject.transform.position),Quaternion.identity);
          purchasepack_item_copy.name=string.Format("Products Item {0:D2}",(new_item_index));
          purchasepack_item_copy.transform.parent=m_Product_ItemTable_Offset.transform;
          // Slots are spaced by the template's sprite width. For example, with width 120 and the
          // template at x 0, slot 05 sits at x 600 under the table offset.
          purchasepack_item_copy.transform.localPosition=new Vector3(m_Product_Item_InstantObject.transform.localPosition.x+i*iOffsetX,m_Product_Item_InstantObject.transform.localPosition.y,m_Product_Item_InstantObject.transform.localPosition.z);
          purchasepack_item_copy.transform.localScale=m_Product_ItemTable_Offset.transform.localScale;
        }
      }
      Item_Init();
    }
    public void OnGameLoaded()
    {
    }
    void Awake()
    {
    }
		// Use this for initialization
		void Start ()
    {}
		// Update is called once per frame
		void Update ()
    {
      Update_Container_Reposition();
      // Waits until every atlas marked as needed is loaded, then shows the camera, container and
      // glow and stops waiting.
      if(true==bAtlasFileInit)
      {
        bool bLoad=true;
        if(true==bLoad_A && null==Atlas_Icon_A)
          bLoad=false;
        if(true==bLoad_B && null==Atlas_Icon_B)
          bLoad=false;
        if(true==bLoad_C && null==Atlas_Icon_C)
          bLoad=false;
        if(true==bLoad_D && null==Atlas_Icon_D)
          bLoad=false;
        if(true==bLoad_E && null==Atlas_Icon_E)
          bLoad=false;
        if(true==bLoad)
        {
          m_Item_Camera.SetActive(true);
          m_Item_Camera.GetComponent<Camera>().enabled=true;
          m_ItemContainer.SetActive(true);
          m_BG_Glow.SetActive(true);
          bAtlasFileInit=false;
        }
      }
      else
      {
        // With no atlas wait pending, a camera left disabled is turned back on unless the on/off
        // manager reports camera-off mode. Turning the camera off therefore lasts only while that
        // mode is set.
        if(false==m_Item_Camera.GetComponent<Camera>().enabled)
          if(false==m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_WindowCameraOffMode())
          {
            m_Item_Camera.SetActive(true);
            m_Item_Camera.GetComponent<Camera>().enabled=true;
            m_ItemContainer.SetActive(true);
            m_BG_Glow.SetActive(true);
          }
      }
		}
  }
}
