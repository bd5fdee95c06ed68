/*
 * Checks that Custom_UILocalize labels take their text from Localization by key, and that a
 * language change sent to GameWorld_UIEventHandler re-localizes live labels and refills the static
 * UI_Common_String fields. Labels are built by hand as GameObjects carrying a UILabel and a
 * Custom_UILocalize, and a frame runs before any label text is read. The constructor and Dispose
 * both set English, so each test starts and ends in English whatever order the tests run in.
 */
using System.Reflection;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LocalizationTests : GameTestBase
    {
        public LocalizationTests()
        {
            // The language outlives an engine reset, as NGUI's Localization outlives a level load.
            Localization.instance.currentLanguage = "Lang_English";
        }

        public override void Dispose()
        {
            Localization.instance.currentLanguage = "Lang_English";
            base.Dispose();
        }

        /// <summary>
        /// The text is set before Custom_UILocalize is added, so a label with an empty key can take
        /// that text as its key.
        /// </summary>
        static Custom_UILocalize Label(string name, string key, string text = null)
        {
            GameObject go = new GameObject(name);
            UILabel label = go.AddComponent<UILabel>();
            if (text != null) label.text = text;
            Custom_UILocalize loc = go.AddComponent<Custom_UILocalize>();
            loc.key = key;
            return loc;
        }

        [Fact]
        public void A_label_shows_the_text_of_its_key_and_a_label_without_a_key_uses_its_text_as_the_key()
        {
            Custom_UILocalize title = Label("Title", "UI_YWIN_TITLE_NOTIFICATION");
            // Empty key with the text UNKNOWN_STRING: after a frame, the text has become the key
            // and the label shows its English text, "Unknown".
            Custom_UILocalize unknown = Label("Unknown", "", "UNKNOWN_STRING");

            EnginePlayer.RunFrame();

            Assert.Equal("Notice", title.GetComponent<UILabel>().text);
            Assert.Equal("Unknown", unknown.GetComponent<UILabel>().text);
            Assert.Equal("UNKNOWN_STRING", unknown.key);
            Assert.Empty(Debug.Exceptions);
        }

        // Window_Company_Setup's language buttons send ChangeLocalization_* to the world's UI event
        // handler: the language changes, every live label is localized again from its current key,
        // and the shared strings (UI_Common_String) are read again; English switches back.
        [Fact]
        public void A_language_change_relocalizes_live_labels_from_their_keys_and_refills_the_shared_strings()
        {
            SceneLoading.Begin();
            GameObject world = new GameObject("GameWorld");
            GameWorld_UIEventHandler handler = world.AddComponent<GameWorld_UIEventHandler>();
            // Each handler field is filled by hand with the objects the language change reaches:
            // the shared-string object, the news panel, and the task panel with its two keyed
            // labels.
            handler.m_String_Object = Label("String_Object", "").gameObject;
            handler.m_Panel_News = new GameObject("Panel_News");
            handler.m_Panel_News.AddComponent<Panel_News>();
            handler.m_Panel_Task = new GameObject("Panel_Task");
            Panel_Task task = handler.m_Panel_Task.AddComponent<Panel_Task>();
            task.m_GAMELOGIC = new GameObject("GAMELOGIC");
            task.m_Task_Content_Label = Label("Task_Content", "Task_Region_Common").gameObject;
            task.m_Task_RegionName_Label = Label("Task_RegionName", "USA_B").gameObject;
            Custom_UILocalize title = Label("Title", "UI_YWIN_TITLE_NOTIFICATION");
            SceneLoading.End();
            EnginePlayer.RunFrame();
            Assert.Equal("Notice", title.GetComponent<UILabel>().text);

            // The live label gets a new key and two shared strings are cleared. The checks below
            // then prove that the switch rebuilt the texts from the current keys instead of
            // keeping the old ones.
            title.key = "UI_YWIN_TITLE_QUESTION";
            UI_Common_String.UI_YWIN_TITLE_NOTIFICATION = null;
            UI_Common_String.str_UNKNOWN_STRING = null;
            // SendMessage calls the handler method by name. No frame runs before the checks, so
            // the whole switch happens inside this call.
            world.SendMessage("ChangeLocalization_Japanese");

            Assert.Equal("Lang_Japanese", Localization.instance.language);
            Assert.Equal("質問", title.GetComponent<UILabel>().text);
            Assert.Equal("この地域の市場に参入します。", task.m_Task_Content_Label.GetComponent<UILabel>().text);
            Assert.Equal("アメリカと周辺地域", task.m_Task_RegionName_Label.GetComponent<UILabel>().text);
            Assert.Equal("お知らせ", UI_Common_String.UI_YWIN_TITLE_NOTIFICATION);
            Assert.Equal("不明", UI_Common_String.str_UNKNOWN_STRING);

            world.SendMessage("ChangeLocalization_Korean");
            Assert.Equal("질문", title.GetComponent<UILabel>().text);
            Assert.Equal("미국 및 주변 지역", task.m_Task_RegionName_Label.GetComponent<UILabel>().text);
            Assert.Equal("알림", UI_Common_String.UI_YWIN_TITLE_NOTIFICATION);
            // Switching back to English re-localizes from the same keys, so the title shows
            // "Question" rather than the first "Notice".
            world.SendMessage("ChangeLocalization_English");
            Assert.Equal("Question", title.GetComponent<UILabel>().text);

            // Every shared string has its text: a key missing from Localization.txt would leave
            // the key itself, which for these fields is the field's own name.
            foreach (FieldInfo f in typeof(UI_Common_String).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // promotionProduct is declared but neither filled nor read anywhere.
                if (f.FieldType != typeof(string) || f.Name == "promotionProduct") continue;
                // Non-string fields are skipped above. Each remaining field must hold non-empty
                // text that differs from its own name, the value the key fallback would leave
                // behind.
                string value = (string)f.GetValue(null);
                Assert.False(string.IsNullOrEmpty(value), f.Name);
                Assert.NotEqual(f.Name, value);
            }
            Assert.Empty(Debug.Exceptions);
        }
    }
}
