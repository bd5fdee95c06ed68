// Level 1, the world (see Scenes.cs): GAMELOGIC, the sound manager, the UI event handler, the game world and its HUD
// layer, the spots, the event world, the panels, the windows, and the X, Y and Z roots with their windows and boxes.
using System;
using GameLogic;
using UnityEngine;

public static partial class Scenes
{
    // GOM's message boxes whose names differ from their component's (scene_map.md "Wired by hand").
    static readonly string[,] s_GomBoxes =
    {
        { "m_Y_MessageBox_Rank_Up_Congratulation", "Y_MessageBox_RankUp" },
        { "m_Y_MessageBox_Welcome_Back", "Y_MessageBox_WelcomeBack" },
        { "m_Y_MessageBox_New_Client", "Y_MessageBox_Client_New" },
        { "m_Y_MessageBox_Client_Friendship_Prize", "Y_MessageBox_Client_FriendShip_Prize" },
        { "m_Y_MessageBox_Gem_Craft_Ready", "Y_MessageBox_GemCraftReady" },
        { "m_Y_MessageBox_Yes_Or_No", "Y_MessageBox_YesOrNo" },
    };

    // Project helper components the scene held on content objects: owner class, field, component, and whether it was
    // enabled. A localizer the code only borrows to look a key up (GetLocalizeString) on a label whose text it sets itself
    // was held disabled, so its Start/OnEnable do not overwrite that text; one the code localizes through stays enabled.
    static readonly object[,] s_Helpers =
    {
        { typeof(InGame_NewsManager), "m_String_Object", typeof(Custom_UILocalize), false },
        { typeof(GameWorld_UIEventHandler), "m_String_Object", typeof(Custom_UILocalize), false },
        { typeof(Panel_Company), "m_Rank_Label", typeof(Custom_UILocalize), true },
        { typeof(Panel_Company), "m_Company_Label", typeof(Custom_UILocalize), true },
        { typeof(Panel_MainControl), "m_Move", typeof(ShowHideControl_Panel_MainControl), true },
        { typeof(Panel_MainControl), "m_Local_Region", typeof(GameRegionSprite_Control), true },
        { typeof(Panel_MainControl), "m_Local_Region_Summary_label", typeof(Custom_UILocalize), false },
        { typeof(Panel_Status), "m_Money_Label", typeof(SmoothNumberCounting_For_UILabel), true },
        { typeof(Panel_Status), "m_ExtraMoney_Label", typeof(SmoothNumberCounting_For_UILabel), true },
        { typeof(Panel_Status), "m_HIGH_Label", typeof(SmoothNumberCounting_For_UILabel), true },
        { typeof(Panel_Status), "m_Diamond_Label", typeof(SmoothNumberCounting_For_UILabel), true },
        { typeof(Panel_Task), "m_Move", typeof(ShowHideControl_Panel_Task), true },
        { typeof(Panel_Task), "m_Task_RegionName_Label", typeof(Custom_UILocalize), false },
        { typeof(Panel_Task), "m_Task_Content_Label", typeof(Custom_UILocalize), true },
        { typeof(Window_Company_Information), "m_InputCompanyName", typeof(InputComanyName), true },
        { typeof(Window_Company_ProductAll), "m_Category_Change_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Company_ProductAll), "m_Text_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Company_ProductAll), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Global_FL_Management), "m_FL_Conversation_L_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_FL_Management), "m_FL_Conversation_R_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_FL_Management), "m_FL_Title_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_FL_Management), "m_Desc_Info_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_Farm_Lab_Information), "m_Summary_Contents_L", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_Inventory_CEOItem), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Global_Inventory_CEOItem), "m_Text_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_Inventory_CEOItem), "m_Desc_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_Inventory_Specialist), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Global_Inventory_Specialist), "m_Text_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Global_Inventory_Specialist), "m_Desc_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status), "m_Flags", typeof(GameFlagSprite_Control), true },
        { typeof(Window_Local_Status), "m_RegionBranchName", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status_Branch), "m_Branch_Desc", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status_Branch), "m_Seed_Hunter_Unlocked_Seed_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status_Information), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Local_Status_Information), "m_MarketAdvance_Demo", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status_Information), "m_Country_Info_Base", typeof(Custom_UILocalize), false },
        { typeof(Window_Local_Status_Product), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Local_Status_Product), "m_Text_Label", typeof(Custom_UILocalize), false },
        { typeof(Window_Room_Cultivation), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(Window_Room_Lobby), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(X_Window_Cash_Store), "m_Heart_Container", typeof(ItemContainerResetPosition), true },
        { typeof(X_Window_Cash_Store), "m_HIGH_Container", typeof(ItemContainerResetPosition), true },
        { typeof(X_Window_Cash_Store), "m_Diamond_Container", typeof(ItemContainerResetPosition), true },
        { typeof(X_Window_Cash_Store), "m_FREE_Container", typeof(ItemContainerResetPosition), true },
        { typeof(X_Window_Company_Detail), "m_CompanyName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Company_Detail), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(X_Window_Product_Sales_Detail), "m_LeftText_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Product_Sales_Detail), "m_Contents_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Recently_Sell_Info_Detail), "m_Background", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Recently_Sell_Info_Detail), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(X_Window_Room_Inventory_Common), "m_TitleBar_Title_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common), "m_ItemContainer", typeof(ItemTable_ResetPosition), true },
        { typeof(X_Window_Room_Inventory_Common_BGM_Info), "m_BGMName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Chair_Info), "m_ChairName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Client_Info), "m_Info_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Client_Info), "m_Info_Desc_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Door_Info), "m_DoorName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Fan_Info), "m_FanName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Gem_Info), "m_GemName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Light_Info), "m_LightName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Nutrition_Info), "m_NutritionName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Pot_Info), "m_PotName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Safe_Info), "m_SafeName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Selected_SeedName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Selected_Seed_TypeFlavor_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Soil_Info), "m_SoilName_Label", typeof(Custom_UILocalize), false },
        { typeof(X_Window_Room_Inventory_Common_Weed_Info), "m_Selected_SeedName_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_FriendShip_Prize), "m_GiftName_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_FriendShip_Prize), "m_ClientMessage_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_New), "m_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_New), "m_Job_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_New), "m_Disease_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_New), "m_Country_Flag_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Client_New), "m_Message_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_GemCraftReady), "m_Y_MessageBox_CraftGem_Gem_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Seed_Upgrade_Result), "m_1_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Seed_Upgrade_Result), "m_2_Name_Label", typeof(Custom_UILocalize), false },
        { typeof(Y_MessageBox_Seed_Upgrade_Result), "m_Zoltar_Message_Label", typeof(Custom_UILocalize), false },
        { typeof(EventWorld_Rotary_Sphere), "m_Target_BG", typeof(EventWorld_Rotary_PlanBG), true },
    };

    // A list's template item (scene content) renamed to the first item's name and put in the list's container, which also
    // stands for the table offset the clones are parented to.
    static GameObject ListTemplate(SceneWiring w, Type owner, string templateField, string offsetField, string firstItemName)
    {
        // ListTemplate reads the container, the template and the offset from this one component,
        // so all three field names must be declared on the owner type passed in.
        Component c = w.FindComponent(owner);
        // The container always comes from m_ItemContainer, whatever the owner. All five owners
        // passed in by BuildWorld therefore need that field: Window_Company_ProductAll,
        // Window_Local_Status_Product, X_Window_Recently_Sell_Info_Detail,
        // X_Window_Room_Inventory_Common and X_Window_Company_Detail.
        GameObject container = SceneWiring.FieldObject(c, "m_ItemContainer");
        GameObject template = SceneWiring.FieldObject(c, templateField);
        // The template takes the name of list item 00. For the company product list it becomes
        // "Products Item 00", so the scene's template reads as the list's first entry.
        template.name = firstItemName;
        // Passing false to SetParent keeps the template's local position, rotation and scale
        // values rather than its world pose. It keeps the same local offset inside the container
        // that it had under its old parent.
        template.transform.SetParent(container.transform, false);
        GameObject offset = SceneWiring.FieldObject(c, offsetField);
        // The old offset object is destroyed only when it exists and is a different object from
        // the container. If the field already named the container, destroying it would take the
        // container and the template with it. DestroyImmediate removes it at once rather than at
        // the end of the frame, so later lookups in this build cannot reach it.
        if (offset != null && offset != container) UnityEngine.Object.DestroyImmediate(offset);
        // From here on, the offset field and m_ItemContainer name the same object, so whatever the
        // owner parents to its offset lands in the container beside the template.
        SceneWiring.SetField(c, offsetField, container);
        // The template is returned so a caller can adjust it. BuildWorld keeps only the company
        // detail's region item, to disable a localizer on one of its labels.
        return template;
    }

    /// <summary>Level 1: the world.</summary>
    public static void BuildWorld()
    {
        // Begin is paired with SceneLoading.End in the finally block, so the loading state is
        // closed even when a later step of the build throws.
        SceneLoading.Begin();
        try
        {
            // One SceneWiring collects every object, hand entry and layout move of this level. It
            // is stored in Current before any object is added.
            SceneWiring w = new SceneWiring();
            Current = w;

            // Cameras and the UI root (GOM.Awake forces the root and the UI camera on).
            GameObject mainCamera = w.Add("MainCamera", null, true);
            // The main camera object is created active with no components, and Camera is added
            // separately. The object is later handed to WorldViewControl.m_objMainCamera.
            w.AddComponent(mainCamera, typeof(Camera));
            GameObject uiRoot = w.Add("UI_Root", null, true);
            // The UI camera is a child of UI_Root. It is handed to GameOnOffManager.m_UI_Camera in
            // the hand list.
            GameObject uiCamera = w.Add("UICamera", uiRoot.transform, true);
            w.AddComponent(uiCamera, typeof(Camera));

            // GAMELOGIC: GameLogicData_LoadSave first (its Awake builds the regions before GameLogicData's).
            GameObject logic = w.Add("GAMELOGIC", null, true,
                typeof(GameLogicData_LoadSave), typeof(GameLogicData), typeof(GameOnOffManager), typeof(GameUpdater),
                typeof(InGame_NewsManager), typeof(InGame_RankManager), typeof(InGame_TaskManager), typeof(InGame_Tutorial),
                typeof(MyHelpTipManager), typeof(MyADS_System), typeof(MyNativeShare), typeof(My_Leaderboard_Android));

            // The sound manager object is not kept in a local. Every field that needs it finds it
            // by the name "SoundManager" in lambdas of the hand list, so this name and those
            // lookups must match.
            w.Add("SoundManager", null, true, typeof(GameWorld_CustomSoundManager));
            // The UIEventHandler object is handed to m_UI_Event_Handler on fifteen types and to
            // WorldViewControl.m_objUIEventHandler.
            GameObject uiEvents = w.Add("UIEventHandler", null, true, typeof(GameWorld_UIEventHandler));

            // The game world, its HUD layer and its other two layers.
            GameObject world = w.Add("GameWorld", null, true, typeof(WorldViewControl), typeof(WorldSetup), typeof(RegionDataSingleton));
            // The HUD is created active under GameWorld and handed to five fields under four
            // names: m_WorldLayer1_Hud and m_Hud_GameWorld on GameOnOffManager,
            // m_objWorld_Layer1_Hud on WorldViewControl, and m_WorldHud on WorldSetup and
            // Panel_MainControl.
            GameObject hud = w.Add("WorldHud", world.transform, true, typeof(HudSetup), typeof(BorderMask));
            // The land and night layers are made with NewContent rather than Add and get no
            // components here. They are handed to GameOnOffManager and WorldViewControl under
            // their layer field names.
            GameObject land = SceneWiring.NewContent("WorldLayer2_Land", world.transform);
            GameObject night = SceneWiring.NewContent("WorldLayer3_Night", world.transform);
            // The spot object is kept for three later uses: GameUpdater.m_SpotManager, the
            // Sections list, and the BuildWorldInput call at the end of the build.
            GameObject spot = w.Add("Spot", null, true, typeof(SpotManager));

            // The event world: Zoltar, the rotary and its sphere are reached through EventWorldManager.
            GameObject eventWorld = w.Add("EventWorld", null, true, typeof(EventWorldManager));
            // Their screens show only while an event runs (EventWorldManager shows them on Spawn_*, hides them on End_Event).
            GameObject zoltar = w.Add("UI_Event_Zoltar", eventWorld.transform, false, typeof(UI_Event_Zoltar), typeof(Custom_UILocalize));
            zoltar.GetComponent<Custom_UILocalize>().enabled = false; // Set_Q1Mode/Set_Q2Mode only look keys up through their own object
            // The rotary screen starts inactive like Zoltar's. Its m_Tab_The_Screen and its
            // question buttons are placed later by Nest and PutUnder, and the whole screen is
            // listed in Sections.
            w.Add("UI_Event_Rotary", eventWorld.transform, false, typeof(UI_Event_Rotary));
            // Unlike the two event screens, the sphere is created active, and it carries a
            // MeshRenderer and a Rigidbody beside its own component.
            GameObject sphere = w.Add("EventWorld_Rotary_Sphere", eventWorld.transform, true, typeof(EventWorld_Rotary_Sphere));
            w.AddComponent(sphere, typeof(MeshRenderer)); // the shot is drawn and pinned to the wheel's joint by its body
            w.AddComponent(sphere, typeof(Rigidbody));

            // The panels.
            GameObject panel = w.Add("Panel", uiRoot.transform, true);
            w.Add("Panel_Company", panel.transform, true, typeof(Panel_Company));
            // mainControl is kept because GameOnOffManager's m_Panel_MainControl_ content is moved
            // under it in the layout section.
            GameObject mainControl = w.Add("Panel_MainControl", panel.transform, true, typeof(Panel_MainControl));
            w.Add("Panel_Status", panel.transform, true, typeof(Panel_Status));
            w.Add("Panel_Task", panel.transform, true, typeof(Panel_Task));
            // Panel_News and Panel_Task are not kept in locals. InGame_NewsManager and
            // InGame_TaskManager reach them by these exact names in the hand list.
            w.Add("Panel_News", panel.transform, true, typeof(Panel_News));

            // The windows, built inactive (Event_OnGameInit turns them off too).
            GameObject window = w.Add("Window", uiRoot.transform, true);
            // Window_Company holds its own component plus three tab components. Each tab's widgets
            // are moved onto the matching m_Content_ page of Window_Company in the layout section.
            GameObject wCompany = w.Add("Window_Company", window.transform, false, typeof(Window_Company),
                typeof(Window_Company_Information), typeof(Window_Company_ProductAll), typeof(Window_Company_Setup));
            // Window_Global_FL_Management appears twice in the list, so the object carries two
            // instances of it, one for each page of the farm/lab window.
            GameObject wFarmLab = w.Add("Window_Global_Farm_Lab", window.transform, false, typeof(Window_Global_Farm_Lab),
                typeof(Window_Global_Farm_Lab_Information), typeof(Window_Global_FL_Management), typeof(Window_Global_FL_Management));
            // GetComponents returns the instances in the order they sit on the object, so fl[0] is
            // the first one added. Index 0 is marked Farm and index 1 Lab, and the same indices
            // later move their content onto m_FL_Farm_Content and m_FL_Lab_Content; these two
            // pairings must stay in step.
            Window_Global_FL_Management[] fl = wFarmLab.GetComponents<Window_Global_FL_Management>();
            fl[0].m_FL_Type = eGame_FL_Type.Farm;
            fl[1].m_FL_Type = eGame_FL_Type.Lab;
            // The inventory's three tab components go onto m_Contents1, m_Contents2 and
            // m_Contents3, in the order Ability, CEOItem, Specialist.
            w.Add("Window_Global_Inventory", window.transform, false, typeof(Window_Global_Inventory),
                typeof(Window_Global_Inventory_Ability), typeof(Window_Global_Inventory_CEOItem), typeof(Window_Global_Inventory_Specialist));
            // This window is found again by name and by type for its tab pages, its page holders,
            // the help tips starting m_WL_ and the tutorial pointers starting m_Local_.
            w.Add("Window_Local_Status", window.transform, false, typeof(Window_Local_Status),
                typeof(Window_Local_Status_Information), typeof(Window_Local_Status_Branch), typeof(Window_Local_Status_Product));
            // Lobby and Cultivation each come with an OnClick component. Both components of a pair
            // have their content moved onto the same page, m_Content1_Lobby or
            // m_Content2_Cultivation.
            GameObject wRoom = w.Add("Window_Room", window.transform, false, typeof(Window_Room),
                typeof(Window_Room_Lobby), typeof(Window_Room_Lobby_OnClick), typeof(Window_Room_Cultivation), typeof(Window_Room_Cultivation_OnClick));
            // The atlas holders that load a window's art while it is shown.
            w.Add("Atlas_Resource", wCompany.transform, true, typeof(Atlas_Resource_Company_ProductAll));
            // The three holders share the name Atlas_Resource and differ only in component type.
            // The hand list gives each one the window it is parented to as m_Window.
            w.Add("Atlas_Resource", wFarmLab.transform, true, typeof(Atlas_Resource_Global_Farm_Lab));
            w.Add("Atlas_Resource", wRoom.transform, true, typeof(Atlas_Resource_Room));

            // The X root and its windows.
            GameObject xRoot = w.Add("X_Window", uiRoot.transform, false, typeof(X_Window_Logic));
            w.Add("X_Window_Company_Detail", xRoot.transform, false, typeof(X_Window_Company_Detail));
            w.Add("X_Window_Product_Sales_Detail", xRoot.transform, false, typeof(X_Window_Product_Sales_Detail));
            w.Add("X_Window_Monthly_Detail", xRoot.transform, false, typeof(X_Window_Monthly_Detail));
            w.Add("X_Window_Recently_Sell_Info_Detail", xRoot.transform, false, typeof(X_Window_Recently_Sell_Info_Detail));
            // The cash store object also carries My_IAP_Android. GameOnOffManager finds it by this
            // name for m_X_Window_CashStore.
            w.Add("X_Window_Cash_Store", xRoot.transform, false, typeof(X_Window_Cash_Store), typeof(My_IAP_Android));
            // The room inventory carries the common component and one info component per item
            // kind. The layout loop later finds twelve of these by building their type names from
            // the kind.
            w.Add("X_Window_Room_Inventory", xRoot.transform, false, typeof(X_Window_Room_Inventory), typeof(X_Window_Room_Inventory_Common),
                typeof(X_Window_Room_Inventory_Common_BGM_Info), typeof(X_Window_Room_Inventory_Common_Chair_Info),
                typeof(X_Window_Room_Inventory_Common_Client_Info), typeof(X_Window_Room_Inventory_Common_Door_Info),
                typeof(X_Window_Room_Inventory_Common_Fan_Info), typeof(X_Window_Room_Inventory_Common_Gem_Info),
                typeof(X_Window_Room_Inventory_Common_Light_Info), typeof(X_Window_Room_Inventory_Common_Nutrition_Info),
                typeof(X_Window_Room_Inventory_Common_Pot_Info), typeof(X_Window_Room_Inventory_Common_Safe_Info),
                typeof(X_Window_Room_Inventory_Common_Seed_Info), typeof(X_Window_Room_Inventory_Common_Soil_Info),
                typeof(X_Window_Room_Inventory_Common_Weed_Info));

            // The Y root and its boxes (each box starts hidden; GOM shows one at a time).
            GameObject yRoot = w.Add("Y_MessageBox", uiRoot.transform, false, typeof(Y_Window_Logic));
            // Each box object is named after its type's Name, so typeof(Y_MessageBox_RankUp) gives
            // "Y_MessageBox_RankUp". That is the name s_GomBoxes and the FindObject calls below
            // look up.
            foreach (Type box in new Type[] { typeof(Y_MessageBox_Client_FriendShip_Prize), typeof(Y_MessageBox_Client_New),
                typeof(Y_MessageBox_GemCraftReady), typeof(Y_MessageBox_Purchase), typeof(Y_MessageBox_RankUp),
                typeof(Y_MessageBox_Seed_Unknown_StoreBox), typeof(Y_MessageBox_Seed_Upgrade_Result),
                typeof(Y_MessageBox_WelcomeBack), typeof(Y_MessageBox_YesOrNo) })
                w.Add(box.Name, yRoot.transform, false, box);

            // The Z root.
            GameObject zRoot = w.Add("Z_MessageBox", uiRoot.transform, false, typeof(Z_Window_Logic));

            // Small objects: effects, the zoom fade, the window fade screen and the auto-block panel.
            w.Add("CustomEffectSystem", uiRoot.transform, true, typeof(CustomEffectSystem));
            w.Add("ZFade", uiRoot.transform, true, typeof(ZFade));
            // The fade screen starts inactive with BugPatch_Tween_CallBack, a UIWidget and a
            // TweenAlpha. Its TweenAlpha is set near the end of the build, and its callback
            // component is handed GAMELOGIC.
            GameObject fade = w.Add("Screen_Fade", uiRoot.transform, false, typeof(BugPatch_Tween_CallBack));
            w.AddComponent(fade, typeof(UIWidget));
            w.AddComponent(fade, typeof(TweenAlpha));
            // The auto-block panel starts inactive and takes no hand entries here.
            w.Add("Auto_Block_Time_Panel", uiRoot.transform, false, typeof(AutoBlockTime));

            // ---- hand list (fields whose names do not say their target) ----
            Type gom = typeof(GameOnOffManager);
            // Each Hand call names an owner type, one of its fields, and either an object built
            // above or a lambda. A lambda is not run at the call, so its lookup by name or by
            // content field happens only when the entry is resolved.
            w.Hand(gom, "m_UI_Camera", uiCamera);
            w.Hand(gom, "m_X_Window_Root", xRoot);
            w.Hand(gom, "m_Window_Fade_Screen", fade);
            w.Hand(gom, "m_Y_Window_Root", yRoot);
            w.Hand(gom, "m_Z_Window_Root", zRoot);
            w.Hand(gom, "m_X_Window_CashStore", () => w.FindObject("X_Window_Cash_Store"));
            w.Hand(gom, "m_X_Window_Monthly_Reports", () => w.FindObject("X_Window_Monthly_Detail"));
            w.Hand(gom, "m_WorldLayer1_Hud", hud);
            w.Hand(gom, "m_WorldLayer2_Land", land);
            w.Hand(gom, "m_WorldLayer3_Night", night);
            w.Hand(gom, "m_Hud_GameWorld", hud);
            // Each s_GomBoxes row pairs a GameOnOffManager field (column 0) with a box object's
            // name (column 1). GetLength(0) is the number of rows, six here.
            for (int i = 0; i < s_GomBoxes.GetLength(0); i++)
            {
                // The name is copied to a local inside the loop body so each lambda captures its
                // own value. A lambda capturing i would read i after the loop ends, when i equals
                // 6 and indexes past the table.
                string target = s_GomBoxes[i, 1];
                w.Hand(gom, s_GomBoxes[i, 0], () => w.FindObject(target));
            }
            // GameUpdater gets the Spot object built above as its m_SpotManager.
            w.Hand(typeof(GameUpdater), "m_SpotManager", spot);
            // WorldViewControl gets the same handler, HUD, layers and camera that GameOnOffManager
            // gets, under its own m_obj field names.
            w.Hand(typeof(WorldViewControl), "m_objUIEventHandler", uiEvents);
            w.Hand(typeof(WorldViewControl), "m_objWorld_Layer1_Hud", hud);
            w.Hand(typeof(WorldViewControl), "m_objWorld_Layer2_Land", land);
            w.Hand(typeof(WorldViewControl), "m_objWorld_Layer3_Night", night);
            w.Hand(typeof(WorldViewControl), "m_objMainCamera", mainCamera);
            w.Hand(typeof(WorldSetup), "m_WorldHud", hud);
            w.Hand(typeof(Panel_MainControl), "m_WorldHud", hud);
            // Both managers get their panel through a lambda lookup by the panel's object name.
            w.Hand(typeof(InGame_NewsManager), "m_GameObject_Panel_News", () => w.FindObject("Panel_News"));
            w.Hand(typeof(InGame_TaskManager), "m_GameObject_Panel_Task", () => w.FindObject("Panel_Task"));
            // The task board slides its BG (Panel_Task.IsShow reads it) with the task on it, shown and hidden by the panel's buttons.
            w.Hand(typeof(ShowHideControl_Panel_Task), "m_ShowHideTarget", () => w.Content(typeof(Panel_Task), "m_Task_BG"));
            // These lookups name Panel_Task content fields. The task, the show button and the hide
            // button must exist as that panel's content for the entries to resolve.
            w.Hand(typeof(ShowHideControl_Panel_Task), "m_ShowHideTarget_Content", () => w.Content(typeof(Panel_Task), "m_Task"));
            w.Hand(typeof(ShowHideControl_Panel_Task), "m_ShowBtn", () => w.Content(typeof(Panel_Task), "m_Move_Show_Btn"));
            w.Hand(typeof(ShowHideControl_Panel_Task), "m_HideBtn", () => w.Content(typeof(Panel_Task), "m_Move_Hide_Btn"));
            // The callback component on the fade screen gets the whole GAMELOGIC object, the one
            // holding GameOnOffManager and the other logic components.
            w.Hand(typeof(BugPatch_Tween_CallBack), "m_GameLogic_CallBack", logic);
            // Fifteen types get the same UIEventHandler object in their m_UI_Event_Handler field.
            foreach (Type t in new Type[] { typeof(GameWorld_UIEventHandler), typeof(Panel_Company), typeof(Panel_MainControl),
                typeof(Panel_Status), typeof(Panel_Task), typeof(Window_Company), typeof(Window_Company_Information),
                typeof(Window_Company_Setup), typeof(Window_Global_Farm_Lab), typeof(Window_Global_Inventory), typeof(Window_Local_Status),
                typeof(Window_Room), typeof(X_Window_Cash_Store), typeof(X_Window_Logic), typeof(Y_Window_Logic) })
                w.Hand(t, "m_UI_Event_Handler", uiEvents);
            // Each of the five types gets three entries, one for each field name used for the
            // sound manager, and all three resolve to the SoundManager object.
            foreach (Type t in new Type[] { typeof(GameOnOffManager), typeof(GameWorld_UIEventHandler), typeof(Window_Company_Setup),
                typeof(Window_Room_Lobby), typeof(X_Window_Room_Inventory_Common_BGM_Info) })
            {
                w.Hand(t, "m_CustomSoundManager", () => w.FindObject("SoundManager"));
                w.Hand(t, "m_SoundManager", () => w.FindObject("SoundManager"));
                w.Hand(t, "m_UI_CustomSoundManager", () => w.FindObject("SoundManager"));
            }
            // Seven X window types get the X root in their m_X_Window_Root field.
            foreach (Type t in new Type[] { typeof(X_Window_Company_Detail), typeof(X_Window_Product_Sales_Detail),
                typeof(X_Window_Monthly_Detail), typeof(X_Window_Recently_Sell_Info_Detail), typeof(X_Window_Cash_Store),
                typeof(X_Window_Room_Inventory), typeof(X_Window_Room_Inventory_Common) })
                w.Hand(t, "m_X_Window_Root", xRoot);
            // Each atlas holder's m_Window is the window it sits under, matching the parents
            // chosen when the holders were added.
            w.Hand(typeof(Atlas_Resource_Company_ProductAll), "m_Window", wCompany);
            w.Hand(typeof(Atlas_Resource_Global_Farm_Lab), "m_Window", wFarmLab);
            w.Hand(typeof(Atlas_Resource_Room), "m_Window", wRoom);
            // The gem-craft box gets the room inventory, its own object as m_MyGameObject, and is
            // itself handed to the gem info's m_Y_MessageBox_CraftGemReady.
            w.Hand(typeof(Y_MessageBox_GemCraftReady), "m_X_Window_Room_Inventory", () => w.FindObject("X_Window_Room_Inventory"));
            w.Hand(typeof(Y_MessageBox_GemCraftReady), "m_MyGameObject", () => w.FindObject("Y_MessageBox_GemCraftReady"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Gem_Info), "m_Y_MessageBox_CraftGemReady", () => w.FindObject("Y_MessageBox_GemCraftReady"));
            // Both the common inventory and its client info get the room window as m_Window_Room.
            w.Hand(typeof(X_Window_Room_Inventory_Common), "m_Window_Room", wRoom);
            w.Hand(typeof(X_Window_Room_Inventory_Common_Client_Info), "m_Window_Room", wRoom);
            // The seed and weed infos show and hide the inventory's own seed and weed panels.
            Type inv = typeof(X_Window_Room_Inventory_Common);
            // The seed info's four panel fields point at the inventory's own seed panels, so the
            // seed info shows and hides objects that belong to X_Window_Room_Inventory_Common. The
            // weed info does the same with the inventory's two weed panels.
            w.Hand(typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Category_Panel", () => w.Content(inv, "m_Seed_Info_Category_Panel"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Info_Panel", () => w.Content(inv, "m_Seed_Info_Panel"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Info_Ex_Panel", () => w.Content(inv, "m_Seed_Info_Ex_Panel"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Seed_Info), "m_Info_ViewImage_Panel", () => w.Content(inv, "m_Seed_Info_Image_Panel"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Weed_Info), "m_Info_Panel", () => w.Content(inv, "m_WEED_Info_Panel"));
            w.Hand(typeof(X_Window_Room_Inventory_Common_Weed_Info), "m_Info_Panel_NoWeed", () => w.Content(inv, "m_WEED_NotExist_Info_Panel"));
            // The name input's receiver is the company window object. Its target is the
            // information tab's company name label, which is later reparented under the input.
            w.Hand(typeof(InputComanyName), "m_EventRecv", wCompany);
            w.Hand(typeof(InputComanyName), "m_TargetLabel", () => w.Content(typeof(Window_Company_Information), "m_CompanyName_Label"));
            // The Yes/No box's title and description are GameOnOffManager content found by its
            // field names. The later m_Y_MessageBox_Label_Yes_Or_No_ move places them under the
            // box object.
            w.Hand(typeof(Y_MessageBox_YesOrNo), "m_Title_Label", () => w.Content(gom, "m_Y_MessageBox_Label_Yes_Or_No_ToolBar"));
            w.Hand(typeof(Y_MessageBox_YesOrNo), "m_Desc_Label", () => w.Content(gom, "m_Y_MessageBox_Label_Yes_Or_No_Desc"));

            // The first wiring pass comes after every hand entry above is registered. The layout
            // section that follows reads content through Content, FindObject and ContentByField.
            w.Wire();

            // ---- layout: where GOM's own content sits ----
            w.MoveUnder(gom, mainControl, "m_Panel_MainControl_");
            w.MoveUnder(gom, window, "m_Window_Block_Panel");
            w.MoveUnder(gom, zRoot, "m_Z_MessageBox_");
            // The target can itself be content. The OK box is GameOnOffManager content found with
            // Content, and its labels and store button move under it.
            w.MoveUnder(gom, w.Content(gom, "m_Y_MessageBox_OK"), "m_Y_MessageBox_Label_OK_", "m_Y_MessageBox_Btn_OK_Store");
            w.MoveUnder(gom, w.Content(gom, "m_Y_MessageBox_Help"), "m_Y_MessageBox_Label_Help_");
            // The Yes/No and rank-up labels go under the box objects built in the Y loop, found by
            // their type names.
            w.MoveUnder(gom, w.FindObject("Y_MessageBox_YesOrNo"), "m_Y_MessageBox_Label_Yes_Or_No_");
            w.MoveUnder(gom, w.FindObject("Y_MessageBox_RankUp"), "m_Y_MessageBox_Label_Rank_Up_");
            // The farm output box takes both its labels and its icons.
            w.MoveUnder(gom, w.Content(gom, "m_Y_MessageBox_Global_Farm_OutputStatus"),
                "m_Y_MessageBox_Label_Global_Farm_OutputStatus_", "m_Y_MessageBox_Icon_Global_Farm_OutputStatus_");
            // The loop runs over a copy of ContentByField's pairs, so it works on the entries as
            // they stood before it began. Keys have the form "Owner.field", for example
            // "GameOnOffManager.m_Y_MessageBox_OK".
            foreach (System.Collections.Generic.KeyValuePair<string, GameObject> kv in new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, GameObject>>(w.ContentByField))
            {
                if (!kv.Key.StartsWith("GameOnOffManager.m_Y_MessageBox_")) continue;
                // Only content still sitting directly under GAMELOGIC is taken. Content the
                // MoveUnder calls above placed under a box has another parent and is skipped, so
                // those calls must run before this loop.
                if (kv.Value.transform.parent != logic.transform) continue;
                // Each remaining box becomes a direct child of the Y root with its local transform
                // values kept. It starts hidden and is listed in Sections.
                kv.Value.transform.SetParent(yRoot.transform, false);
                kv.Value.SetActive(false);
                w.Sections.Add(kv.Value);
            }
            // The Z exit box is listed in Sections too, but it stays under the Z root where the
            // m_Z_MessageBox_ move put it.
            w.Sections.Add(w.Content(gom, "m_Z_MessageBox_Exit"));
            // The boxes' rate, Kakao and company-logo buttons sit on their promo panel.
            foreach (Type t in new Type[] { typeof(Y_Window_Logic), typeof(Z_Window_Logic) })
                w.PutUnder(t, "m_AppLike", "m_LoveIt_Rate_Btn", "m_Kakao_Btn", "m_Company_LogoBtn");
            // The sales detail's picture and text sit on its left side, its contents and pages on the right, the product's photo on the photo view.
            w.PutUnder(typeof(X_Window_Product_Sales_Detail), "m_Left", "m_BG_Icon", "m_LeftText_Label", "m_Left_NotHave");
            w.PutUnder(typeof(X_Window_Product_Sales_Detail), "m_Right", "m_Contents_Label", "m_Page_Label", "m_NextPage_Btn", "m_PrevPage_Btn");
            w.PutUnder(typeof(X_Window_Product_Sales_Detail), "m_Float", "m_Float_Sprite", "m_Float_NotHave");

            // Each tab component's widgets sit on its tab page.
            w.MoveContentOf(w.Get<Window_Company_Information>(), w.Content(typeof(Window_Company), "m_Content_Information"));
            // The product list tab's widgets go onto Window_Company's m_Content_ProductAll page,
            // beside those of the information and setup tabs.
            w.MoveContentOf(w.Get<Window_Company_ProductAll>(), w.Content(typeof(Window_Company), "m_Content_ProductAll"));
            w.MoveContentOf(w.Get<Window_Company_Setup>(), w.Content(typeof(Window_Company), "m_Content_Setup"));
            // Window_Local_Status's three tab components move onto its three m_Content_ pages.
            // Those same pages then get the atlas holders whose m_Window is set to the region
            // window.
            w.MoveContentOf(w.Get<Window_Local_Status_Information>(), w.Content(typeof(Window_Local_Status), "m_Content_Information"));
            w.MoveContentOf(w.Get<Window_Local_Status_Branch>(), w.Content(typeof(Window_Local_Status), "m_Content_Branch"));
            w.MoveContentOf(w.Get<Window_Local_Status_Product>(), w.Content(typeof(Window_Local_Status), "m_Content_Product"));
            // The region window's pages carry the holders that enable their tab while the page shows.
            GameObject wLocal = w.Get<Window_Local_Status>().gameObject;
            ((Atlas_Resource_Local_Status_Information)w.HelperOn(w.Content(typeof(Window_Local_Status), "m_Content_Information"), typeof(Atlas_Resource_Local_Status_Information))).m_Window = wLocal;
            ((Atlas_Resource_Local_Status_Branch)w.HelperOn(w.Content(typeof(Window_Local_Status), "m_Content_Branch"), typeof(Atlas_Resource_Local_Status_Branch))).m_Window = wLocal;
            ((Atlas_Resource_Local_Status_Product)w.HelperOn(w.Content(typeof(Window_Local_Status), "m_Content_Product"), typeof(Atlas_Resource_Local_Status_Product))).m_Window = wLocal;
            // fl[0], marked Farm above, fills the farm page, and fl[1] fills the lab page.
            w.MoveContentOf(fl[0], w.Content(typeof(Window_Global_Farm_Lab), "m_FL_Farm_Content"));
            w.MoveContentOf(fl[1], w.Content(typeof(Window_Global_Farm_Lab), "m_FL_Lab_Content"));
            // Lobby and its OnClick component share one page, and so do Cultivation and its
            // OnClick component.
            w.MoveContentOf(w.Get<Window_Room_Lobby>(), w.Content(typeof(Window_Room), "m_Content1_Lobby"));
            w.MoveContentOf(w.Get<Window_Room_Lobby_OnClick>(), w.Content(typeof(Window_Room), "m_Content1_Lobby"));
            w.MoveContentOf(w.Get<Window_Room_Cultivation>(), w.Content(typeof(Window_Room), "m_Content2_Cultivation"));
            w.MoveContentOf(w.Get<Window_Room_Cultivation_OnClick>(), w.Content(typeof(Window_Room), "m_Content2_Cultivation"));

            // Each widget under the group, page or panel that the code shows and hides with it.
            w.Nest(typeof(Panel_MainControl), "m_Global", "m_Global_VisualStatistics", "m_Local");
            // The cash store's tab contents take their items. m_RestoreItem goes onto the diamond
            // tab, and its m_RestoreItem_ parts then go under it, so the restore parts sit on the
            // diamond tab too.
            Type store = typeof(X_Window_Cash_Store);
            w.MoveUnder(store, w.Content(store, "m_Content_Money"), "m_Heart");
            w.MoveUnder(store, w.Content(store, "m_Content_HIGH"), "m_HIGH", "m_GAMEMONEY");
            w.MoveUnder(store, w.Content(store, "m_Content_Diamond"), "m_Diamond", "m_RestoreItem", "m_RestoreDesc");
            w.MoveUnder(store, w.Content(store, "m_RestoreItem"), "m_RestoreItem_");
            w.MoveUnder(store, w.Content(store, "m_Content_FREE"), "m_FREE");
            // There are twelve pairs. The first string completes the info type's name, and the
            // second is the inventory panel that this kind of item shows on.
            foreach (string[] info in new string[][] { new[] { "Client", "m_Client_Info_Panel" }, new[] { "Door", "m_Door_Info_Panel" },
                new[] { "Chair", "m_Chair_Info_Panel" }, new[] { "BGM", "m_BGM_Info_Panel" }, new[] { "Weed", "m_WEED_Info_Panel" },
                new[] { "Safe", "m_Safe_Info_Panel" }, new[] { "Fan", "m_Fan_Info_Panel" }, new[] { "Pot", "m_Pot_Info_Panel" },
                new[] { "Soil", "m_Soil_Info_Panel" }, new[] { "Nutrition", "m_Nutrition_Info_Panel" },
                new[] { "Light", "m_Light_Info_Panel" }, new[] { "Gem", "m_Gem_Info_Panel" } })
            {
                // The chosen item's labels, pictures and buttons sit on the info's own panel, shown once an item is chosen.
                Component c = w.FindComponent(Type.GetType("GameLogic.X_Window_Room_Inventory_Common_" + info[0] + "_Info, Game"));
                // The info type is looked up by an assembly-qualified name built from info[0];
                // "Gem" gives "GameLogic.X_Window_Room_Inventory_Common_Gem_Info, Game". Its
                // content moves to its own m_Info_Panel and then to the inventory panel for that
                // kind. For Weed, both are m_WEED_Info_Panel through the earlier hand entry.
                w.MoveContentOf(c, SceneWiring.FieldObject(c, "m_Info_Panel"));
                w.MoveContentOf(c, w.Content(inv, info[1]));
                // c.GetType() is the concrete info class, so the unlock button and label are taken
                // from that class's fields.
                w.PutUnder(c.GetType(), "m_UnlockNow_Btn", "m_UnlockNow_Value_Label");
                // The simple and the detailed bonus view, each with its button, under the holder the game switches.
                w.MoveFields(c.GetType(), SceneWiring.FieldObject(c, "m_BuffInfo_Simple_BG"), "m_BuffInfo_Simple_ShowDetail_Btn", "m_BuffInfo_Simple_Label");
                w.MoveFields(c.GetType(), SceneWiring.FieldObject(c, "m_BuffInfo_Detail_BG"), "m_BuffInfo_Detail_ShowSimple_Btn", "m_BuffInfo_Detail_12_Label");
                w.MoveFields(c.GetType(), SceneWiring.FieldObject(c, "m_Info1_Simpe_BG"), "m_Info1_Simpe_OpenDatail", "m_Info1_Simpe_FlavorType_Sprite");
                w.MoveFields(c.GetType(), SceneWiring.FieldObject(c, "m_Info2_Detail_BG"), "m_Info2_Detail_CloseDetail", "m_Info2_Detail_Buff12_Label");
            }
            // Only the gem info has craft and buy buttons. Their arrow sprites and cost parts go
            // under them.
            w.PutUnder(typeof(X_Window_Room_Inventory_Common_Gem_Info), "m_CraftBtn", "m_CraftGem_Prev_Sprite", "m_CraftGem_Next_Sprite");
            w.PutUnder(typeof(X_Window_Room_Inventory_Common_Gem_Info), "m_Buy_Btn", "m_Buy_CostType_Sprite", "m_Buy_CostValue_Label");
            // The seed categories show with the seed panel only.
            w.Content(inv, "m_Seed_Info_Category_Panel").SetActive(false);
            // The category panel was switched off just above, so the seed categories it receives
            // stay hidden until the seed panel's code shows them.
            Type seed = typeof(X_Window_Room_Inventory_Common_Seed_Info);
            // The four seed targets are the panels handed to the seed info's m_Category_Panel,
            // m_Info_Panel, m_Info_Ex_Panel and m_Info_ViewImage_Panel. Each group of seed fields
            // ends up on the panel the seed info toggles.
            w.MoveFields(seed, w.Content(inv, "m_Seed_Info_Category_Panel"), "m_Category_0_Normal_Btn", "m_Category_8_Flag_Lock_Icon");
            w.MoveFields(seed, w.Content(inv, "m_Seed_Info_Panel"), "m_Buy_Btn", "m_Selected_Seed_TypeFlavor_Label");
            w.MoveFields(seed, w.Content(inv, "m_Seed_Info_Ex_Panel"), "m_View_Back_Btn", "m_Buff12_Value_Label");
            w.MoveFields(seed, w.Content(inv, "m_Seed_Info_Image_Panel"), "m_ViewImage_1_Seed", "m_ViewImage_6_Weed");
            // The seed upgrade button takes its probability, cost type and cost value.
            w.PutUnder(seed, "m_Upgrade_Btn", "m_Upgrade_Probability_Value_Label", "m_Upgrade_CostType_Sprite", "m_Upgrade_CostValue_Label");
            w.Nest(typeof(Window_Room_Cultivation), "m_Safe", "m_Safe_Control_Panel", "m_vSlot", "m_vSlot_Control_Panel",
                "m_vSlot_Operation_Panel", "m_vSlot_Vital_Panel", "m_vSlot_Water_Panel", "m_vSlot_TimeLeft");
            // The room has five slots, numbered by ToString("00") from 00 to 04. For i = 3, the
            // water panel is "m_vSlot_Water_Panel_03" and its button is "m_vSlot_Watering_Btn_03".
            for (int i = 0; i < 5; i++)
            {
                string n = i.ToString("00");
                w.PutUnder(typeof(Window_Room_Cultivation), "m_vSlot_Water_Panel_" + n, "m_vSlot_Watering_Btn_" + n,
                    "m_vSlot_Watering_Lock_" + n, "m_vSlot_Watering_Help1_" + n, "m_vSlot_Watering_Help2_" + n);
                // A slot's plant and its seed's card sit on the buttons the game hides while the slot has no seed.
                w.PutUnder(typeof(Window_Room_Cultivation), "m_vSlot_Plant_Weed_Btn_" + n, "m_vSlot_Plant_Weed_Sprite_Main_" + n,
                    "m_vSlot_Plant_Weed_Sprite_Sub1_" + n, "m_vSlot_Plant_Weed_Sprite_Sub2_" + n);
                w.PutUnder(typeof(Window_Room_Cultivation), "m_vSlot_Seed_Info_Btn_" + n, "m_vSlot_Seed_Info_BG_Sprite_" + n,
                    "m_vSlot_Seed_Info_Seed_Sprite_" + n, "m_vSlot_Seed_Info_Star_Sprite_" + n);
            }
            // The lobby's three door sizes are nested among its content.
            w.Nest(typeof(Window_Room_Lobby), "m_Door_2Size", "m_Door_4Size", "m_Door_6Size");
            Type branch = typeof(Window_Local_Status_Branch);
            // Each branch sub-tab's fields move onto that sub-tab's content page. The Seed Hunter
            // page also gets its locked and unlocked views nested, and the unlock cost under the
            // key button.
            w.MoveFields(branch, w.Content(branch, "m_SubTab_Info_Content"), "m_Branch_BG_Icon", "m_Branch_Next_L_MAX");
            w.MoveFields(branch, w.Content(branch, "m_SubTab_WM_Content"), "m_Branch_WO_Icon", "m_Branch_Marketer_ExistExpert");
            w.MoveFields(branch, w.Content(branch, "m_SubTab_L_Content"), "m_Branch_LO_Icon", "m_Branch_Enemy_MarketShare_Label");
            w.MoveFields(branch, w.Content(branch, "m_SubTab_SeedHunter_Content"), "m_SubTab_SeedHunter_AlreadyGet", "m_Seed_Hunter_Unlocked_Seed_Type_Name_Label");
            w.Nest(branch, "m_Seed_Hunter_Locked_Seed", "m_Seed_Hunter_Unlocked_Seed");
            w.PutUnder(branch, "m_Seed_Hunter_Locked_Seed_Key_Open_Btn", "m_Seed_Hunter_Unlock_Cost_Heart_Value_Label");
            Type gi = typeof(Window_Global_Inventory);
            // CEOItem and Specialist then place their item info on their own info panels below.
            w.MoveContentOf(w.Get<Window_Global_Inventory_Ability>(), w.Content(gi, "m_Contents1"));
            w.MoveContentOf(w.Get<Window_Global_Inventory_CEOItem>(), w.Content(gi, "m_Contents2"));
            w.MoveContentOf(w.Get<Window_Global_Inventory_Specialist>(), w.Content(gi, "m_Contents3"));
            // Zoltar's result, wait and question groups are nested, and the rotary's screen tab is
            // nested after it.
            w.Nest(typeof(UI_Event_Zoltar), "m_Result", "m_Wait", "m_Q1", "m_Q1_Money", "m_Q1_Ticket", "m_Q2", "m_Q2_Add1_Root", "m_Q2_Add2_Root");
            w.Nest(typeof(UI_Event_Rotary), "m_Tab_The_Screen");
            // The task board's parts slide with the task on it (hidden while the board is).
            w.MoveFields(typeof(Panel_Task), w.Content(typeof(Panel_Task), "m_Task"), "m_Task_icon_Completed_Mark", "m_Task_Region_AutoSelection_HeartValue_Label");
            // The rotary's yes and no buttons sit on its question.
            w.PutUnder(typeof(UI_Event_Rotary), "m_Question", "m_YesBtn", "m_NoBtn");
            // A chosen item's picture, text, prices and buttons sit on its info panel, shown once an item is chosen.
            w.MoveFields(typeof(Window_Local_Status_Product), w.Content(typeof(Window_Local_Status_Product), "m_ProductItem_Info_Panel"), "m_Text_Label", "m_AddProductLineValue_Label");
            // The company product list's fields move onto its own info panel, the same way as the
            // region product list's above.
            w.MoveFields(typeof(Window_Company_ProductAll), w.Content(typeof(Window_Company_ProductAll), "m_ProductItem_Info_Panel"), "m_Text_Label", "m_Detail_Lock_Sprite");
            w.MoveFields(typeof(Window_Global_Inventory_CEOItem), w.Content(typeof(Window_Global_Inventory_CEOItem), "m_CEOItem_Info_Panel"), "m_BG_Icon", "m_EffectLabel_MAX_HEART_UP");
            w.MoveFields(typeof(Window_Global_Inventory_Specialist), w.Content(typeof(Window_Global_Inventory_Specialist), "m_ExpertItem_Info_Panel"), "m_BG_Icon", "m_EffectLabel_4");
            // Prices and values sit on the button or picture they belong to.
            foreach (Type t in new Type[] { typeof(Window_Global_Inventory_CEOItem), typeof(Window_Global_Inventory_Specialist), typeof(Window_Local_Status_Product) })
            {
                // The three types share the buy, unlock and effect field names, so one loop places
                // these parts for all of them.
                w.PutUnder(t, "m_Buy_Btn", "m_Buy_Label", "m_BuyType_Icon", "m_BuyValue_Label");
                w.PutUnder(t, "m_Unlock_Now_Btn", "m_Unlock_Now_Value_Label");
                // There are four effect slots, 1 to 4. The value labels go under the effect
                // sprite, then the effect label goes under the value label, so for i = 2
                // m_EffectLabel_2 ends up two levels below m_EffectSprite_2. The order of the two
                // calls builds that chain.
                for (int i = 1; i <= 4; i++)
                {
                    w.PutUnder(t, "m_EffectSprite_" + i, "m_EffectSprite_" + i + "_Value_Label", "m_EffectSprite_" + i + "_Value_Unknown_Label");
                    w.PutUnder(t, "m_EffectSprite_" + i + "_Value_Label", "m_EffectLabel_" + i);
                }
            }
            // Only CEOItem has the extra MAX_HEART_UP effect pair.
            w.PutUnder(typeof(Window_Global_Inventory_CEOItem), "m_EffectSprite_MAX_HEART_UP", "m_EffectLabel_MAX_HEART_UP");
            w.PutUnder(typeof(Window_Local_Status_Product), "m_AddProductLine_Btn", "m_AddProductLine_Label", "m_AddProductLineType_Icon", "m_AddProductLineValue_Label");
            Type flm = typeof(Window_Global_FL_Management);
            // The farm/lab buy, workers, upgrade and hire controls each take their icon, prices
            // and discount.
            w.PutUnder(flm, "m_Buy", "m_Buy_Icon", "m_Buy_Label", "m_Buy_Money_Label");
            w.PutUnder(flm, "m_FL_Workers_Value", "m_FL_Workers_Value_Label");
            w.PutUnder(flm, "m_FL_Upgrade", "m_FL_Upgrade_Icon", "m_FL_Upgrade_Money_Label", "m_FL_Upgrade_Heart_Label", "m_FL_Upgrade_Discount");
            w.PutUnder(flm, "m_FL_Worker_Buy", "m_FL_Worker_Buy_Icon", "m_FL_Worker_Buy_Money_Label", "m_FL_Worker_Buy_Heart_Label", "m_FL_Hire_Discount");
            // A region's open date sits on its legal sign, the market entry's cost and share on the entry button.
            Type lsi = typeof(Window_Local_Status_Information);
            // The information tab's legal date and market entry parts move under their sign and
            // button.
            w.PutUnder(lsi, "m_Legalized_Sprite", "m_Legalized_Date_Label");
            w.PutUnder(lsi, "m_MarketAdvance", "m_MarketAdvance_CostType_Sprite", "m_MarketAdvance_Label_Value", "m_MarketAdvance_PercentageBar", "m_MarketAdvance_Percentage_Label");
            // The crafted gem's picture and name show in the result box.
            w.MoveUnder(typeof(Y_MessageBox_GemCraftReady), w.Content(gom, "m_Y_MessageBox_Gem_Craft_Result"), "m_Y_MessageBox_CraftGem_");
            // The help tips sit on the panels and windows they point at.
            w.MoveUnder(typeof(MyHelpTipManager), panel, "m_P_");
            // Help tips starting m_WL_ go onto the region window, and those starting m_WFL_ onto
            // the farm/lab window.
            w.MoveUnder(typeof(MyHelpTipManager), w.FindObject("Window_Local_Status"), "m_WL_");
            w.MoveUnder(typeof(MyHelpTipManager), wFarmLab, "m_WFL_");
            // So do the tutorial's pointers.
            w.MoveUnder(typeof(InGame_Tutorial), panel, "m_Task_", "m_PanelMainControl_LocalSelect");
            // The tutorial's local-open pointer goes onto Panel_MainControl's m_Local content, and
            // the m_Local_ pointers onto the region window.
            w.MoveUnder(typeof(InGame_Tutorial), w.Content(typeof(Panel_MainControl), "m_Local"), "m_PanelMainControl_LocalOpen");
            w.MoveUnder(typeof(InGame_Tutorial), w.FindObject("Window_Local_Status"), "m_Local_");
            // Parts a player sees that hold no text: the events' screens, the map's spots, the tips, the fade.
            w.Sections.Add(w.FindObject("UI_Event_Zoltar"));
            // The rotary screen, the spot object and the fade screen are listed in Sections
            // alongside Zoltar's screen.
            w.Sections.Add(w.FindObject("UI_Event_Rotary"));
            w.Sections.Add(spot);
            w.Sections.Add(fade);
            foreach (System.Collections.Generic.KeyValuePair<string, GameObject> kv in w.ContentByField)
                if (kv.Key.StartsWith("MyHelpTipManager.m_P_") || kv.Key.StartsWith("MyHelpTipManager.m_W") || kv.Key.StartsWith("InGame_Tutorial.m_"))
                {
                    // The "MyHelpTipManager.m_W" test catches both the m_WL_ and the m_WFL_ tips
                    // moved above. Tutorial pointers are listed as well, but start hidden.
                    w.Sections.Add(kv.Value);
                    if (kv.Key.StartsWith("InGame_Tutorial.m_")) kv.Value.SetActive(false);     // the tour shows its pointers
                }
            // The event worlds and their effects, held off until an event shows them; the pictures that carry content: a plant's
            // ready-to-cut sign and Zoltar's verdict.
            foreach (string s in new string[] { "m_Zoltar_World", "m_Zoltar_Success_Effect", "m_Rotary_World", "m_Rotary_Good_Effect", "m_Rotary_Bad_Effect" })
            {
                // Each event world and each effect starts hidden and is listed in Sections. The
                // PutUnder calls just after this loop put the effects inside their worlds.
                w.Content(typeof(EventWorldManager), s).SetActive(false);
                w.Sections.Add(w.Content(typeof(EventWorldManager), s));
            }
            // Each event's effects sit in its world, hidden with it when the event ends.
            w.PutUnder(typeof(EventWorldManager), "m_Zoltar_World", "m_Zoltar_Success_Effect");
            // The rotary's good and bad effects sit in the rotary world, so hiding the world hides
            // them too.
            w.PutUnder(typeof(EventWorldManager), "m_Rotary_World", "m_Rotary_Good_Effect", "m_Rotary_Bad_Effect");
            // The cut signs of slots 00 to 04 go into Pictures.
            for (int i = 0; i < 5; i++) w.Pictures.Add(w.Content(typeof(Window_Room_Cultivation), "m_vSlot_Operation_Cut_" + i.ToString("00")));
            // Both of Zoltar's verdict labels go into Pictures.
            w.Pictures.Add(w.Content(typeof(UI_Event_Zoltar), "m_Result_Success_Label"));
            w.Pictures.Add(w.Content(typeof(UI_Event_Zoltar), "m_Result_Failed_Label"));
            // The bars the game fills by their size: a slot's water, life and nutrition, a client's friendship.
            for (int i = 0; i < 5; i++)
                foreach (string s in new string[] { "m_vSlot_Water_PercentageBar_", "m_vSlot_Vital_Vital_PercentageBar_", "m_vSlot_Vital_Nutrition_PercentageBar_" })
                    w.SizeBars.Add(w.Content(typeof(Window_Room_Cultivation), s + i.ToString("00")));
            // The loop above adds fifteen bars (five slots times three kinds), and the client
            // friendship bar makes sixteen.
            w.SizeBars.Add(w.Content(typeof(X_Window_Room_Inventory_Common_Client_Info), "m_Info_FriendShip_Bar"));
            // The door's waiting clients take a press.
            foreach (System.Collections.Generic.KeyValuePair<string, GameObject> kv in w.ContentByField)
                if (kv.Key.StartsWith("Window_Room_Lobby.m_Door_") && kv.Key.Contains("_Visition_")) kv.Value.AddComponent<BoxCollider>();
            // So do Zoltar's answers.
            foreach (string s in new string[] { "m_Q1_Money_Yes", "m_Q1_Money_No", "m_Q1_Money_UseTickMode" })
                w.Content(typeof(UI_Event_Zoltar), s).AddComponent<BoxCollider>();

            // The farm/lab window opens on its farm page.
            w.Content(typeof(Window_Global_Farm_Lab), "m_FL_Lab_Content").SetActive(false);

            // List templates: the scene's item 00 sits in its container, the clones go there too (the code finds them there).
            ListTemplate(w, typeof(Window_Company_ProductAll), "m_Product_Item_InstantObject", "m_Product_ItemTable_Offset", "Products Item 00");
            // The region product list uses the same field names and the same item name as the
            // company product list.
            ListTemplate(w, typeof(Window_Local_Status_Product), "m_Product_Item_InstantObject", "m_Product_ItemTable_Offset", "Products Item 00");
            ListTemplate(w, typeof(X_Window_Recently_Sell_Info_Detail), "m_SellList_Item_InstantObject", "m_SellList_ItemTable_Offset", "Sell Detail Info List Item 00");
            ListTemplate(w, typeof(X_Window_Room_Inventory_Common), "m_RoomInventory_Item_InstantObject", "m_RoomInventory_ItemTable_Offset", "Room Inventory Item 00");
            // Only this call keeps the returned template. Its label is reached by the relative
            // path "Item/2_Region_UILabel" to disable its localizer.
            GameObject regionItem = ListTemplate(w, typeof(X_Window_Company_Detail), "m_RegionList_Item_InstantObject", "m_RegionList_ItemTable_Offset", "Company Detail Region List Item 00");
            ((Behaviour)w.HelperOn(regionItem.transform.Find("Item/2_Region_UILabel").gameObject, typeof(Custom_UILocalize))).enabled = false;

            // ---- helper components on content ----
            for (int i = 0; i < s_Helpers.GetLength(0); i++)
            {
                // Each row holds four columns: owner type, field name, helper type and enabled
                // flag. The casts must match the types written in s_Helpers.
                Type owner = (Type)s_Helpers[i, 0];
                string field = (string)s_Helpers[i, 1];
                Type comp = (Type)s_Helpers[i, 2];
                // Rows whose owner has no component in this scene are skipped entirely, and no
                // helper is added for them.
                if (w.FindComponent(owner) == null) continue;
                // Helper is called with the owner, field and helper type, so the helper lands on
                // that field's content.
                w.Helper(owner, field, comp);
                // Rows marked true keep their helper enabled. Rows marked false go on to disable
                // it.
                if ((bool)s_Helpers[i, 3]) continue;
                // Every instance of the owner is visited, so Window_Global_FL_Management, which
                // has two instances, has the localizer disabled on both instances' labels.
                foreach (Component c in w.Components(owner))
                {
                    GameObject go = SceneWiring.FieldObject(c, field);
                    // A field with no content object is skipped. Otherwise the helper found on it
                    // is switched off.
                    if (go != null) ((Behaviour)go.GetComponent(comp)).enabled = false;
                }
            }
            // The totals on the status panel show plain numbers; the extra-money label keeps its sign and arrow.
            foreach (string s in new string[] { "m_Money_Label", "m_HIGH_Label", "m_Diamond_Label" })
            {
                // Helper returns the counter component itself. A null result skips the row.
                SmoothNumberCounting_For_UILabel counter = (SmoothNumberCounting_For_UILabel)w.Helper(typeof(Panel_Status), s, typeof(SmoothNumberCounting_For_UILabel));
                if (counter == null) continue;
                // Both symbol flags are cleared on the three totals; the extra-money counter is
                // not in this list.
                counter.m_bShow_Symbol_Plus_Minus = false;
                counter.m_bShow_Symbol_UpDn = false;
            }
            // The lobby has six chairs, 00 to 05, and each chair's emotion sprite gets a
            // MyLobbyClientIconMesg.
            for (int i = 0; i < 6; i++)
                w.Helper(typeof(Window_Room_Lobby), "m_vChair_Client_Emotion_Sprite_" + i.ToString("00"), typeof(MyLobbyClientIconMesg));
            // Panel_Status money, heart, HIGH and diamond sprites carry two TweenScale each.
            foreach (string s in new string[] { "m_Money_Sprite", "m_Heart_Sprite", "m_HIGH_Sprite", "m_Diamond_Sprite" })
            {
                // A missing sprite returns null and is skipped.
                GameObject go = w.Content(typeof(Panel_Status), s);
                // Each sprite ends with at least two TweenScale components. With none, two are
                // added; with one, one is added; with two or more, it is left as is.
                if (go != null && go.GetComponents<TweenScale>().Length < 2)
                {
                    if (go.GetComponents<TweenScale>().Length == 0) go.AddComponent<TweenScale>();
                    go.AddComponent<TweenScale>();
                }
            }
            // This second wiring pass runs after the helper components above exist, including
            // InputComanyName and ShowHideControl_Panel_Task, whose handed fields are read below.
            w.Wire();
            // Inspector values the scene held: the company-name field submits to InputComanyName, writes in the company window's
            // name label and shows its hint while unnamed; the setup tab offers the three languages of Localization.txt.
            InputComanyName companyName = w.Get<InputComanyName>();
            // The input's label is set to the handed target label, the company window's name
            // label.
            companyName.m_Input.label = companyName.m_TargetLabel;
            // The EventDelegate names the method "OnSubmit" on companyName as a submit handler of
            // the input.
            companyName.m_Input.onSubmit.Add(new EventDelegate(companyName, "OnSubmit"));
            // m_strLocalizeID is set here, before the localizer key below copies it.
            companyName.m_strLocalizeID = "UI_MyCompanyName_NotSet";
            // The name label is the field's own: its localizer gives the field that hint (defaultText) in the current language.
            companyName.m_TargetLabel.transform.SetParent(companyName.m_Input.transform, false);
            ((Custom_UILocalize)w.HelperOn(companyName.m_TargetLabel.gameObject, typeof(Custom_UILocalize))).key = companyName.m_strLocalizeID;
            // The window fade screen fades out over half a second (GOM turns it off once its alpha reaches 0).
            TweenAlpha fadeOut = fade.GetComponent<TweenAlpha>();
            // The fade runs from opaque (1) to clear (0) over 0.5 seconds.
            fadeOut.from = 1f;
            fadeOut.to = 0f;
            fadeOut.duration = 0.5f;
            // The floating amounts (the status panel's, a slot's watering and cut and its cut plant, a sale's, a leaving client's
            // face) fade out over two seconds once the game starts their tween.
            System.Collections.Generic.List<GameObject> amounts = new System.Collections.Generic.List<GameObject>();
            // amounts collects 37 objects: 4 status labels, 18 lobby ones (6 chairs times 3 names)
            // and 15 cultivation ones (5 slots times 3 names).
            foreach (string s in new string[] { "m_Money_Hud_Label", "m_Heart_Hud_Label", "m_HIGH_Hud_Label", "m_Diamond_Hud_Label" })
                amounts.Add(w.Content(typeof(Panel_Status), s));
            for (int i = 0; i < 6; i++)
                foreach (string s in new string[] { "m_vChair_Client_HIGH_Label_", "m_vChair_Client_ADD_HIGH_Label_", "m_vChair_Client_Exit_Face_Sprite_" })
                    amounts.Add(w.Content(typeof(Window_Room_Lobby), s + i.ToString("00")));
            for (int i = 0; i < 5; i++)
                foreach (string s in new string[] { "m_vSlot_Water_Heart_Consume_Label_", "m_vSlot_Operation_Cut_Heart_Consume_Label_",
                    "m_vSlot_Operation_Cut_Weed_" })
                    amounts.Add(w.Content(typeof(Window_Room_Cultivation), s + i.ToString("00")));
            // GetComponent's result is used without a check, so every collected object must
            // already carry a TweenAlpha.
            foreach (GameObject amount in amounts)
            {
                TweenAlpha hudFade = amount.GetComponent<TweenAlpha>();
                hudFade.from = 1f;
                hudFade.to = 0f;
                hudFade.duration = 2f;
                // Each tween is left disabled after its values are set, so it does not play until
                // the game enables it.
                hudFade.enabled = false;
            }
            // All three language flags are set true by one chained assignment.
            Window_Company_Setup setup = w.Get<Window_Company_Setup>();
            setup.m_bEnable_English = setup.m_bEnable_Japanese = setup.m_bEnable_Korean = true;
            // Input setup is done by BuildWorldInput with the main camera, HUD and spot built
            // here. It runs inside the try, before the log.
            BuildWorldInput(w, mainCamera, hud, spot);
            // The build is logged under the name "world".
            WriteLog(w, "world");
        }
        finally
        {
            // End runs whether the build finished or threw, matching the Begin call before the
            // try.
            SceneLoading.End();
        }
    }
}
