/*
 * Runs a scroll-driven story sequence. While the story panel is active, each frame reads the
 * camera's local y and, as it drops below a falling series of thresholds, fades in story sprites,
 * starts text tweens and typewriter lines, and plays voice clips. Each step fires once, guarded by
 * a private flag. Reset_Story, which calls Reset_CameraPos, rewinds a pass: it puts the camera
 * back at the start, clears every flag, zeroes alphas, restarts the intro tweens and makes sure
 * each typewriter object has the TypewriterEffect that Check_Position later calls. Set_Atlas and
 * Set_NULL_Atlas attach or detach one shared UI atlas on the sprites, and Set_Atlas also picks
 * placard sprite names by system language.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Unity calls Start once and Update every frame on this component. All story progress is held
	/// in the private flags below, and only Reset_Story rewinds it.
	/// </summary>
	public class GameCustomStory : MonoBehaviour
	{
		#region Member

		/// <summary>
		/// Reset_CameraPos restores the camera to this local position. Its y of 8888 is also the
		/// reference for hiding the scroll icon, which Check_Position does once the camera is more
		/// than 150 below it, that is at y under 8738.
		/// </summary>
		private Vector3 m_StartPosition = new Vector3(2968f, 8888f, 0f);
		private Vector3 m_EndPosition = new Vector3(0f, 0f, 0f);
		/// <summary>
		/// Camera local-y thresholds, listed from high to low. The camera's y falls as the story
		/// advances, so Check_Position passes them in this order. Where a Start/End pair brackets a
		/// fade, the sprite alpha goes from 0 at the higher value to 1 at the lower one.
		/// </summary>
		private float m_Start_Story1_Sprite = 8854;
		private float m_Start_Story1 = 8800;
		private float m_End_Story1 = 8560;
		private float m_End_Story2_Sprite = 8018;
		private float m_Start_Story2 = 7794;
		private float m_End_Story2 = 7058;
		private float m_Start_Story3 = 6743;
		private float m_End_Story3 = 5924;
		private float m_Start_Story3_2 = 5800;
		private float m_Start_Story3_3 = 5600;
		private float m_Start_Story3_4 = 5400;
		private float m_Start_Story3_5 = 5000;
		private float m_Start_Story3_6 = 4800;
		private float m_Start_Story4_Sprite = 4602;
		private float m_End_Story4_Sprite = 3813;
		private float m_Start_Story5_Sprite = 2899;
		private float m_End_Story5_Sprite = 2297;
		private float m_Start_Story6_Sprite = 1908;
		private float m_End_Story6_Sprite = 1266;

		private GameStartScene m_0_GameStartScene = null;

		/// <summary>
		/// One-shot flags, one per trigger in Check_Position. Each is set when its step completes,
		/// so its voice and tweens fire once per pass, and Reset_Story clears all twelve. The
		/// numbering does not follow trigger order: flag 43 guards the Gold Rush sprite fade, which
		/// comes after flag 44's fifth typewriter line.
		/// </summary>
		private bool m_Story_Flag_11 = false;
		private bool m_Story_Flag_12 = false;
		private bool m_Story_Flag_13 = false;
		private bool m_Story_Flag_14 = false;
		private bool m_Story_Flag_16 = false;
		private bool m_Story_Flag_2 = false;
		private bool m_Story_Flag_3 = false;
		private bool m_Story_Flag_41 = false;
		private bool m_Story_Flag_43 = false;
		private bool m_Story_Flag_44 = false;
		private bool m_Story_Flag_45 = false;
		private bool m_Story_Flag_46 = false;


		/// <summary>
		/// Update runs Check_Position only while this object is active.
		/// </summary>
		public GameObject m_Panel_Story = null;
		/// <summary>
		/// Reset_Story rewinds and restarts this object's TweenAlpha on every pass.
		/// </summary>
		public GameObject m_Item = null;

		#region Test
		/// <summary>テスト用。</summary>
		public float m_fMusicStartPosition = 0;


		#endregion // Test

		/// <summary>
		/// Reset_Story activates the icon and restarts its fade. Check_Position deactivates it
		/// after the first 150 units of scrolling.
		/// </summary>
		public GameObject m_Scroll_Icon = null;

		public GameObject m_0_Weed_Sprite = null;
		public GameObject m_0_Cheer_Label = null;
		public GameObject m_0_Name_420_Label = null;
		public GameObject m_0_Name_CAANABIS_Label = null;
		public GameObject m_0_Name_GANJA_Label = null;
		public GameObject m_0_Name_GLOBAL_China_Label = null;
		public GameObject m_0_Name_GLOBAL_Hindi_Label = null;
		public GameObject m_0_Name_GLOBAL_Japan_Label = null;
		public GameObject m_0_Name_GLOBAL_Korea_Label = null;
		public GameObject m_0_Name_HEMP_Label = null;
		public GameObject m_0_Name_MARIJUANA_Label = null;
		public GameObject m_0_Name_POT_Label = null;
		public GameObject m_0_Name_WEED_Label = null;

		/// <summary>
		/// Each story sprite is faded by camera position in Check_Position. Its text's TweenScale
		/// stays disabled from Reset_Story until that fade completes.
		/// </summary>
		public GameObject m_1_Story1_Sprite = null;
		public GameObject m_1_Story1_Text1 = null;
		public GameObject m_1_Story1_Text2 = null;

		public GameObject m_2_Story2_Sprite = null;
		public GameObject m_2_Story2_Text1 = null;
		public GameObject m_2_Story2_Text2 = null;

		public GameObject m_3_Story3_Sprite = null;
		public GameObject m_3_Story3_Text1 = null;

		public GameObject m_4_Gold_Rush_Sprite = null;
		public GameObject m_4_Weed_Rush_Sprite = null;
		public GameObject m_4_Product_Sprite = null;
		public GameObject m_4_Gold_Rush_Text1 = null;
		/// <summary>
		/// These typewriter line objects are revealed one at a time at the five thresholds from
		/// m_Start_Story3_2 to m_Start_Story3_6. Reset_Story makes sure each one has a
		/// TypewriterEffect and deactivates it.
		/// </summary>
		public GameObject m_4_Gold_Rush_Typewriter1 = null;
		public GameObject m_4_Gold_Rush_Typewriter2 = null;
		public GameObject m_4_Gold_Rush_Typewriter3 = null;
		public GameObject m_4_Gold_Rush_Typewriter4 = null;
		public GameObject m_4_Gold_Rush_Typewriter5 = null;

		public GameObject m_5_Story4_Sprite = null;
		public GameObject m_5_Story4_Text1 = null;

		public GameObject m_6_Story5_Sprite = null;
		public GameObject m_6_Story5_Text1 = null;

		/// <summary>
		/// Reset_Story shows one of the two labels, depending on the start screen type, and
		/// activates the button.
		/// </summary>
		public GameObject m_Go_Btn = null;
		public GameObject m_Go_Exit_Label = null;
		public GameObject m_Go_Start_Label = null;

		/// <summary>
		/// Set_Atlas picks the sprite names of these placards from the system language.
		/// </summary>
		public GameObject m_Placard_Sprite_No_Dispensary = null;
		public GameObject m_Placard_Sprite_Fair_Dispensary = null;

		/// <summary>
		/// Within this class, only Reset_CameraPos writes this object's position. Check_Position
		/// reads its local y every frame.
		/// </summary>
		public GameObject m_Camera = null;

		/// <summary>
		/// ゲームで使用する音声。
		/// </summary>
		public enum eGameStoryVoiceType
		{
			/// <summary>
			/// Values start at 1, so a zero value matches no case in Play_Voice and plays nothing.
			/// </summary>
			Cheer = 1,
			Freedom_Weed,
			Legalize_It,
			Colorado_Legal,
			Alask_Oregon,
			In_the_Poll,
			Legalization_In_Alask,
			Legalize_In_Two_States,
			Next_Battleground,
			New_GoldRush,
			Bernie_Sanders,
			Justin_Trudeau,
		}
		/// <summary>
		/// 歓声。
		/// </summary>
		public AudioClip m_AudioClip_Cheer = null;
		/// <summary>
		/// Play_Voice's switch picks one of these clips per voice type.
		/// </summary>
		public AudioClip m_AudioClip_Freedom_Weed = null;
		public AudioClip m_AudioClip_Legalize_It = null;
		public AudioClip m_AudioClip_Colorado_Legal = null;
		public AudioClip m_AudioClip_Alask_Oregon = null;
		public AudioClip m_AudioClip_In_the_Poll = null;
		public AudioClip m_AudioClip_Legalization_In_Alask = null;
		public AudioClip m_AudioClip_Legalize_In_Two_States = null;
		public AudioClip m_AudioClip_Next_Battleground = null;
		public AudioClip m_AudioClip_New_GoldRush = null;
		public AudioClip m_AudioClip_Bernie_Sanders = null;
		public AudioClip m_AudioClip_Justin_Trudeau = null;

		#endregion // Member


		#region Function


		/// <summary>
		/// Atlas をセットする。
		/// __StartSceneAtlas
		/// </summary>
		/// <param name="a">atlas1</param>
		public void Set_Atlas(ref UIAtlas a)
		{
			// Unlike Set_NULL_Atlas, nothing here is null-checked, so every listed object must be
			// assigned and carry a UISprite. The ref parameter is only read.
			this.m_0_Weed_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_1_Story1_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_2_Story2_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_3_Story3_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_4_Gold_Rush_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_4_Weed_Rush_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_4_Product_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_5_Story4_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_6_Story5_Sprite.GetComponent<UISprite>().atlas = a;
			this.m_Placard_Sprite_No_Dispensary.GetComponent<UISprite>().atlas = a;
			this.m_Placard_Sprite_Fair_Dispensary.GetComponent<UISprite>().atlas = a;

			// The atlas is assigned first, so the names below are names within atlas a. For
			// example, on a Korean system both placards get the _kr names, and on any language
			// other than Japanese or Korean they get the unsuffixed names.
			switch( Application.systemLanguage )
			{
				case SystemLanguage.Japanese:
					m_Placard_Sprite_No_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_No_Dispensary_Left_Behind_jp";
					m_Placard_Sprite_Fair_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_Fair_Dispensary_Regulations_jp";
					break;
				case SystemLanguage.Korean:
					m_Placard_Sprite_No_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_No_Dispensary_Left_Behind_kr";
					m_Placard_Sprite_Fair_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_Fair_Dispensary_Regulations_kr";
					break;
				default:
					m_Placard_Sprite_No_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_No_Dispensary_Left_Behind";
					m_Placard_Sprite_Fair_Dispensary.GetComponent<UISprite>().spriteName =
						"Title_Fair_Dispensary_Regulations";
					break;
			}
		}
		/// <summary>
		/// Atlas.NULL 化
		/// </summary>
		public void Set_NULL_Atlas()
		{
			// Each GameObject reference is checked before use, so this tolerates unassigned or
			// destroyed objects. The UISprite returned by GetComponent is not checked.
			if (null != this.m_0_Weed_Sprite)
			{
				this.m_0_Weed_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_1_Story1_Sprite)
			{
				this.m_1_Story1_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_2_Story2_Sprite)
			{
				this.m_2_Story2_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_3_Story3_Sprite)
			{
				this.m_3_Story3_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_4_Gold_Rush_Sprite)
			{
				this.m_4_Gold_Rush_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_4_Weed_Rush_Sprite)
			{
				this.m_4_Weed_Rush_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_4_Product_Sprite)
			{
				this.m_4_Product_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_5_Story4_Sprite)
			{
				this.m_5_Story4_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_6_Story5_Sprite)
			{
				this.m_6_Story5_Sprite.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_Placard_Sprite_No_Dispensary)
			{
				this.m_Placard_Sprite_No_Dispensary.GetComponent<UISprite>().atlas = null;
			}

			if (null != this.m_Placard_Sprite_Fair_Dispensary)
			{
				this.m_Placard_Sprite_Fair_Dispensary.GetComponent<UISprite>().atlas = null;
			}
		}
		/// <summary>
		/// ゲームで使用する音声の再生
		/// </summary>
		/// <param name="a">再生する音声の種類。</param>
		private void Play_Voice(eGameStoryVoiceType a)
		{
			// Volume is 0.5 for Cheer, Alask_Oregon, In_the_Poll, Legalization_In_Alask,
			// Legalize_In_Two_States and Next_Battleground, and 1 for the rest. Pitch is 1 in
			// every case. A value with no case plays nothing.
			switch (a)
			{
			case eGameStoryVoiceType.Cheer:
				NGUITools.PlaySound( m_AudioClip_Cheer, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.Freedom_Weed:
				NGUITools.PlaySound( m_AudioClip_Freedom_Weed, 1f, 1f );
				break;
			case eGameStoryVoiceType.Legalize_It:
				NGUITools.PlaySound( m_AudioClip_Legalize_It, 1f, 1f );
				break;
			case eGameStoryVoiceType.Colorado_Legal:
				NGUITools.PlaySound( m_AudioClip_Colorado_Legal, 1f, 1f );
				break;
			case eGameStoryVoiceType.Alask_Oregon:
				NGUITools.PlaySound( m_AudioClip_Alask_Oregon, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.In_the_Poll:
				NGUITools.PlaySound( m_AudioClip_In_the_Poll, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.Legalization_In_Alask:
				NGUITools.PlaySound( m_AudioClip_Legalization_In_Alask, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.Legalize_In_Two_States:
				NGUITools.PlaySound( m_AudioClip_Legalize_In_Two_States, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.Next_Battleground:
				NGUITools.PlaySound( m_AudioClip_Next_Battleground, 0.5f, 1f );
				break;
			case eGameStoryVoiceType.New_GoldRush:
				NGUITools.PlaySound( m_AudioClip_New_GoldRush, 1f, 1f );
				break;
			case eGameStoryVoiceType.Bernie_Sanders:
				NGUITools.PlaySound( m_AudioClip_Bernie_Sanders, 1f, 1f );
				break;
			case eGameStoryVoiceType.Justin_Trudeau:
				NGUITools.PlaySound( m_AudioClip_Justin_Trudeau, 1f, 1f );
				break;
			}
		}

		/// <summary>
		/// カメラを「開始」ポジションに戻す。
		/// </summary>
		public void Reset_CameraPos()
		{
			// Only localPosition is set. Rotation and scale are left as they are.
			this.m_Camera.transform.localPosition = m_StartPosition;
		}
		/// <summary>
		/// ストーリー関連物を初期状態にもっていく
		/// </summary>
		public void Reset_Story( eGameStartScreenType a )
		{
			#region Camera

			// The icon is reactivated so Check_Position can hide it again. The cheer label stays
			// hidden until y drops below m_Start_Story1.
			this.m_Scroll_Icon.SetActive(true);
			this.m_0_Cheer_Label.SetActive(false);

			// Rewinding and then enabling makes the tween replay from its first value, even if it
			// already finished on an earlier pass.
			this.m_Item.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_Item.GetComponent<TweenAlpha>().enabled = true;
			// Clearing every flag re-arms every trigger. Without this, a second pass would skip
			// all voices, fades and tweens.
			m_Story_Flag_11 = false;
			m_Story_Flag_12 = false;
			m_Story_Flag_13 = false;
			m_Story_Flag_14 = false;
			m_Story_Flag_16 = false;
			m_Story_Flag_2 = false;
			m_Story_Flag_3 = false;
			m_Story_Flag_41 = false;
			m_Story_Flag_44 = false;
			m_Story_Flag_43 = false;
			m_Story_Flag_45 = false;
			m_Story_Flag_46 = false;
			// After this the camera y is 8888, which is above every threshold that Check_Position
			// tests. The first frame after a reset therefore fires nothing.
			Reset_CameraPos();
			#endregion // Camera

			#region Story

			#region Sprite
			// Alphas are zeroed so the intro elements start invisible and their tweens fade them
			// in. The story sprites stay at 0 until Check_Position fades them.
			this.m_Scroll_Icon.GetComponent<UISprite>().alpha = 0;

			this.m_0_Name_420_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_CAANABIS_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_GANJA_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_HEMP_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_GLOBAL_China_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_MARIJUANA_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_POT_Label.GetComponent<UILabel>().alpha = 0;
			this.m_0_Name_WEED_Label.GetComponent<UILabel>().alpha = 0;

			this.m_1_Story1_Sprite.GetComponent<UISprite>().alpha = 0;
			this.m_2_Story2_Sprite.GetComponent<UISprite>().alpha = 0;
			this.m_3_Story3_Sprite.GetComponent<UISprite>().alpha = 0;
			this.m_4_Gold_Rush_Sprite.GetComponent<UISprite>().alpha = 0;
			this.m_5_Story4_Sprite.GetComponent<UISprite>().alpha = 0;
			this.m_6_Story5_Sprite.GetComponent<UISprite>().alpha = 0;
			#endregion // Sprite

			#region Turn On

			// The intro tweens are rewound and enabled so they play at once on each reset, unlike
			// the text tweens below, which are left disabled.
			this.m_Scroll_Icon.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_Scroll_Icon.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_420_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_420_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_420_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_420_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_420_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_420_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_CAANABIS_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_CAANABIS_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_CAANABIS_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_CAANABIS_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_CAANABIS_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_CAANABIS_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_GANJA_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_GANJA_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_GANJA_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_GANJA_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_GANJA_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_GANJA_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_HEMP_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_HEMP_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_HEMP_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_HEMP_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_HEMP_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_HEMP_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_GLOBAL_China_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Hindi_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Japan_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_GLOBAL_Korea_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_MARIJUANA_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_POT_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_POT_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_POT_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_POT_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_POT_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_POT_Label.GetComponent<TweenAlpha>().enabled = true;

			this.m_0_Name_WEED_Label.GetComponent<TweenPosition>().ResetToBeginning();
			this.m_0_Name_WEED_Label.GetComponent<TweenPosition>().enabled = true;
			this.m_0_Name_WEED_Label.GetComponent<TweenRotation>().ResetToBeginning();
			this.m_0_Name_WEED_Label.GetComponent<TweenRotation>().enabled = true;
			this.m_0_Name_WEED_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_0_Name_WEED_Label.GetComponent<TweenAlpha>().enabled = true;

			#endregion // Turn On

			#region Text

			// Text tweens are rewound and disabled. Check_Position enables each one only when its
			// sprite fade completes, so none should play yet.
			this.m_1_Story1_Text1.GetComponent<TweenScale>().ResetToBeginning();
			this.m_1_Story1_Text1.GetComponent<TweenScale>().enabled = false;
			this.m_1_Story1_Text2.GetComponent<TweenScale>().ResetToBeginning();
			this.m_1_Story1_Text2.GetComponent<TweenScale>().enabled = false;

			this.m_2_Story2_Text1.GetComponent<TweenScale>().ResetToBeginning();
			this.m_2_Story2_Text1.GetComponent<TweenScale>().enabled = false;
			this.m_2_Story2_Text2.GetComponent<TweenScale>().ResetToBeginning();
			this.m_2_Story2_Text2.GetComponent<TweenScale>().enabled = false;

			this.m_3_Story3_Text1.GetComponent<TweenScale>().ResetToBeginning();
			this.m_3_Story3_Text1.GetComponent<TweenScale>().enabled = false;

			this.m_4_Product_Sprite.GetComponent<TweenScale>().ResetToBeginning();
			this.m_4_Product_Sprite.GetComponent<TweenScale>().enabled = false;

			// The Gold Rush text uses a TweenAlpha rather than a TweenScale. It starts in the same
			// step as the product sprite's scale tween.
			this.m_4_Gold_Rush_Text1.GetComponent<TweenAlpha>().ResetToBeginning();
			this.m_4_Gold_Rush_Text1.GetComponent<TweenAlpha>().enabled = false;

			this.m_5_Story4_Text1.GetComponent<TweenScale>().ResetToBeginning();
			this.m_5_Story4_Text1.GetComponent<TweenScale>().enabled = false;

			this.m_6_Story5_Text1.GetComponent<TweenScale>().ResetToBeginning();
			this.m_6_Story5_Text1.GetComponent<TweenScale>().enabled = false;
			#endregion // Text

			#region Typewriter

			// The component is added only when missing, so repeated resets don't stack copies.
			// Check_Position calls Force_Update on it without a null check.
			if (null == this.m_4_Gold_Rush_Typewriter1.GetComponent<TypewriterEffect>())
			{
				this.m_4_Gold_Rush_Typewriter1.AddComponent<TypewriterEffect>();
			}
			if (null == this.m_4_Gold_Rush_Typewriter2.GetComponent<TypewriterEffect>())
			{
				this.m_4_Gold_Rush_Typewriter2.AddComponent<TypewriterEffect>();
			}
			if (null == this.m_4_Gold_Rush_Typewriter3.GetComponent<TypewriterEffect>())
			{
				this.m_4_Gold_Rush_Typewriter3.AddComponent<TypewriterEffect>();
			}
			if (null == this.m_4_Gold_Rush_Typewriter4.GetComponent<TypewriterEffect>())
			{
				this.m_4_Gold_Rush_Typewriter4.AddComponent<TypewriterEffect>();
			}
			if (null == this.m_4_Gold_Rush_Typewriter5.GetComponent<TypewriterEffect>())
			{
				this.m_4_Gold_Rush_Typewriter5.AddComponent<TypewriterEffect>();
			}

			// These stay hidden until their thresholds. Check_Position activates each one and then
			// calls Force_Update on it.
			this.m_4_Gold_Rush_Typewriter1.SetActive(false);
			this.m_4_Gold_Rush_Typewriter2.SetActive(false);
			this.m_4_Gold_Rush_Typewriter3.SetActive(false);
			this.m_4_Gold_Rush_Typewriter4.SetActive(false);
			this.m_4_Gold_Rush_Typewriter5.SetActive(false);

			#endregion // Typewriter

			#region Button

			// Any other screen type leaves both labels as they were. The button below is activated
			// in every case.
			if( a == eGameStartScreenType.StoryAndNew )
			{
				m_Go_Exit_Label.SetActive( false );
				m_Go_Start_Label.SetActive( true );
			}
			else if( a == eGameStartScreenType.Story )
			{
				m_Go_Exit_Label.SetActive( true );
				m_Go_Start_Label.SetActive( false );
			}
	
			this.m_Go_Btn.SetActive( true );

			#endregion // Button

			#endregion // Story
		}

		/// <summary>
		/// カメラ位置に応じてストーリーを進める。
		/// </summary>
		private void Check_Position()
		{
			// A lower y means further into the story. Every block below is tested each frame, so a
			// large jump in one frame can fire several steps in listed order.
			float a = this.m_Camera.transform.localPosition.y;

			// The check runs only while the icon is active, so it is hidden once per pass.
			if( this.m_Scroll_Icon.active == true )
			{
				if( a + 150.0f < this.m_StartPosition.y )
				{
					this.m_Scroll_Icon.SetActive(false);
				}
			}
			#region Cheer

			// The cheer label and cheer sound fire once, when y first goes below 8800.
			if( false == m_Story_Flag_11)
			{
				if (a < m_Start_Story1)
				{
					this.m_0_Cheer_Label.SetActive(true);
					this.Play_Voice(eGameStoryVoiceType.Cheer);
					m_Story_Flag_11 = true;
				}
			}

			#endregion // Cheer

			#region Story1

			// The fade runs from m_End_Story1 to m_End_Story2_Sprite. For example, b = 8560 - 8018
			// = 542, and at y 8289 we get c = 271 and alpha 0.5. Below 8018 the alpha is pinned to
			// 1, both text tweens restart and the voice plays once.
			if (false == m_Story_Flag_12)
			{
				if (a < m_End_Story1)
				{
					float b = m_End_Story1 - m_End_Story2_Sprite;
					float c = m_End_Story1 - a;
					// d is not clamped. If one frame skips past both thresholds, d goes above 1
					// but is overwritten with 1 just below. Between the thresholds, alpha follows
					// y in both directions, because the flag is set only at the end.
					float d = c / b;

					this.m_1_Story1_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story2_Sprite)
					{
						this.m_1_Story1_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_1_Story1_Text1.GetComponent<TweenScale>().ResetToBeginning();
						this.m_1_Story1_Text1.GetComponent<TweenScale>().enabled = true;

						this.m_1_Story1_Text2.GetComponent<TweenScale>().ResetToBeginning();
						this.m_1_Story1_Text2.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.Freedom_Weed);
						m_Story_Flag_12 = true;
					}
				}
			}

			#endregion // Story1

			#region Story2

			if (false == m_Story_Flag_13)
			{
				if (a < m_Start_Story2)
				{
					// For example, b = 7794 - 7058 = 736, and at y 7426 we get c = 368 and alpha
					// 0.5. Below 7058 the alpha is set to 1, both texts scale in and the voice
					// plays.
					float b = m_Start_Story2 - m_End_Story2;
					float c = m_Start_Story2 - a;
					float d = c / b;

					this.m_2_Story2_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story2)
					{
						this.m_2_Story2_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_2_Story2_Text1.GetComponent<TweenScale>().ResetToBeginning();
						this.m_2_Story2_Text1.GetComponent<TweenScale>().enabled = true;

						this.m_2_Story2_Text2.GetComponent<TweenScale>().ResetToBeginning();
						this.m_2_Story2_Text2.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.Legalize_It);
						m_Story_Flag_13 = true;
					}
				}
			}

			#endregion // Story2

			#region Story3

			if (false == m_Story_Flag_14)
			{
				if (a < m_Start_Story3)
				{
					// For example, b = 6743 - 5924 = 819, and at y 6333.5 the alpha is 0.5.
					// Completion starts the single text tween and the voice.
					float b = m_Start_Story3 - m_End_Story3;
					float c = m_Start_Story3 - a;
					float d = c / b;

					this.m_3_Story3_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story3)
					{
						this.m_3_Story3_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_3_Story3_Text1.GetComponent<TweenScale>().ResetToBeginning();
						this.m_3_Story3_Text1.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.Colorado_Legal);
						m_Story_Flag_14 = true;
					}
				}
			}

			#endregion // Story3


			#region Story4

			if (false == m_Story_Flag_16)
			{
				// The typewriter steps have no fade. Each fires once when y crosses its threshold,
				// at 5800, 5600, 5400, 5000 and 4800. The 5600 step shows its line without a
				// voice.
				if (a < m_Start_Story3_2)
				{
					this.Play_Voice(eGameStoryVoiceType.In_the_Poll);

					m_4_Gold_Rush_Typewriter1.SetActive(true);
					// This relies on Reset_Story having added the TypewriterEffect. Force_Update
					// is called after SetActive(true), on the now active object.
					m_4_Gold_Rush_Typewriter1.GetComponent<TypewriterEffect>().Force_Update();

					m_Story_Flag_16 = true;
				}
			}

			if( false == m_Story_Flag_2 )
			{
				if (a < m_Start_Story3_3)
				{
					m_4_Gold_Rush_Typewriter2.SetActive(true);
					m_4_Gold_Rush_Typewriter2.GetComponent<TypewriterEffect>().Force_Update();
					m_Story_Flag_2 = true;
				}
			}
			if (false == m_Story_Flag_3)
			{
				if (a < m_Start_Story3_4)
				{
					this.Play_Voice(eGameStoryVoiceType.Legalize_In_Two_States);

					m_4_Gold_Rush_Typewriter3.SetActive(true);
					m_4_Gold_Rush_Typewriter3.GetComponent<TypewriterEffect>().Force_Update();
					m_Story_Flag_3 = true;
				}
			}

			if (false == m_Story_Flag_41)
			{
				if (a < m_Start_Story3_5)
				{
					this.Play_Voice(eGameStoryVoiceType.Legalization_In_Alask);

					m_4_Gold_Rush_Typewriter4.SetActive(true);
					m_4_Gold_Rush_Typewriter4.GetComponent<TypewriterEffect>().Force_Update();
					m_Story_Flag_41 = true;
				}
			}

			if (false == m_Story_Flag_44)
			{
				if (a < m_Start_Story3_6)
				{
					this.Play_Voice(eGameStoryVoiceType.Next_Battleground);

					m_4_Gold_Rush_Typewriter5.SetActive(true);
					m_4_Gold_Rush_Typewriter5.GetComponent<TypewriterEffect>().Force_Update();
					m_Story_Flag_44 = true;
				}
			}

			if (false == m_Story_Flag_43)
			{
				if (a < m_Start_Story4_Sprite)
				{
					// For example, b = 4602 - 3813 = 789, and at y 4207.5 the alpha is 0.5.
					// Completion starts the Gold Rush text fade, the product sprite's scale tween
					// and the voice.
					float b = m_Start_Story4_Sprite - m_End_Story4_Sprite;
					float c = m_Start_Story4_Sprite - a;
					float d = c / b;

					this.m_4_Gold_Rush_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story4_Sprite)
					{
						this.m_4_Gold_Rush_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_4_Gold_Rush_Text1.GetComponent<TweenAlpha>().ResetToBeginning();
						this.m_4_Gold_Rush_Text1.GetComponent<TweenAlpha>().enabled = true;

						this.m_4_Product_Sprite.GetComponent<TweenScale>().ResetToBeginning();
						this.m_4_Product_Sprite.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.New_GoldRush);
						m_Story_Flag_43 = true;
					}
				}
			}

			#endregion // Story4


			#region Story5

			if (false == m_Story_Flag_45)
			{
				if (a < m_Start_Story5_Sprite)
				{
					// This step fades m_5_Story4_Sprite. For example, b = 2899 - 2297 = 602, and
					// at y 2598 the alpha is 0.5. Below 2297 its text scales in and the voice
					// plays.
					float b = m_Start_Story5_Sprite - m_End_Story5_Sprite;
					float c = m_Start_Story5_Sprite - a;
					float d = c / b;

					this.m_5_Story4_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story5_Sprite)
					{
						this.m_5_Story4_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_5_Story4_Text1.GetComponent<TweenScale>().ResetToBeginning();
						this.m_5_Story4_Text1.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.Bernie_Sanders);
						m_Story_Flag_45 = true;
					}
				}
			}

			#endregion // Story5

			#region Story6

			if (false == m_Story_Flag_46)
			{
				if (a < m_Start_Story6_Sprite)
				{
					// This step fades m_6_Story5_Sprite. For example, b = 1908 - 1266 = 642, and
					// at y 1587 the alpha is 0.5. Below 1266 its text scales in and the last voice
					// plays.
					float b = m_Start_Story6_Sprite - m_End_Story6_Sprite;
					float c = m_Start_Story6_Sprite - a;
					float d = c / b;

					this.m_6_Story5_Sprite.GetComponent<UISprite>().alpha = d;

					if (a < m_End_Story6_Sprite)
					{
						this.m_6_Story5_Sprite.GetComponent<UISprite>().alpha = 1f;

						this.m_6_Story5_Text1.GetComponent<TweenScale>().ResetToBeginning();
						this.m_6_Story5_Text1.GetComponent<TweenScale>().enabled = true;

						this.Play_Voice(eGameStoryVoiceType.Justin_Trudeau);
						m_Story_Flag_46 = true;
					}
				}
			}

			#endregion // Story6
		}
		#endregion // Function


		#region System

		private void Start()
		{
			// The lookup runs only when the field is still null. GetComponent looks on this same
			// GameObject and gives null if there is no GameStartScene.
			if (null == m_0_GameStartScene)
			{
				m_0_GameStartScene = GetComponent<GameStartScene>();
			}
		}

		private void Update()
		{
            // While the panel is inactive, no triggers are checked. They resume later from the
            // same flags and camera position.
            if ( true == this.m_Panel_Story.active )
			{
				this.Check_Position();
			}
		}
		#endregion // System
	}
}
