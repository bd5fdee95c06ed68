// The two scenes of the game built in code (the host's part; Unity's scene files are not written): level 0, the title,
// and level 1, the world. Which components sit together, which objects start inactive and which fields need a hand link
// follow the game's code in src/.
using System;
using GameLogic;
using UnityEngine;

public static partial class Scenes
{
    public const int TitleLevel = 0;
    public const int WorldLevel = 1;

    /// <summary>The wiring of the scene loaded last (its objects, the content made for each field, a log of the links).</summary>
    public static SceneWiring Current { get; private set; }

    /// <summary>Registers both builders for Application.LoadLevel and the script execution order the project sets.</summary>
    public static void Register()
    {
        SceneWiring.Install();
        // GameLogicData.Start (the OnGameInit/OnGameLoaded chain) runs after every other Start of the world.
        EnginePlayer.SetExecutionOrder(typeof(GameLogicData), 100);
        Application.RegisterLevelBuilder(TitleLevel, BuildTitle, "GameStartScene");
        Application.RegisterLevelBuilder(WorldLevel, BuildWorld, "GameWorld");
    }

    // EXAMPLE_WIRING_LOG=<file>: the wiring of each scene built is appended there (one line a field).
    static void WriteLog(SceneWiring w, string scene)
    {
        string file = Environment.GetEnvironmentVariable("EXAMPLE_WIRING_LOG");
        if (string.IsNullOrEmpty(file)) return;
        System.IO.File.AppendAllLines(file, new string[] { "# " + scene });
        System.IO.File.AppendAllLines(file, w.Log);
    }

    // ---- level 0: the title --------------------------------------------------------------------------

    /// <summary>Level 0: one object carrying GameStartScene, GameCustomStory, GameCustomLoadingMesg and
    /// My_Leaderboard_Android, its panels and buttons as scene content.</summary>
    public static void BuildTitle()
    {
        SceneLoading.Begin();
        try
        {
            SceneWiring w = new SceneWiring();
            Current = w;
            GameObject title = w.Add("GameStartScene", null, true,
                typeof(GameStartScene), typeof(GameCustomStory), typeof(GameCustomLoadingMesg), typeof(My_Leaderboard_Android));
            // The scene shows the opening warning (when there is no save yet).
            title.GetComponent<GameStartScene>().m_bUse_Warning = true;

            // One story panel and one Go button, named differently by the two components.
            w.Hand(typeof(GameCustomStory), "m_Panel_Story", () => w.Content(typeof(GameStartScene), "m_Panel_4Story"));
            w.Hand(typeof(GameCustomStory), "m_Go_Btn", () => w.Content(typeof(GameStartScene), "m_4StoryGo_Btn"));
            w.Wire();

            // Layout: which panel each part sits on.
            Type gs = typeof(GameStartScene);
            w.MoveUnder(gs, w.Content(gs, "m_Panel_1Warning"), "m_1Company_");
            w.MoveUnder(gs, w.Content(gs, "m_Panel_2Title"), "m_2Title_");
            w.MoveUnder(gs, w.Content(gs, "m_Panel_3Credit"), "m_3Credit_", "m_Credit_Korea_");
            w.MoveUnder(gs, w.Content(gs, "m_Panel_4Story"), "m_4Story");
            w.MoveUnder(gs, w.Content(gs, "m_AGREE_MessageBox"), "m_AGREE_CheckMark", "m_AGREE_ContinueBtn");
            w.MoveUnder(typeof(GameCustomStory), w.Content(gs, "m_Panel_4Story"), "m_");
            w.MoveUnder(typeof(GameCustomLoadingMesg), w.Content(gs, "m_Panel_Loading"), "m_");
            w.MoveUnder(typeof(GameCustomLoadingMesg), w.Content(typeof(GameCustomLoadingMesg), "m_0_Text_Contents"), "m_0_Text_Contents_Label");

            // The screens a player sees, even those showing only pictures (the credit page shows the credits or the thanks).
            foreach (string panel in new string[] { "m_Panel_1Warning", "m_Panel_2Title", "m_Panel_3Credit", "m_Panel_4Story", "m_Panel_Loading",
                "m_AGREE_MessageBox", "m_3Credit_Credit_Object", "m_3Credit_SpecialThanks_Object" })
                w.Sections.Add(w.Content(gs, panel));
            // The story's pictures, each faded in as the story's camera scrolls down to it.
            foreach (string s in new string[] { "m_1_Story1_Sprite", "m_2_Story2_Sprite", "m_3_Story3_Sprite", "m_4_Gold_Rush_Sprite", "m_5_Story4_Sprite", "m_6_Story5_Sprite" })
                w.Pictures.Add(w.Content(typeof(GameCustomStory), s));
            // The book's picture pages, each shown on its page.
            foreach (string s in new string[] { "m_1_Comparing", "m_2_Annual", "m_3_Colorado_Result", "m_4_Marlboro", "m_5_Vote" })
                w.Pictures.Add(w.Content(typeof(GameCustomLoadingMesg), s));

            // Helper components the scene held on its content.
            // (a localizer the code only borrows to look its key up, held disabled)
            ((Behaviour)w.Helper(typeof(GameCustomLoadingMesg), "m_0_Text_Contents_Label", typeof(Custom_UILocalize))).enabled = false;
            w.Wire();
            BuildTitleInput(w);
            WriteLog(w, "title");
        }
        finally
        {
            SceneLoading.End();
        }
    }
}
