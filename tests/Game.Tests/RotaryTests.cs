/*
 * Builds the prize wheel's objects by hand between SceneLoading.Begin and End, and links them as
 * the scene would. It then spawns the wheel from a room and plays it through: the wheel spins up,
 * a mouse click shoots the sphere, and frames run until the result screen shows. Finally it checks
 * the slot lit by the wheel's final angle, and checks the good or bad effect against that slot's
 * prize label.
 */
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The prize wheel: EventWorldManager, UI_Event_Rotary, the wheel (EventWorld_Rotary_PlanBG) and the
    /// shot (EventWorld_Rotary_Sphere), built by hand with the links the scene holds; the game logic object is
    /// left inactive, as only its data and sound links are read.</summary>
    public class RotaryTests : GameTestBase
    {
        /// <summary>
        /// Creates a new object with the given components added in order, for links that only need
        /// an object or a single widget.
        /// </summary>
        static GameObject Child(string name, params System.Type[] components)
        {
            GameObject go = new GameObject(name);
            foreach (System.Type t in components) go.AddComponent(t);
            return go;
        }

        [Fact]
        public void The_wheel_spins_up_takes_the_shot_and_stops_on_the_slot_of_its_angle()
        {
            SceneLoading.Begin();
            GameObject gameLogic = new GameObject("GAMELOGIC");
            // Kept inactive so that its components are only read as data and links.
            gameLogic.SetActive(false);
            GameLogicData_LoadSave data = gameLogic.AddComponent<GameLogicData_LoadSave>();
            data.m_S_Rank = 1;
            GameWorld_CustomSoundManager sound = Child("CustomSoundManager").AddComponent<GameWorld_CustomSoundManager>();
            sound.m_GAMELOGIC = gameLogic;
            gameLogic.AddComponent<GameOnOffManager>().m_CustomSoundManager = sound.gameObject;

            EventWorldManager events = new GameObject("EventWorld").AddComponent<EventWorldManager>();
            UI_Event_Rotary ui = new GameObject("UI_Event_Rotary").AddComponent<UI_Event_Rotary>();
            // The wheel needs a FixedJoint, which holds the shot once it lands; the sphere needs a
            // renderer and a Rigidbody.
            EventWorld_Rotary_PlanBG wheel = Child("Rotary_PlanBG", typeof(FixedJoint)).AddComponent<EventWorld_Rotary_PlanBG>();
            EventWorld_Rotary_Sphere sphere = Child("Rotary_Sphere", typeof(MeshRenderer), typeof(Rigidbody)).AddComponent<EventWorld_Rotary_Sphere>();

            events.m_GAMELOGIC = gameLogic;
            events.m_UI_Event_Rotary = ui.gameObject;
            events.m_EventWorld_Rotary_Sphere = sphere.gameObject;
            events.m_Rotary_World = Child("Rotary_World");
            events.m_Rotary_Good_Effect = Child("Rotary_Good_Effect");
            events.m_Rotary_Bad_Effect = Child("Rotary_Bad_Effect");
            wheel.m_UI_Event_Rotary = ui.gameObject;
            sphere.m_Target_BG = wheel.gameObject;
            sphere.m_Effect_Shooting = Child("Effect_Shooting");

            ui.m_GAMELOGIC = gameLogic;
            ui.m_EVENTWORLD = events.gameObject;
            ui.m_SpendMoneyType_Sprite = Child("SpendMoneyType", typeof(UISprite));
            ui.m_SpendMoneyValue_Label = Child("SpendMoneyValue", typeof(UILabel));
            ui.m_Tab_The_Screen = Child("Tab_The_Screen");
            ui.m_Question = Child("Question");
            ui.m_Result_Tab_The_Screen = Child("Result_Tab_The_Screen");
            ui.m_Rotary_UI_Root = Child("Rotary_UI_Root", typeof(UIWidget));
            GameObject[] slotBG = new GameObject[8];
            GameObject[] slotValue = new GameObject[8];
            // The eight prize slots are numbered fields from 1 to 8, so they are set by reflection
            // from their names. A name with no matching field makes GetField return null and the
            // SetValue call throw.
            for (int i = 0; i < 8; i++)
            {
                slotBG[i] = Child("Prize_BG_" + (i + 1), typeof(UISprite), typeof(TweenColor));
                // All tweens start disabled, so after the spin the only enabled tween marks the
                // lit slot.
                slotBG[i].GetComponent<TweenColor>().enabled = false;
                slotValue[i] = Child("Prize_ValueLabel_" + (i + 1), typeof(UILabel));
                typeof(UI_Event_Rotary).GetField("m_Prize_BG_" + (i + 1)).SetValue(ui, slotBG[i]);
                typeof(UI_Event_Rotary).GetField("m_Prize_TypeSprite_" + (i + 1)).SetValue(ui, Child("Prize_TypeSprite_" + (i + 1), typeof(UISprite)));
                typeof(UI_Event_Rotary).GetField("m_Prize_ValueLabel_" + (i + 1)).SetValue(ui, slotValue[i]);
            }
            SceneLoading.End();

            GameObject from = new GameObject("Window_Room");
            // Opens the wheel as if from the room window; one frame later the question prompt is
            // shown.
            events.Spawn_Rotary(eGameLocalGameType.None, 1, ref from);
            EnginePlayer.RunFrame();
            Assert.True(ui.m_Question.activeSelf);

            // Paid: InGame_Begin starts the wheel; only at full speed may the player shoot.
            events.Do_Rotary_Begin_Rotate();
            // The wheel is not at full speed right after starting; three seconds bring it there
            // and show the tap screen.
            Assert.False(wheel.IsMaxSpeed());
            EnginePlayer.RunSeconds(3f);
            Assert.True(wheel.IsMaxSpeed());
            Assert.True(ui.m_Tab_The_Screen.activeSelf);

            // The shot is taken; frames then run one at a time, up to 300, until the result screen
            // shows, and the assert after the loop fails if the wheel never stopped.
            EnginePlayer.PressKey(KeyCode.Mouse0);
            int frames = 0;
            while (!ui.m_Result_Tab_The_Screen.activeSelf && frames++ < 30 * 10) EnginePlayer.RunFrame();

            Assert.True(ui.m_Result_Tab_The_Screen.activeSelf, "the wheel never came to rest");
            Assert.False(ui.m_Tab_The_Screen.activeSelf);
            Assert.False(wheel.IsMaxSpeed());
            // Once the sphere has landed, the wheel's joint holds its Rigidbody.
            Assert.Same(sphere.GetComponent<Rigidbody>(), wheel.GetComponent<FixedJoint>().connectedBody);

            // UI_Event_Rotary reads slot (360 - angle) / 45 of the angle the wheel stopped at.
            float angle = wheel.transform.rotation.eulerAngles.z;
            // An angle of 0 becomes 360, so it maps to slot 0 rather than 8: 0 gives (360 - 360) /
            // 45 = 0, while 100 gives 260 / 45 = 5.77, truncated to slot 5.
            if (angle <= 0f) angle += 360f;
            int slot = (int)((360f - angle) / 45f);
            for (int i = 0; i < 8; i++)
                Assert.Equal(i == slot, slotBG[i].GetComponent<TweenColor>().enabled);
            // A prize label of "-" is a losing slot and must show the bad effect; any other label
            // shows the good one.
            bool lost = "-" == slotValue[slot].GetComponent<UILabel>().text;
            Assert.Equal(lost, events.m_Rotary_Bad_Effect.activeSelf);
            Assert.Equal(!lost, events.m_Rotary_Good_Effect.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
