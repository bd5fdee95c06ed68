/*
 * Holds the game's shared tuning constants, sprite and atlas name strings and colour values,
 * together with static helpers built on them. The helpers turn enum values and numeric ids into
 * NGUI sprite names, label text, tints and localization keys, and compute a few plain numbers:
 * prize keys, region-point tiers, welcome-back amounts, a three-digit rounding and two penalty
 * values. Every setter receives the target GameObject by ref and reads the UISprite, UILabel or
 * UISpriteAnimation component on it, so the object must carry whichever component that method
 * touches. Each call stands alone, with no required order between them. The only shared mutable
 * state is the public static Color fields and byte arrays, which any code may overwrite. The
 * remaining helpers open links, delete local save files through ES2, test network reachability and
 * release memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Derives from MonoBehaviour, so it can be attached to a GameObject, but every member shown is
    /// static or const and is reached through the class name, so no instance is needed to call any
    /// helper. The empty Start gives an attached instance no per-frame or start-up behaviour of its
    /// own.
    /// </summary>
    public class GameCommonStruct : MonoBehaviour
    {
        /// <summary>
        /// Compile-time switches. Because they are const bool, a condition on one of them is
        /// settled when the code is compiled and the branch it rules out is dropped, so changing a
        /// value has effect only after every assembly that reads it is rebuilt, since the value is
        /// copied into each call site.
        /// </summary>
        public const bool   kDefine_Option_01 = false;
        public const bool   kDefine_Option_02 = false;
        public const bool   kDefine_Option_03 = true;
        public const bool   kDefine_Option_04 = false;
        public const bool   kDefine_Option_05 = false;
        /// <summary>
        /// Numbered tuning values kept as constants. Like all consts they are inlined where they
        /// are read, so editing one needs a rebuild of its readers. Their types differ by entry,
        /// and the long ones keep arithmetic done with them in 64 bits, so a product with an int is
        /// not truncated to 32 bits.
        /// </summary>
        public const int    kConst_Param_001 = 3;
        public const bool   kDefine_Option_06 = true;
        public const bool   kDefine_Option_07 = true;
        public const long   kConst_Param_002 = 1000L;
        public const int    kConst_Param_003 = 180;
        public const int    kConst_Param_004 = 500;
        public const int    kConst_Param_005 = 100;
        public const int    kConst_Param_006 = 5;
        public const int    kConst_Param_007 = 50;
        public const int    kConst_Param_008 = 75;
        public const int    kConst_Param_009 = 75;
        public const int    kConst_Param_010 = 100;
        public const int    kConst_Param_011 = 125;
        public const int    kConst_Param_012 = 150;
        public const int    kConst_Param_013 = 200;
        public const int    kConst_Param_014 = 100;
        public const int    kConst_Param_015 = 50;
        public const long   kConst_Param_016 = 500L;
        public const int    kConst_Param_017 = 50;
        public const int    kConst_Param_018 = 250;
        public const int    kConst_Param_019 = 3;
        public const int    kConst_Param_020 = 3;
        public const int    kConst_Param_021 = 58;
        public const int    kConst_Param_022 = 180;
        /// <summary>
        /// Nine level thresholds spaced evenly by 20: step n holds 20 × n, so step 0 is 0, step 3
        /// is 60 and step 8 is 160. Keeping the spacing even matters if callers step through them
        /// in order, because a gap or a non-increasing value would change which step a level falls
        /// into.
        /// </summary>
        public const int    kConst_Level_Step_0 = 0;
        public const int    kConst_Level_Step_1 = 20;
        public const int    kConst_Level_Step_2 = 40;
        public const int    kConst_Level_Step_3 = 60;
        public const int    kConst_Level_Step_4 = 80;
        public const int    kConst_Level_Step_5 = 100;
        public const int    kConst_Level_Step_6 = 120;
        public const int    kConst_Level_Step_7 = 140;
        public const int    kConst_Level_Step_8 = 160;
        public const int    kConst_Param_023 = 20;
        public const int    kConst_Param_024 = 200;
        public const int    kConst_Param_025 = 1;
        public const int    kConst_Param_026 = 8;
        public const int    kConst_Param_027 = 10;
        public const int    kConst_Param_028 = 20;
        public const int    kConst_Param_029 = 3;
        public const int    kConst_Param_030 = 4;
        public const int    kConst_Param_031 = 10;
        public const int    kConst_Param_032 = 20;
        public const int    kConst_Param_033 = 10;
        public const int    kConst_Param_034 = 35;
        public const int    kConst_Param_035 = 10;
        public const int    kConst_Param_036 = 131;
        public const int    kConst_Param_037 = 20;
        public const int    kConst_Param_038 = 120;
        public const int    kConst_Param_039 = 7;
        public const int    kConst_Param_040 = 6;
        public const int    kConst_Param_041 = 6;
        public const int    kConst_Param_042 = 5;
        public const int    kConst_Param_043 = 20;
        public const int    kConst_Param_044 = 58;
        /// <summary>
        /// Atlas name strings. Lookups by name match on exact text, including case and the _ab
        /// suffixes on the item and expert atlases, so a rename here has to match the asset it
        /// refers to.
        /// </summary>
        public const string kUIAtlas_Client = "cr_client";
        public const string kUIAtlas_Seed = "cr_seed";
        public const string kUIAtlas_Props = "cr_props";
        public const string kUIAtlas_Region = "c_region";
        public const string kUIAtlas_Product = "c_product";
        public const string kUIAtlas_Task = "c_task";
        public const string kUIAtlas_Farm = "c_farm";
        public const string kUIAtlas_Lab = "c_lab";
        public const string kUIAtlas_Rank = "c_rank";
        public const string kUIAtlas_Item = "c_item_ab";
        public const string kUIAtlas_Expert = "c_expert_ab";
        public const string kUIAtlas_UndefineSeed = "c_undefine_seed";
        /// <summary>
        /// Four title constants with identical text; they are separate names, so any one can be
        /// changed without affecting the readers of the other three.
        /// </summary>
        public const string kUIString_GameTitle_01 = "WEED GREEN RUSH";
        public const string kUIString_GameTitle_02 = "WEED GREEN RUSH";
        public const string kUIString_GameTitle_03 = "WEED GREEN RUSH";
        public const string kUIString_GameTitle_04 = "WEED GREEN RUSH";
        /// <summary>
        /// Up and down triangle sprite names, given as full sprite names including the shared icon
        /// prefix.
        /// </summary>
        public const string kUIString_Icon_Triangle_Up = "iconmonstr-triangle-up";
        public const string kUIString_Icon_Triangle_Down = "iconmonstr-triangle-dn";
        public const bool   kDefine_Option_08 = false;
        /// <summary>
        /// Local save file names. Delete_All_LocalSaveFile removes these three through ES2, so a
        /// rename here changes which files that method deletes as well as which files are read and
        /// written.
        /// </summary>
        public const string kTCLocalSaveFileName_Main = "WR_SaveFile_Main.dat";
        public const string kTCLocalSaveFileName_Bak = "WR_SaveFile_Bak.dat";
        public const string kTCLocalSaveFileName_LoadingMesgInfo = "WR_SaveFile_LoadingMesgInfo.dat";
        /// <summary>
        /// Two limit sets with the same values: maximum 500,000,000, warning 500, minimum 100, unit
        /// 1,000 and step 2. They are separate constants, so either set can be tuned without
        /// changing the other.
        /// </summary>
        public const long   kConst_Limit1_Max = 500000000L;
        public const long   kConst_Limit1_Warn = 500L;
        public const long   kConst_Limit1_Min = 100L;
        public const long   kConst_Limit1_Unit = 1000L;
        public const sbyte  kConst_Limit1_Step = 2;
        public const long   kConst_Limit2_Max = 500000000L;
        public const long   kConst_Limit2_Warn = 500L;
        public const long   kConst_Limit2_Min = 100L;
        public const long   kConst_Limit2_Unit = 1000L;
        public const sbyte  kConst_Limit2_Step = 2;
        /// <summary>
        /// Large scaling factors held as long because they are far beyond int range:
        /// kConst_Shrink_T is 10^12 and kConst_Shrink_T_50 is 50 × 10^12, that is 5 × 10^13.
        /// </summary>
        public const long   kConst_Shrink_T = 1000000000000L;
        public const long   kConst_Shrink_T_50 = 50000000000000L;
        /// <summary>
        /// Header values for the main save format. The signature is above int's maximum, which is
        /// why it is declared uint; it cannot be placed in an int without an explicit unchecked
        /// conversion.
        /// </summary>
        public const uint   kConst_SaveFile_Signature = 2882373768u;
        public const uint   kConst_SaveFile_Version = 2u;
        /// <summary>
        /// The difficulty file has its own name, signature and version, separate from the main
        /// save, and it is not among the files that Delete_All_LocalSaveFile removes.
        /// </summary>
        public const string kTCLocalSaveFileName_Difficulty = "TC_SaveFile_Difficulty.dat";
        public const uint   kConst_DifficultyFile_Signature = 2863267840u;
        public const uint   kConst_DifficultyFile_Version = 1u;
        public const int    kConst_Param_045 = 50;
        public const int    kConst_Param_046 = 3;
        public const int    kConst_Param_047 = 9;
        public const int    kConst_Param_048 = 10;
        public const int    kConst_Param_049 = 10;
        public const int    kConst_Param_050 = 11;
        public const int    kConst_Param_051 = 20;
        public const int    kConst_Param_052 = 113;
        public const int    kConst_Param_053 = 10;
        public const int    kConst_Param_054 = 10;
        public const int    kConst_Param_055 = 10;
        public const int    kConst_Param_056 = 242;
        public const int    kConst_Param_057 = 230;
        public const int    kConst_Param_058 = 40;
        public const int    kConst_Param_059 = 9;
        public const int    kConst_Param_060 = 9;
        public const int    kConst_Param_061 = 9;
        public const int    kConst_Param_062 = 9;
        public const int    kConst_Param_063 = 9;
        public const int    kConst_Param_064 = 9;
        public const int    kConst_Param_065 = 3;
        public const int    kConst_Param_066 = 24;
        public const int    kConst_Param_067 = 100;
        public const int    kConst_Param_068 = 36;
        public const int    kConst_Param_069 = 15;
        public const int    kConst_Param_070 = 10;
        public const int    kConst_Param_071 = 10;
        public const int    kConst_Param_072 = 55;
        public const int    kConst_Param_073 = 64;
        public const int    kConst_Param_074 = 113;
        public const int    kConst_Param_075 = 50;
        public const int    kConst_Param_076 = 3;
        /// <summary>
        /// Prefixes for generated item names. Each ends in a space, so anything appended after the
        /// prefix stays separated from the word before it.
        /// </summary>
        public const string kUIString_ItemName_Achievements = "Achievements Item ";
        public const string kUIString_ItemName_CEO = "CEO Item ";
        public const string kUIString_ItemName_Expert = "Expert Item ";
        public const string kUIString_ItemName_Additives = "Additives Item ";
        public const string kUIString_ItemName_Species = "Species Item ";
        public const string kUIString_ItemName_Products = "Products Item ";
        public const string kUIString_ItemName_GlobalRank = "Global Rank Item ";
        public const string kUIString_ItemName_LocalRank = "Local Rank Item ";
        public const string kUIString_ItemName_CompanyDetailRegion = "Company Detail Region List Item ";
        public const string kUIString_ItemName_ProductSalesRegion = "Product Sales Region List Item ";
        public const string kUIString_ItemName_RoomInventory = "Room Inventory Item ";
        /// <summary>
        /// Fallback sprite used by the default branches of SetSprite_COSTTYPE, SetSprite_PRIZETYPE,
        /// SetSprite_EMOTICONTYPE, SetSprite_BranchBG and SetSprite_Worker, so an unmapped value
        /// still shows a visible placeholder rather than a blank sprite.
        /// </summary>
        public const string kUIString_Icon_Unknown = "iconmonstr-my_unknown_sprite";
        public const string kUIString_Icon_Smiley_2 = "iconmonstr-smiley-2";
        public const string kUIString_Icon_Smiley_Angry = "iconmonstr-smiley-angry";
        public const string kUIString_Icon_Smiley_Confused = "iconmonstr-smiley-confused";
        public const string kUIString_Icon_Smiley_Cool = "iconmonstr-smiley-cool";
        public const string kUIString_Icon_Smiley_Cry = "iconmonstr-smiley-cry";
        /// <summary>
        /// Besides being one of the smiley set, this sprite is what SetSprite_PRIZETYPE shows for a
        /// No_Prize result.
        /// </summary>
        public const string kUIString_Icon_Emotion_Dead = "iconmonstr-smiley-dead";
        public const string kUIString_Icon_Smiley_Embarrassed = "iconmonstr-smiley-embarrassed";
        public const string kUIString_Icon_Smiley_Excited = "iconmonstr-smiley-excited";
        public const string kUIString_Icon_Smiley_Geek = "iconmonstr-smiley-geek";
        public const string kUIString_Icon_Smiley_Happy = "iconmonstr-smiley-happy";
        public const string kUIString_Icon_Smiley_LipsSealed = "iconmonstr-smiley-lips-sealed";
        public const string kUIString_Icon_Smiley_Lol = "iconmonstr-smiley-lol";
        public const string kUIString_Icon_Smiley_Mad = "iconmonstr-smiley-mad";
        public const string kUIString_Icon_Smiley_Neutral_2 = "iconmonstr-smiley-neutral-2";
        public const string kUIString_Icon_Smiley_Rofl = "iconmonstr-smiley-rofl";
        public const string kUIString_Icon_Smiley_Sad_2 = "iconmonstr-smiley-sad-2";
        public const string kUIString_Icon_Smiley_Scared = "iconmonstr-smiley-scared";
        public const string kUIString_Icon_Smiley_Shocked = "iconmonstr-smiley-shocked";
        public const string kUIString_Icon_Smiley_Sleeping = "iconmonstr-smiley-sleeping";
        public const string kUIString_Icon_Smiley_Surprised = "iconmonstr-smiley-surprised";
        public const string kUIString_Icon_Smiley_Tongue = "iconmonstr-smiley-tongue";
        public const string kUIString_Icon_Smiley_Wink = "iconmonstr-smiley-wink";
        public const string kUIString_Icon_Smiley_Wink_2 = "iconmonstr-smiley-wink-2";
        public const string kUIString_Icon_Eyedropper = "iconmonstr-eyedropper-8";
        public const string kUIString_Icon_Filter = "iconmonstr-filter-3";
        /// <summary>
        /// Cost-type icon names shared by SetSprite_COSTTYPE and SetSprite_PRIZETYPE, so changing
        /// one icon here changes it on both the cost display and the prize display.
        /// </summary>
        public const string kUIString_Icon_Money = "iconmonstr-my_costtype_gamemoney_color";
        public const string kUIString_Icon_HIGH = "iconmonstr-my_costtype_high_color";
        public const string kUIString_Icon_Diamond = "iconmonstr-my_costtype_diamond_color";
        public const string kUIString_Icon_Heart = "iconmonstr-my_costtype_heart_color";
        public const string kUIString_Icon_Ticket_Zolta = "iconmonstr-my_event_zolta_card_white";
        /// <summary>
        /// Emoticon sprite names read by SetSprite_EMOTICONTYPE. The names contain spaces and a
        /// hyphen, and sprite lookup by name needs that exact text.
        /// </summary>
        public const string kUIString_EmotionFace_Skull = "Emoticon - Skull";
        public const string kUIString_EmotionFace_Dead = "Emoticon - Dead";
        public const string kUIString_EmotionFace_Frown = "Emoticon - Frown";
        public const string kUIString_EmotionFace_Angry = "Emoticon - Angry";
        public const string kUIString_EmotionFace_Rambo = "Emoticon - Rambo";
        public const string kUIString_EmotionFace_Annoyed = "Emoticon - Annoyed";
        public const string kUIString_EmotionFace_Smirk = "Emoticon - Smirk";
        public const string kUIString_EmotionFace_Smile = "Emoticon - Smile";
        public const string kUIString_EmotionFace_Laugh = "Emoticon - Laugh";
        /// <summary>
        /// Character portrait sprite names. SetSprite_NEWSFACETYPE maps the CEO faces onto Char_3
        /// to Char_19 and the two news anchors onto Char_1 and Char_2, and falls back to
        /// Char_Unknown.
        /// </summary>
        public const string kUIString_Char_3 = "Char_3";
        public const string kUIString_Char_4 = "Char_4";
        public const string kUIString_Char_5 = "Char_5";
        public const string kUIString_Char_6 = "Char_6";
        public const string kUIString_Char_7 = "Char_7";
        public const string kUIString_Char_8 = "Char_8";
        public const string kUIString_Char_9 = "Char_9";
        public const string kUIString_Char_10 = "Char_10";
        public const string kUIString_Char_11 = "Char_11";
        public const string kUIString_Char_12 = "Char_12";
        public const string kUIString_Char_13 = "Char_13";
        public const string kUIString_Char_14 = "Char_14";
        public const string kUIString_Char_15 = "Char_15";
        public const string kUIString_Char_16 = "Char_16";
        public const string kUIString_Char_17 = "Char_17";
        public const string kUIString_Char_18 = "Char_18";
        public const string kUIString_Char_19 = "Char_19";
        public const string kUIString_Char_1 = "Char_1";
        public const string kUIString_Char_2 = "Char_2";
        public const string kUIString_Char_Unknown = "Char_Unknown";
        /// <summary>
        /// News status icons, one per status value handled by SetSprite_NEWSSTATUSTYPE.
        /// </summary>
        public const string kUIString_News_Status_Achievement = "News_Status_Achievement";
        public const string kUIString_News_Status_Good = "News_Status_Good";
        public const string kUIString_News_Status_JobFinished = "News_Status_JobFinished";
        public const string kUIString_News_Status_Warning = "News_Status_Warning";
        public const string kUIString_News_Status_Critical = "News_Status_Critical";
        public const string kUIString_Icon_Layer_7 = "iconmonstr-layer-7-icon";
        public const string kUIString_Icon_Layer = "iconmonstr-layer-icon";
        /// <summary>
        /// Prefix that GET_RANK_STRING joins with a rank number to form a key such as Rank_Desc_3.
        /// </summary>
        public const string kUIString_RankDesc = "Rank_Desc_";
        /// <summary>
        /// Icons for the three weed types, read by SetSprite_WeedType; the colour named in each
        /// sprite is noted beside its case in that method.
        /// </summary>
        public const string kUIString_Icon_Hybrid = "Icon_Fill_Green_64";
        public const string kUIString_Icon_Sativa = "Icon_Fill_Red_64";
        public const string kUIString_Icon_Indica = "Icon_Fill_Blue_64";
        /// <summary>
        /// Effect sprite names numbered 0 to 12 in the same order SetSprite_WeedBuff lists the
        /// effect values, so effect n uses r_Effect_n.
        /// </summary>
        public const string kUIString_WeedBuff_0_None = "r_Effect_0_None";
        public const string kUIString_WeedBuff_1_Happy = "r_Effect_1_Happy";
        public const string kUIString_WeedBuff_2_Cheerful = "r_Effect_2_Cheerful";
        public const string kUIString_WeedBuff_3_Euphoric = "r_Effect_3_Euphoric";
        public const string kUIString_WeedBuff_4_Alert = "r_Effect_4_Alert";
        public const string kUIString_WeedBuff_5_Creative = "r_Effect_5_Creative";
        public const string kUIString_WeedBuff_6_Relaxed = "r_Effect_6_Relaxed";
        public const string kUIString_WeedBuff_7_Focus = "r_Effect_7_Focus";
        public const string kUIString_WeedBuff_8_Energetic = "r_Effect_8_Energetic";
        public const string kUIString_WeedBuff_9_Uplifed = "r_Effect_9_Uplifed";
        public const string kUIString_WeedBuff_10_Sociable = "r_Effect_10_Sociable";
        public const string kUIString_WeedBuff_11_Hungry = "r_Effect_11_Hungry";
        public const string kUIString_WeedBuff_12_Sleepy = "r_Effect_12_Sleepy";
        /// <summary>
        /// The flavor none entry has the same text as the buff none entry, so both resolve to one
        /// sprite. The apple and grape flavor names contain a space, which the sprite lookup must
        /// match exactly.
        /// </summary>
        public const string kUIString_WeedFlavor_0_None = "r_Effect_0_None";
        public const string kUIString_WeedFlavor_1_Banana = "r_Flavor_1_Banana";
        public const string kUIString_WeedFlavor_2_Blueberry = "r_Flavor_2_Blueberry";
        public const string kUIString_WeedFlavor_3_Cherry = "r_Flavor_3_Cherry";
        public const string kUIString_WeedFlavor_4_GreenApple = "r_Flavor_4_Green apple";
        public const string kUIString_WeedFlavor_5_GreenGrape = "r_Flavor_5_Green grape";
        public const string kUIString_WeedFlavor_6_Lemon = "r_Flavor_6_Lemon";
        public const string kUIString_WeedFlavor_7_Orange = "r_Flavor_7_Orange";
        public const string kUIString_WeedFlavor_8_Pear = "r_Flavor_8_Pear";
        public const string kUIString_WeedFlavor_9_RedApple = "r_Flavor_9_Red apple";
        public const string kUIString_WeedFlavor_10_RedGrape = "r_Flavor_10_Red grape";
        public const string kUIString_WeedFlavor_11_Strawberry = "r_Flavor_11_Strawberry";
        public const string kUIString_WeedFlavor_12_Tomato = "r_Flavor_12_Tomato";
        /// <summary>
        /// Fixed English label text for the seed categories, with UNKNOWN as the fallback used by
        /// SetString_Seed_Type_Name.
        /// </summary>
        public const string kUIString_Seed_Normal = "NORMAL";
        public const string kUIString_Seed_Super = "SUPER";
        public const string kUIString_Seed_Mega = "MEGA";
        public const string kUIString_Seed_Ultra = "ULTRA";
        public const string kUIString_Seed_Holy = "HOLY";
        public const string kUIString_Seed_God = "GOD";
        public const string kUIString_Seed_Alien = "ALIEN";
        public const string kUIString_Seed_VIP = "VIP";
        public const string kUIString_Seed_Flag = "FLAG";
        public const string kUIString_Unknown = "UNKNOWN";
        /// <summary>
        /// Background sprites for the nine seed categories, numbered 01 to 09 in the order Normal
        /// to Flag; SetSprite_Seed_BG falls back to the plain circle sprite.
        /// </summary>
        public const string kUIString_Seed_BG_Normal = "r_Seed_BG_01";
        public const string kUIString_Seed_BG_Super = "r_Seed_BG_02";
        public const string kUIString_Seed_BG_Mega = "r_Seed_BG_03";
        public const string kUIString_Seed_BG_Ultra = "r_Seed_BG_04";
        public const string kUIString_Seed_BG_Holy = "r_Seed_BG_05";
        public const string kUIString_Seed_BG_God = "r_Seed_BG_06";
        public const string kUIString_Seed_BG_Alien = "r_Seed_BG_07";
        public const string kUIString_Seed_BG_VIP = "r_Seed_BG_08";
        public const string kUIString_Seed_BG_Flag = "r_Seed_BG_09";
        public const string kUIString_Icon_Circle = "iconmonstr-circle";
        /// <summary>
        /// One sprite per star count from 1 to 5, chosen by the int overload of
        /// SetSprite_Seed_Grade.
        /// </summary>
        public const string kUIString_Seed_Star1 = "r_STAR1";
        public const string kUIString_Seed_Star2 = "r_STAR2";
        public const string kUIString_Seed_Star3 = "r_STAR3";
        public const string kUIString_Seed_Star4 = "r_STAR4";
        public const string kUIString_Seed_Star5 = "r_STAR5";
        /// <summary>
        /// Light background names. The a1 to a3 constants share one sprite name, b1 to b3 another
        /// and c1 to c3 a third, while d1 has its own; Default equals a1. SetSprite_Light_BG
        /// therefore shows only four distinct sprites across its ten levels.
        /// </summary>
        public const string kUIString_Light_BG_a1 = "r_light_brush_a";
        public const string kUIString_Light_BG_a2 = "r_light_brush_a";
        public const string kUIString_Light_BG_a3 = "r_light_brush_a";
        public const string kUIString_Light_BG_b1 = "r_light_brush_b";
        public const string kUIString_Light_BG_b2 = "r_light_brush_b";
        public const string kUIString_Light_BG_b3 = "r_light_brush_b";
        public const string kUIString_Light_BG_c1 = "r_light_brush_c";
        public const string kUIString_Light_BG_c2 = "r_light_brush_c";
        public const string kUIString_Light_BG_c3 = "r_light_brush_c";
        public const string kUIString_Light_BG_d1 = "r_light_brush_d";
        public const string kUIString_Light_BG_Default = "r_light_brush_a";
        /// <summary>
        /// Sprite names for the CEO ability icons.
        /// </summary>
        public const string kUIString_CEO_Ability_Charisma = "CEO_Ability_Charisma";
        public const string kUIString_CEO_Ability_Farm = "CEO_Ability_Farm";
        public const string kUIString_CEO_Ability_Lab = "CEO_Ability_Lab";
        public const string kUIString_CEO_Ability_Information = "CEO_Ability_Information";
        public const string kUIString_CEO_Ability_Lobby_Friendly = "CEO_Ability_Lobby_Friendly";
        public const string kUIString_CEO_Ability_Money = "CEO_Ability_Money";
        public const string kUIString_CEO_Ability_Luck = "CEO_Ability_Luck";
        /// <summary>
        /// Tier sprite names picked by GetLocalEvent_RegionPointSPriteName; each name is the lowest
        /// value of its tier, so RegionPoint_25 covers 25 up to 49.
        /// </summary>
        public const string kUIString_RegionPoint_1 = "RegionPoint_1";
        public const string kUIString_RegionPoint_5 = "RegionPoint_5";
        public const string kUIString_RegionPoint_10 = "RegionPoint_10";
        public const string kUIString_RegionPoint_25 = "RegionPoint_25";
        public const string kUIString_RegionPoint_50 = "RegionPoint_50";
        public const string kUIString_RegionPoint_75 = "RegionPoint_75";
        public const string kUIString_RegionPoint_100 = "RegionPoint_100";
        public const string kUIString_RegionPoint_1K = "RegionPoint_1K";
        public const string kUIString_RegionPoint_2K = "RegionPoint_2K";
        public const string kUIString_RegionPoint_5K = "RegionPoint_5K";
        public const string kUIString_RegionPoint_10K = "RegionPoint_10K";
        public const string kUIString_RegionPoint_100K = "RegionPoint_100K";
        public const string kUIString_RegionPoint_1M = "RegionPoint_1M";
        public const string kUIString_RegionPoint_5M = "RegionPoint_5M";
        public const string kUIString_RegionPoint_10M = "RegionPoint_10M";
        public const string kUIString_RegionPoint_100M = "RegionPoint_100M";
        public const string kUIString_RegionPoint_1B = "RegionPoint_1B";
        public const string kUIString_RegionPoint_5B = "RegionPoint_5B";
        public const string kUIString_RegionPoint_10B = "RegionPoint_10B";
        public const string kUIString_RegionPoint_100B = "RegionPoint_100B";
        /// <summary>
        /// Powers of a thousand used as tier bases by GetLocalEvent_RegionPointSPriteName. They are
        /// long, so products such as kConst_Shrink_G × 100, which is 10^11, are computed in 64 bits
        /// and do not overflow.
        /// </summary>
        public const long   kConst_Shrink_K = 1000L;
        public const long   kConst_Shrink_M = 1000000L;
        public const long   kConst_Shrink_G = 1000000000L;
        /// <summary>
        /// Casino event sprite name and two float parameters.
        /// </summary>
        public const string kUIString_Event_Casino_Common = "Event_Casino_Common";
        public const float  kConst_Casino_Param_01 = 98f;
        public const float  kConst_Casino_Param_02 = 150f;
        public const int    kConst_Param_077 = 3;
        public const double kConst_Param_078 = 0.1;
        public const int    kConst_Param_079 = 5;
        public const int    kConst_Param_080 = 5;
        public const int    kConst_Param_081 = 5;
        public const int    kConst_Param_082 = 16;
        public const double kConst_Param_083 = 0.5;
        /// <summary>
        /// Durations in seconds: 3 × 3,600 = 10,800, 30 × 60 = 1,800 and 5 × 60 = 300.
        /// </summary>
        public const int    kConst_Time_3Hour_Sec = 10800;
        public const int    kConst_Time_30Min_Sec = 1800;
        public const int    kConst_Time_5Min_Sec = 300;
        public const double kConst_Param_084 = 20d;
        /// <summary>
        /// Link strings handed to Application.OpenURL by the Display_ methods; the store entries
        /// use a market: scheme and an app store form respectively.
        /// </summary>
        public const string kURL_XLCREWWEB = "http://studio.example/home.html#developer";
        public const string kURL_XLCREWWEBFACEBOOK_GAMEPAGE = "http://social.example/weedgreenrush/";
        public const string kURL_XLCREWFACEBOOK = "http://social.example/studio";
        public const string kURL_XLCREWWEBFACEBOOK_QUANORO = "http://social.example/developer";
        public const string kURL_AndroidTiistory = "market://details?id=<APP_PACKAGE_ID>";
        public const string kURL_iOSAppStore = "https://itunes.apple.com/app/id<APP_ID>";
        public const string kURL_SNS_Kakao_Korean = "http://www.studio.example/weedrush_sns_kakao_korean.html";
        public const string kURL_SNS_Facebook = "http://www.studio.example/weedrush_sns_facebook.html";
        public const string kURL_SNS_Twitter = "http://www.studio.example/weedrush_sns_twitter.html";
        public const string kURL_SNS_Default = "http://www.studio.example/weedrush_sns_default.html";
        public const string kURL_Twitter_Tweet_Korean = "https://twitter.com/intent/tweet?text='Weed Green Rush (우리도 합법화 할 수 있습니다!)' http://www.studio.example/";
        public const string kURL_Twitter_Tweet_01 = "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.studio.example/";
        public const string kURL_Twitter_Tweet_02 = "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.studio.example/";
        public const string kURL_Twitter_Tweet_03 = "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.studio.example/";
        public const string kURL_Twitter_Tweet_04 = "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.studio.example/";
        public const string kURL_Twitter_Tweet_05 = "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.studio.example/";
        public const int    kConst_Param_085 = 1;
        public const int    kConst_Param_086 = 1;
        /// <summary>
        /// Gap, in levels, used by IsPossible_UnlockNow: a goal within fewer than this many levels
        /// below the maximum counts as unlockable. It is uint so it compares directly with the
        /// unsigned level difference computed there.
        /// </summary>
        public const uint   kConst_TwinkleStarEffect_Apply_UnlockLevel = 3u;
        public const uint   kConst_Param_087 = 3u;
        public const int    kConst_Param_088 = 1;
        public const int    kConst_Param_089 = 1;
        public const int    kConst_Param_090 = 1;
        public const int    kConst_Param_091 = 1;
        public const int    kConst_Param_092 = 1;
        public const int    kConst_Param_093 = 1;
        public const int    kConst_Param_094 = 1;
        public const int    kConst_Param_095 = 1;
        public const int    kConst_Param_096 = 1;
        public const int    kConst_Param_097 = 1;
        public const int    kConst_Param_098 = 1;
        public const int    kConst_Param_099 = 1;
        public const int    kConst_Param_100 = 1;
        public const int    kConst_Param_101 = 1;
        public const int    kConst_Param_102 = 3;
        public const int    kConst_Param_103 = 5;
        public const int    kConst_Param_104 = 7;
        public const int    kConst_Param_105 = 8;
        public const int    kConst_Param_106 = 10;
        public const int    kConst_Param_107 = 3;
        public const int    kConst_Param_108 = 30;
        public const int    kConst_Param_109 = 30;
        public const int    kConst_Param_110 = 30;
        public const int    kConst_Param_111 = 30;
        public const int    kConst_Param_112 = 30;
        public const int    kConst_Param_113 = 30;
        public const int    kConst_Param_114 = 30;
        public const int    kConst_Param_115 = 1;
        public const int    kConst_Param_116 = 2;
        public const int    kConst_Param_117 = 3;
        public const int    kConst_Param_118 = 5;
        public const int    kConst_Param_119 = 7;
        public const int    kConst_Param_120 = 9;
        public const int    kConst_Param_121 = 2;
        public const int    kConst_Param_122 = 3;
        public const int    kConst_Param_123 = 5;
        public const int    kConst_Param_124 = 7;
        public const long   kConst_Param_125 = 25L;
        public const long   kConst_Param_126 = 50L;
        public const float  kConst_Param_127 = 80f;
        public const long   kConst_Param_128 = 10L;
        /// <summary>
        /// More compile-time switches; like the earlier ones, changing a value needs a rebuild of
        /// the code that tests it.
        /// </summary>
        public const bool   kDefine_Option_09 = false;
        public const bool   kDefine_Option_10 = false;
        public const bool   kDefine_Option_11 = true;
        public const bool   kDefine_Option_12 = false;
        public const long   kConst_Param_129 = 5L;
        public const long   kConst_Param_130 = 5L;
        public const long   kConst_Param_131 = 10L;
        public const long   kConst_Param_132 = 1L;
        public const int    kConst_Param_133 = 3;
        public const float  kConst_Param_134 = 7f;
        public const double kConst_Param_135 = 0.5;
        public const float  kConst_Param_136 = 1f;

        /// <summary>
        /// Colour fields are static but neither const nor readonly, so any code can reassign them
        /// and later readers see the new value. Color is a struct, so reading a field gives a copy,
        /// and changing that copy does not alter the shared value.
        /// </summary>
        public static Color kFENVORIAColor_UI_Normal_01 = Color.green;
        public static Color kFENVORIAColor_UI_Normal_02 = new Color( 0f, 1f, 0f, 0.5f );
        public static Color kFENVORIAColor_Main_Question_Normal = Color.white;
        /// <summary>
        /// Main_LowTone and Text_Green hold the same colour, as separate fields that can be changed
        /// independently.
        /// </summary>
        public static Color kFENVORIAColor_Main_LowTone = new Color( 0.45882353f, 0.654902f, 0.2784314f, 1f );
        public static Color kFENVORIAColor_Main_Question_Wrong = Color.yellow;
        public static Color kFENVORIAColor_Text_Black = Color.black;
        public static Color kFENVORIAColor_Text_White = Color.white;
        public static Color kFENVORIAColor_Text_Green = new Color( 0.45882353f, 0.654902f, 0.2784314f, 1f );
        public static Color kFENVORIAColor_Text_DarkGray = new Color( 0.21176471f, 0.21176471f, 0.21176471f, 1f );
        
        /// <summary>
        /// Lottery and button tints; the invalid box and the initial limit button are drawn half
        /// transparent.
        /// </summary>
        public static Color kFENVORIAColor_UI_White_Limit = new Color( 1f, 1f, 1f, 1f );
        public static Color kFENVORIAColor_UI_Lottery_InvalidBox = new Color( 0.78431374f, 0.78431374f, 0.78431374f, 0.5f );
        public static Color kFENVORIAColor_UI_Lottery_ValidBox = new Color( 0.3647059f, 0.64705884f, 0.3647059f, 1f );
        public static Color kFENVORIAColor_UI_Initial_LimitBtn = new Color( 0.58f, 0.58f, 0.58f, 0.5f );
        public static Color kFENVORIAColor_UI_Blue = new Color( 0f, 0.54f, 0.8f, 1f );
        public static Color kFENVORIAColor_UI_Red = new Color( 0.8f, 0f, 0f, 1f );
        
        /// <summary>
        /// SetColorText_COSTVALUE tints amounts with kFENVORIAColor_Money, kFENVORIAColor_HIGH_02,
        /// kFENVORIAColor_DIAMOND and kFENVORIAColor_HeartType. The GAMEMONEY and HIGH fields
        /// further down hold a different colour from those and are not the ones that method uses.
        /// </summary>
        public static Color kFENVORIAColor_DIAMOND = Color.cyan;
        public static Color kFENVORIAColor_Money = new Color( 0.78431374f, 1f, 0.78431374f, 1f );
        public static Color kFENVORIAColor_UI_Warning = Color.red;
        public static Color kFENVORIAColor_HIGH_02 = new Color( 1f, 0.5f, 0.15f, 1f );
        public static Color kFENVORIAColor_HeartType = new Color( 1f, 0f, 0f, 1f );
        
        /// <summary>
        /// Half-transparent highlight tints. Highlight_Green has the same value as
        /// COLOR_TAB_HIGHLIGHT, and Highlight_Cyan the same as m_Branch_Highlight_Btn_On.
        /// </summary>
        public static Color kFENVORIAColor_UI_Highlight_Cyan = new Color( 0.1f, 1f, 1f, 0.5f );
        public static Color kFENVORIAColor_UI_Highlight_Green = new Color( 0.1f, 1f, 0.1f, 0.5f );
        public static Color kFENVORIAColor_UI_Highlight_Orange = new Color( 1f, 0.5f, 0f, 0.5f );
        public static Color kFENVORIAColor_UI_Highlight_Lavender = new Color( 0.78431374f, 0.78431374f, 1f, 0.6f );
        public static Color kFENVORIAColor_UI_Bright_Green = new Color( 0.3647059f, 1f, 0.3647059f, 1f );
        public static Color kFENVORIAColor_GAMEMONEY = new Color( 0.3647059f, 0.64705884f, 0.3647059f, 1f );
        public static Color kFENVORIAColor_HIGH = new Color( 0.3647059f, 0.64705884f, 0.3647059f, 1f );
        
        /// <summary>
        /// The three-argument Color constructor sets alpha to 1, so these Arcana tints are fully
        /// opaque.
        /// </summary>
        public static Color kFENVORIAColor_UI_Arcana_Q = new Color( 0.62352943f, 0.7294118f, 0.5921569f );
        public static Color kFENVORIAColor_UI_Arcana_L = new Color( 0.5882353f, 0.5882353f, 0.5882353f );
        public static Color kFENVORIAColor_UI_Arcana_K = new Color( 1f, 0.84705883f, 0.41568628f );
        public static Color kFENVORIAColor_UI_Arcana_W = new Color( 0.6039216f, 0.78039217f, 0.84705883f );
        public static Color kFENVORIAColor_UI_Arcana_A = new Color( 0.83137256f, 0.23137255f, 0.32156864f );
        public static Color kFENVORIAColor_UI_Arcana_Brown = new Color( 0.5647059f, 0.45882353f, 0.2509804f );
        public static Color kFENVORIAColor_UI_Arcana_Blue = new Color( 0.2784314f, 0.41960785f, 0.7490196f );
        public static Color kFENVORIAColor_UI_Arcana_Olive = new Color( 0.5058824f, 0.62352943f, 0.15294118f );
        public static Color kFENVORIAColor_UI_Arcana_Pink = new Color( 0.92941177f, 0.67058825f, 0.77254903f );
        public static Color kFENVORIAColor_UI_Arcana_Violet = new Color( 0.60784316f, 0.42745098f, 0.8745098f );
        
        /// <summary>
        /// Jewel tints, all at alpha 0.7. GetJewel_Color returns PurpleBlueTop for index 0 and the
        /// following fields in declaration order up to Jewel_Brown at index 28; Jewel_Base is not
        /// given an index there. The index is the only link between a jewel and its tint, so
        /// reordering these fields without editing that switch changes which jewel gets which
        /// colour.
        /// </summary>
        public static Color kFENVORIAColor_UI_Jewel_Base = new Color( 1f, 1f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_PurpleBlueTop = new Color( 0.9764706f, 0.52156866f, 0.9764706f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_PurpleBlueBottom = new Color( 0.9019608f, 0.44313726f, 0.9019608f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Blue = new Color( 0.8627451f, 0.3647059f, 0.8627451f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_BlueGreen = new Color( 0.8235294f, 0.28627452f, 0.8235294f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Green = new Color( 0.78431374f, 0.20784314f, 0.78431374f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_YellowGreen = new Color( 0.74509805f, 0.12941177f, 0.74509805f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Yellow = new Color( 0.7058824f, 0.050980393f, 0.7058824f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_YellowOrange = new Color( 0.47058824f, 1f, 0.47058824f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Orange = new Color( 0.39215687f, 1f, 0.39215687f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Lime = new Color( 0.3137255f, 1f, 0.3137255f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_SpringGreen = new Color( 0.23529412f, 1f, 0.23529412f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Aqua = new Color( 0.15686275f, 1f, 0.15686275f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_DodgerBlue = new Color( 0.078431375f, 1f, 0.078431375f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Red = new Color( 0f, 1f, 0f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Crimson = new Color( 1f, 0.47058824f, 0.47058824f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Brickred = new Color( 1f, 0.39215687f, 0.39215687f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Maroon = new Color( 1f, 0.3137255f, 0.3137255f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Violet = new Color( 1f, 0.23529412f, 0.23529412f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Orchid = new Color( 1f, 0.15686275f, 0.15686275f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Purple = new Color( 1f, 0.078431375f, 0.078431375f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_DarkBlue = new Color( 1f, 0f, 0f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_RoyalBlue = new Color( 0.47058824f, 0.47058824f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Navy = new Color( 0.39215687f, 0.39215687f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Gold = new Color( 0.3137255f, 0.3137255f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Khaki = new Color( 0.23529412f, 0.23529412f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Markermaroon = new Color( 0.15686275f, 0.15686275f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Goldenrod = new Color( 0.078431375f, 0.078431375f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_DarkBrown = new Color( 0f, 0f, 1f, 0.7f );
        public static Color kFENVORIAColor_UI_Jewel_Brown = new Color( 1f, 0.74509805f, 0.47058824f, 0.7f );
        /// <summary>
        /// Gem tints returned by GetJewel_Color for indices 29 to 34, in this declaration order.
        /// </summary>
        public static Color kFENVORIAColor_Gem_Gold = new Color( 1f, 0.7058824f, 0.39215687f, 0.7f );
        public static Color kFENVORIAColor_Gem_Gold_bright = new Color( 1f, 0.6666667f, 0.3137255f, 0.7f );
        public static Color kFENVORIAColor_Gem_Silver_Platinum = new Color( 1f, 0.627451f, 0.23529412f, 0.7f );
        public static Color kFENVORIAColor_Gem_Silver_mixvalue = new Color( 1f, 0.5882353f, 0.15686275f, 0.7f );
        public static Color kFENVORIAColor_Gem_Silver = new Color( 1f, 0.54901963f, 0.078431375f, 0.7f );
        public static Color kFENVORIAColor_Gem_Silver_lostvalue = new Color( 1f, 0.49803922f, 0f, 0.7f );
        
        /// <summary>
        /// Nutrition tints, opaque because of the three-argument constructor; GetNutrition_Color
        /// returns them for indices 0 to 9 in this order, from Fruit to Wonder.
        /// </summary>
        public static Color kFENVORIAColor_UI_Nutrition_Fruit = new Color( 0.78431374f, 0.78431374f, 0.1254902f );
        public static Color kFENVORIAColor_UI_Nutrition_Special = new Color( 0.92156863f, 0.92156863f, 0.92156863f );
        public static Color kFENVORIAColor_UI_Nutrition_Tasty = new Color( 0.92156863f, 0.7254902f, 0.92156863f );
        public static Color kFENVORIAColor_UI_Nutrition_Pester = new Color( 0.7058824f, 0.21568628f, 0.21568628f );
        public static Color kFENVORIAColor_UI_Nutrition_Low = new Color( 0.84313726f, 0.5294118f, 0.19607843f );
        public static Color kFENVORIAColor_UI_Nutrition_Light = new Color( 0.21568628f, 0.6666667f, 0.6666667f );
        public static Color kFENVORIAColor_UI_Nutrition_Medi = new Color( 0.21568628f, 0.6862745f, 0.21568628f );
        public static Color kFENVORIAColor_UI_Nutrition_Hardy = new Color( 0.6862745f, 0.21568628f, 0.6862745f );
        public static Color kFENVORIAColor_UI_Nutrition_Rich = new Color( 0.21568628f, 0.21568628f, 0.6666667f );
        public static Color kFENVORIAColor_UI_Nutrition_Wonder = new Color( 0.47058824f, 0.47058824f, 0.47058824f );
        
        /// <summary>
        /// Slot tints; the two normal slots are plain white and the disabled one is a light grey.
        /// </summary>
        public static Color kFENVORIAColor_UI_Slot_01 = new Color( 1f, 1f, 1f, 1f );
        public static Color kFENVORIAColor_UI_Slot_02 = new Color( 1f, 1f, 1f, 1f );
        public static Color kFENVORIAColor_UI_Slot_Disabled = new Color( 0.78431374f, 0.78431374f, 0.78431374f, 1f );
        
        /// <summary>
        /// General purpose tints. COLOR_GREEN, COLOR_STATISTICS_SELECTED, m_SeletedColor and
        /// Color_Rank_02 hold the same green as separate fields.
        /// </summary>
        public static Color COLOR_WHITE = Color.white;
        public static Color COLOR_GREEN = new Color( 0.3647059f, 1f, 0.3647059f, 1f );
        public static Color COLOR_BLACK05 = new Color( 0.5f, 0.5f, 0.5f, 1f );
        public static Color COLOR_BLACK2 = new Color( 0.2f, 0.2f, 0.2f, 1f );
        public static Color COLOR_MAINCONTROL_BTN = Color.white;
        public static Color COLOR_STATISTICS_NORMAL = Color.white;
        public static Color COLOR_STATISTICS_SELECTED = new Color( 0.3647059f, 1f, 0.3647059f, 1f );
        public static Color COLOR_STATISTICS_DISABLED = new Color( 0.5f, 0.5f, 0.5f, 0.5f );
        // A tab's highlight tint when it is not and when it is the open tab, shared by every window with tabs.
        public static Color COLOR_TAB_NORMAL = new Color( 0f, 0f, 0f, 0f );
        public static Color COLOR_TAB_HIGHLIGHT = new Color( 0.1f, 1f, 0.1f, 0.5f );
        // Lock / unlock tint of an item sprite, shared by every inventory window.
        public static Color COLOR_LOCK = new Color( 0.3764706f, 0.3764706f, 0.3764706f, 1f );
        public static Color COLOR_UNLOCK = Color.white;
        /// <summary>
        /// Item tints: a half-transparent white when not focused and opaque white when focused.
        /// </summary>
        public static Color Color_Item_Normal = new Color( 1f, 1f, 1f, 0.5f );
        public static Color Color_Item_Focus = Color.white;
        /// <summary>
        /// Rank tints 00 to 09. Several repeat colours defined elsewhere: Rank_04 equals
        /// Game_Color_7ccbff, Rank_05 equals kFENVORIAColor_UI_Blue, and Rank_07 equals
        /// m_WinnerColor and the Arcana K tint.
        /// </summary>
        public static Color Color_Rank_00 = new Color( 0.5882353f, 0.5882353f, 0.5882353f, 1f );
        public static Color Color_Rank_01 = Color.white;
        public static Color Color_Rank_02 = new Color( 0.3647059f, 1f, 0.3647059f, 1f );
        public static Color Color_Rank_03 = new Color( 0.2f, 0.8f, 0.2f, 1f );
        public static Color Color_Rank_04 = new Color( 0.4862745f, 0.7960784f, 1f, 1f );
        public static Color Color_Rank_05 = new Color( 0f, 0.54f, 0.8f, 1f );
        public static Color Color_Rank_06 = new Color( 0.60784316f, 0.42745098f, 0.8745098f, 1f );
        public static Color Color_Rank_07 = new Color( 1f, 0.84705883f, 0.41568628f, 1f );
        public static Color Color_Rank_08 = new Color( 1f, 0.5f, 0.15f, 1f );
        public static Color Color_Rank_09 = new Color( 1f, 0.2f, 0.2f, 1f );
        /// <summary>
        /// Each channel of a Game_Color_ value is a hex pair of the field name divided by 255; for
        /// example 0x60 is 96, and 96 / 255 ≈ 0.3764706, which is also the value of COLOR_LOCK.
        /// </summary>
        public static Color Game_ColorWhite = new Color( 1f, 1f, 1f, 0.5f );
        public static Color Game_Color_FFFFFF = new Color( 1f, 1f, 1f, 1f );
        public static Color Game_Color_606060 = new Color( 0.3764706f, 0.3764706f, 0.3764706f, 1f );
        public static Color Game_Color_7ccbff = new Color( 0.4862745f, 0.7960784f, 1f, 1f );
        public static Color Game_Color_FFF6DF = new Color( 1f, 0.9647059f, 0.8745098f, 1f );
        public static Color Game_Color_abc7e9 = new Color( 0.67058825f, 0.78039217f, 0.9137255f, 1f );
        /// <summary>
        /// SET_WHITE_1C is a mid grey, the same value as g_RoomColor_UnActivated and COLOR_BLACK05.
        /// </summary>
        public static Color SET_WHITE = Color.white;
        public static Color SET_WHITE_1C = new Color( 0.5f, 0.5f, 0.5f, 1f );
        /// <summary>
        /// Room tints: active rooms are drawn in white, inactive rooms in mid grey.
        /// </summary>
        public static Color g_RoomColor_Activated = Color.white;
        public static Color g_RoomColor_UnActivated = new Color( 0.5f, 0.5f, 0.5f, 1f );
        /// <summary>
        /// Branch button tints: a half-transparent cyan for the highlighted state, plain white for
        /// on and half-transparent grey for off.
        /// </summary>
        public static Color m_Branch_Highlight_Btn_On = new Color( 0.1f, 1f, 1f, 0.5f );
        public static Color m_Branch_Simple_Btn_On = Color.white;
        public static Color m_Branch_Simple_Btn_Off = new Color( 0.5f, 0.5f, 0.5f, 0.5f );
        /// <summary>
        /// List entry tints for the normal, selected and winning states.
        /// </summary>
        public static Color m_NormalColor = Color.white;
        public static Color m_SeletedColor = new Color( 0.3647059f, 1f, 0.3647059f, 1f );
        public static Color m_WinnerColor = new Color( 1f, 0.84705883f, 0.41568628f, 1f );
        
        /// <summary>
        /// Button sprite names. SN_BTN_LOCK and m_sButton_LockMessage hold the same text, so both
        /// refer to the same sprite.
        /// </summary>
        public const string SN_BTN_OKBLUE = "Btn_OK_Blue";
        public const string SN_BTN_LOCK = "Btn_Lock";
        public const string m_sButton_Enable = "Btn_Enable";
        public const string m_sButton_Disable = "Btn_Disable";
        public const string m_sButton_LockMessage = "Btn_Lock";
        /// <summary>
        /// Props state names for the locked and the full state.
        /// </summary>
        public const string gs_PROPS____________Lock = "Props_Lock";
        public const string gs_PROPS____________Full = "Props_Full";
        public const int Const_BigSize_Smoke_0_JOINT = 60;
        public const int Const_BigSize_Smoke_1_BONG = 80;
        public const int Const_BigSize_Smoke_2_Vaporizer = 100;
        
        /// <summary>
        /// Region index of each row of the region table, in file order; the table loader fills it.
        /// </summary>
        public static byte[] RegionIndex = new byte[256];
        
        public static byte[] kBuffer_Reserved = new byte[113];
        
        /// <summary>
        /// Returns true when the goal level is at or above ui_maxLevel, or when it lies fewer than
        /// kConst_TwinkleStarEffect_Apply_UnlockLevel (3) levels below it. With ui_maxLevel 10:
        /// goals 12 and 10 give true, goal 8 (gap 2) gives true, and goal 7 (gap 3) gives false.
        /// </summary>
        public static bool IsPossible_UnlockNow( byte ui_maxLevel, uint u32_Level_Goal )
        {
            // Checked first, so the subtraction below runs only when the goal is smaller than the
            // maximum and the unsigned difference cannot wrap around to a huge value.
            if( u32_Level_Goal >= ui_maxLevel)
            {
                return true;
            }
            
            // A byte and a uint operand are combined as uint, so the gap is unsigned. The test is
            // strictly greater-than, so a gap of exactly 3 is not enough.
            if( kConst_TwinkleStarEffect_Apply_UnlockLevel > ( ui_maxLevel - u32_Level_Goal ) )
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Sets obj's UISprite to the icon for a cost type; any value other than Money, HIGH,
        /// Diamond and Heart gets the unknown icon. The component is fetched and used without a
        /// null check, so obj must carry a UISprite. The ref parameter is only read; the method
        /// never reassigns the caller's variable.
        /// </summary>
        public static void SetSprite_COSTTYPE( eGameCostType eCost, ref GameObject obj)
        {
            switch( eCost )
            {
                case eGameCostType.Money:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Money;
                    break;
                    
                case eGameCostType.HIGH:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_HIGH;
                    break;
                    
                case eGameCostType.Diamond:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Diamond;
                    break;
                    
                case eGameCostType.Heart:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Heart;
                    break;
                    
                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// Writes the amount into obj's UILabel and tints it according to the cost type. The text
        /// is formatted the same way for every type; only the colour changes, and types outside the
        /// four listed are shown in plain white. obj must carry a UILabel.
        /// </summary>
        public static void SetColorText_COSTVALUE( eGameCostType eCost,
                                                   long u64_Value,
                                                   ref GameObject obj)
        {
            switch( eCost )
            {
                case eGameCostType.Money:
                    // The {0:n0} format inserts the current culture's group separators and no
                    // decimals, so 1234567 shows as 1,234,567 under an English culture; the (long)
                    // cast leaves the value unchanged.
                    obj.GetComponent<UILabel>().text = string.Format( "{0:n0}", (long)u64_Value );
                    obj.GetComponent<UILabel>().color = kFENVORIAColor_Money;
                    break;
                    
                case eGameCostType.HIGH:
                    obj.GetComponent<UILabel>().text = string.Format( "{0:n0}", (long)u64_Value );
                    obj.GetComponent<UILabel>().color = kFENVORIAColor_HIGH_02;
                    break;
                    
                case eGameCostType.Diamond:
                    obj.GetComponent<UILabel>().text = string.Format( "{0:n0}", (long)u64_Value );
                    obj.GetComponent<UILabel>().color = kFENVORIAColor_DIAMOND;
                    break;
                    
                case eGameCostType.Heart:
                    obj.GetComponent<UILabel>().text = string.Format( "{0:n0}", (long)u64_Value );
                    obj.GetComponent<UILabel>().color = kFENVORIAColor_HeartType;
                    break;
                    
                    default:
                    obj.GetComponent<UILabel>().text = string.Format( "{0:n0}", (long)u64_Value );
                    obj.GetComponent<UILabel>().color = Color.white;
                    break;
            }
        }
        
        /// <summary>
        /// Icon for a prize type. No_Prize gets the dead smiley, the three currency prizes reuse
        /// the cost-type icons and the ticket has its own sprite. Product, CEO item and expert
        /// prizes, whether won or failed, fall into the default branch and get the unknown icon.
        /// </summary>
        public static void SetSprite_PRIZETYPE( eGamePrizeType eType, ref GameObject obj)
        {
            switch( eType )
            {
                case eGamePrizeType.No_Prize:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Emotion_Dead;
                    break;
                    
                case eGamePrizeType.Money:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Money;
                    break;
                    
                case eGamePrizeType.HIGH:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_HIGH;
                    break;
                    
                case eGamePrizeType.Diamond:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Diamond;
                    break;
                    
                    
                case eGamePrizeType.TICKET_zoltar:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Ticket_Zolta;
                    break;
                    
                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// Maps the nine face types one-to-one onto the Emoticon sprite names; any other value gets
        /// the generic unknown icon rather than an emoticon, so it looks different from every valid
        /// face.
        /// </summary>
        public static void SetSprite_EMOTICONTYPE( eGameEmoticonFaceType eType, ref GameObject obj)
        {
            switch( eType )
            {
                case eGameEmoticonFaceType.Skull:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Skull;
                    break;
                    
                case eGameEmoticonFaceType.Dead:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Dead;
                    break;
                    
                case eGameEmoticonFaceType.Frown:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Frown;
                    break;
                    
                case eGameEmoticonFaceType.Angry:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Angry;
                    break;
                    
                case eGameEmoticonFaceType.Rambo:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Rambo;
                    break;
                    
                case eGameEmoticonFaceType.Annoyed:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Annoyed;
                    break;
                    
                case eGameEmoticonFaceType.Smirk:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Smirk;
                    break;
                    
                case eGameEmoticonFaceType.Smile:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Smile;
                    break;
                    
                case eGameEmoticonFaceType.Laugh:
                    obj.GetComponent<UISprite>().spriteName = kUIString_EmotionFace_Laugh;
                    break;
                    
                    default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// CEO_01 to CEO_17 map to Char_3 to Char_19, two numbers higher, because Char_1 and Char_2
        /// are used for the two news anchors; for example CEO_05 gives Char_7. Any other value,
        /// including the None that GetFaceIconType_OtherInstitute returns for out-of-range rows,
        /// gets Char_Unknown.
        /// </summary>
        public static void SetSprite_NEWSFACETYPE( eGameNewsFaceType eType, ref GameObject obj )
        {
            switch( eType ) 
            {
                case eGameNewsFaceType.CEO_01:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_3;
                    break;
                    
                case eGameNewsFaceType.CEO_02:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_4;
                    break;
                    
                case eGameNewsFaceType.CEO_03:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_5;
                    break;
                    
                case eGameNewsFaceType.CEO_04:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_6;
                    break;
                    
                case eGameNewsFaceType.CEO_05:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_7;
                    break;
                    
                case eGameNewsFaceType.CEO_06:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_8;
                    break;
                    
                case eGameNewsFaceType.CEO_07:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_9;
                    break;
                    
                case eGameNewsFaceType.CEO_08:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_10;
                    break;
                    
                case eGameNewsFaceType.CEO_09:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_11;
                    break;
                    
                case eGameNewsFaceType.CEO_10:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_12;
                    break;
                    
                case eGameNewsFaceType.CEO_11:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_13;
                    break;
                    
                case eGameNewsFaceType.CEO_12:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_14;
                    break;
                    
                case eGameNewsFaceType.CEO_13:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_15;
                    break;
                    
                case eGameNewsFaceType.CEO_14:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_16;
                    break;
                    
                case eGameNewsFaceType.CEO_15:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_17;
                    break;
                    
                case eGameNewsFaceType.CEO_16:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_18;
                    break;
                    
                case eGameNewsFaceType.CEO_17:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_19;
                    break;
                    
                case eGameNewsFaceType.NewsAnchor_1:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_1;
                    break;
                    
                case eGameNewsFaceType.NewsAnchor_2:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_2;
                    break;
                    
                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Char_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// Sets the icon for five status values. The switch has no default branch, so any other
        /// value leaves obj showing whatever sprite it already had.
        /// </summary>
        public static void SetSprite_NEWSSTATUSTYPE( eGameNewsStatus eType, ref GameObject obj )
        {
            switch( eType ) 
            {
                case eGameNewsStatus.Achievement:
                    obj.GetComponent<UISprite>().spriteName = kUIString_News_Status_Achievement;
                    break;
                    
                case eGameNewsStatus.Good:
                    obj.GetComponent<UISprite>().spriteName = kUIString_News_Status_Good;
                    break;
                    
                case eGameNewsStatus.JobFinished:
                    obj.GetComponent<UISprite>().spriteName = kUIString_News_Status_JobFinished;
                    break;
                    
                case eGameNewsStatus.Warning:
                    obj.GetComponent<UISprite>().spriteName = kUIString_News_Status_Warning;
                    break;
                    
                case eGameNewsStatus.Critical:
                    obj.GetComponent<UISprite>().spriteName = kUIString_News_Status_Critical;
                    break;
            }
        }
      
        /// <summary>
        /// Writes the localization key for a region into tcKey instead of returning it. Keys are
        /// Continent_Region_Name_ followed by the region, and values not listed get UNKNOWN_STRING,
        /// so tcKey is assigned on every path.
        /// </summary>
        public static void GetStringID_RegionCategory( eGameLocalType_Region eType, ref string tcKey )
        {
            switch( eType )
            {
                case eGameLocalType_Region.Western_Europe:
                    tcKey = "Continent_Region_Name_Western_Europe";
                    break;
                    
                case eGameLocalType_Region.Eastern_Europe:
                    tcKey = "Continent_Region_Name_Eastern_Europe";
                    break;
                    
                case eGameLocalType_Region.Middle_East:
                    tcKey = "Continent_Region_Name_Middle_East";
                    break;
                    
                case eGameLocalType_Region.Southeast_Asia:
                    tcKey = "Continent_Region_Name_Southeast_Asia";
                    break;
                    
                case eGameLocalType_Region.Northeast_Asia:
                    tcKey = "Continent_Region_Name_Northeast_Asia";
                    break;
                    
                case eGameLocalType_Region.North_America:
                    tcKey = "Continent_Region_Name_North_America";
                    break;
                    
                case eGameLocalType_Region.CentralAndSouth_America:
                    tcKey = "Continent_Region_Name_CentralAndSouth_America";
                    break;
                    
                case eGameLocalType_Region.Africa:
                    tcKey = "Continent_Region_Name_Africa";
                    break;
                    
                case eGameLocalType_Region.Oceania:
                    tcKey = "Continent_Region_Name_Oceania";
                    break;
                    
                case eGameLocalType_Region.GlobalAll:
                    tcKey = "Continent_Region_Name_GlobalAll";
                    break;
                    
                default:
                    tcKey = "UNKNOWN_STRING";
                    break;
            }
        }
        
        /// <summary>
        /// Same pattern for product categories. The value ProductCategory_BEGIN is given the Animal
        /// key, so callers that pass the enum's starting value get the Animal name. Values not
        /// listed yield UNKNOWN_STRING.
        /// </summary>
        public static void GetStringID_ProductCategory( eGameProductCategory eType, ref string tcKey )
        {
            switch( eType )
            {
                case eGameProductCategory.ProductCategory_BEGIN:
                    tcKey = "ProductCategoryType_Name_Animal";
                    break;
                    
                case eGameProductCategory.Jewelry:
                    tcKey = "ProductCategoryType_Name_Jewelry";
                    break;
                    
                case eGameProductCategory.Etc:
                    tcKey = "ProductCategoryType_Name_Etc";
                    break;
                    
                case eGameProductCategory.Region:
                    tcKey = "ProductCategoryType_Name_Region";
                    break;
                    
                case eGameProductCategory.Parody:
                   tcKey = "ProductCategoryType_Name_Parody";
                    break;
                    
                case eGameProductCategory.Landmark_euro1:
                    tcKey = "ProductCategoryType_Name_Landmark_euro1";
                    break;
                    
                case eGameProductCategory.Landmark_euro2:
                    tcKey = "ProductCategoryType_Name_Landmark_euro2";
                    break;
                    
                case eGameProductCategory.Landmark_Africa_Mideast:
                    tcKey = "ProductCategoryType_Name_Landmark_Africa_Mideast";
                    break;
                    
                case eGameProductCategory.Landmark_Asia_Oceania:
                    tcKey = "ProductCategoryType_Name_Landmark_Asia_Oceania";
                    break;
                    
                case eGameProductCategory.Landmark_Northeast_Asia:
                    tcKey = "ProductCategoryType_Name_Landmark_Northeast_Asia";
                    break;
                    
                case eGameProductCategory.Landmark_America:
                    tcKey = "ProductCategoryType_Name_Landmark_America";
                    break;
                    
                case eGameProductCategory.Fruit:
                    tcKey = "ProductCategoryType_Name_Fruit";
                    break;
                    
                case eGameProductCategory.Aromatic:
                    tcKey = "ProductCategoryType_Name_Aromatic";
                    break;
                    
                case eGameProductCategory.Sweet:
                    tcKey = "ProductCategoryType_Name_Sweet";
                    break;
                    
                case eGameProductCategory.Ice:
                    tcKey = "ProductCategoryType_Name_Ice";
                    break;
                    
                case eGameProductCategory.Elegant:
                    tcKey = "ProductCategoryType_Name_Elegant";
                    break;
                    
                case eGameProductCategory.Luxury:
                    tcKey = "ProductCategoryType_Name_Luxury";
                    break;
                    
                case eGameProductCategory.Art:
                    tcKey = "ProductCategoryType_Name_Art";
                    break;
                    
                case eGameProductCategory.Special:
                    tcKey = "ProductCategoryType_Name_Special";
                    break;

                case eGameProductCategory.Character:
                    tcKey = "ProductCategoryType_Name_Character";
                    break;
                   
                default:
                    tcKey = "UNKNOWN_STRING";
                    break;
            }
        }
        
        /// <summary>
        /// Localization key for a prize. Currency and ticket prizes have fixed keys. For product,
        /// CEO item and expert prizes, u64_RelatedKey is an index into the matching
        /// GameConstData.dul list and the key comes from that entry. A success type and its _Fail
        /// type share one case, so both get the same key.
        /// </summary>
        public static void GetStringID_Prize( eGamePrizeType eType,
                                              long           u64_RelatedKey,
                                              ref string     tcKey )
        {
            // Assigned before the switch, so the early returns below, taken when the index is past
            // the end of a list, still leave a defined key for the caller.
            tcKey = "UNKNOWN_STRING";
            
            switch( eType )
            {
                case eGamePrizeType.Money:
                    {
                        tcKey = "UI_YWIN_PRIZE_GAMEMONEY";
                    }
                    break;

                case eGamePrizeType.HIGH:
                    {
                        tcKey = "UI_YWIN_PRIZE_HIGH";
                    }
                    break;

                case eGamePrizeType.Diamond:
                    {
                        tcKey = "UI_YWIN_PRIZE_DIAMOND";
                    }
                    break;

                case eGamePrizeType.TICKET_zoltar:
                    {
                        tcKey = "UI_YWIN_PRIZE_TICKET_zoltar";
                    }
                    break;

                case eGamePrizeType.GET_Product:
                case eGamePrizeType.GET_Product_Fail:
                    {
                        // Only the upper bound is tested: with 12 products, keys 0 to 11 look up
                        // an entry and key 12 or more returns with UNKNOWN_STRING.
                        if( u64_RelatedKey >= GameConstData.dul.m_Const_lstProducts.Count )
                        {
                            return;
                        }

                        // The same index both selects the entry and is passed to its key method,
                        // narrowed to int only after the bound check above has passed.
                        tcKey = GameConstData.dul.m_Const_lstProducts[(int)u64_RelatedKey].GetLocalizationKey_Name( (int)u64_RelatedKey );
                    }
                    break;

                case eGamePrizeType.GET_CEOItem:
                case eGamePrizeType.GET_CEOItem_Fail:
                    {
                        if( u64_RelatedKey >= GameConstData.dul.m_Const_lstCEOItems.Count )
                        {
                            return;
                        }

                        // CEO items use their title key, not a name key, with the same bound check
                        // and indexing as products.
                        tcKey = GameConstData.dul.m_Const_lstCEOItems[(int)u64_RelatedKey].GetLocalizationKey_Title( (int)u64_RelatedKey );
                    }
                    break;
                    
                case eGamePrizeType.GET_Expert:
                case eGamePrizeType.GET_Expert_Fail:
                    {
                        if( u64_RelatedKey >= GameConstData.dul.m_Const_lstExperts.Count )
                        {
                            return;
                        }

                        // Experts also use the title key, looked up in their own list.
                        tcKey = GameConstData.dul.m_Const_lstExperts[(int)u64_RelatedKey].GetLocalizationKey_Title( (int)u64_RelatedKey );
                    }
                    break;
                    
                default:
                    tcKey = "UNKNOWN_STRING";
                    break;
            }
        }
        
        // for Scene_Local_Ranking
        public static string GET_RANK_STRING( uint u32_Rank )
        {
            // Appends the rank in plain decimal with no padding: rank 3 gives Rank_Desc_3 and rank
            // 12 gives Rank_Desc_12, so keys for ranks above 9 are longer than those below.
            return string.Format( "{0}{1}",
                                  kUIString_RankDesc,
                                  u32_Rank );
        }
        
        /// <summary>
        /// Indices 0 to 28 return the Jewel tints in declaration order, starting with
        /// PurpleBlueTop, and indices 29 to 34 return the Gem tints; any other index returns opaque
        /// black. Get_Gem_Next_ID and SetSprite_Jewel use the same 0 to 34 numbering.
        /// </summary>
        public static Color GetJewel_Color( int ui_index )
        {
            switch( ui_index )
            {
                case 0:
                    return kFENVORIAColor_UI_Jewel_PurpleBlueTop;
                    
                case 1:
                    return kFENVORIAColor_UI_Jewel_PurpleBlueBottom;
                    
                case 2:
                    return kFENVORIAColor_UI_Jewel_Blue;
                    
                case 3:
                    return kFENVORIAColor_UI_Jewel_BlueGreen;
                    
                case 4:
                    return kFENVORIAColor_UI_Jewel_Green;
                    
                case 5:
                    return kFENVORIAColor_UI_Jewel_YellowGreen;
                    
                case 6:
                    return kFENVORIAColor_UI_Jewel_Yellow;
                    
                case 7:
                    return kFENVORIAColor_UI_Jewel_YellowOrange;
                    
                case 8:
                    return kFENVORIAColor_UI_Jewel_Orange;
                    
                case 9:
                    return kFENVORIAColor_UI_Jewel_Lime;
                    
                case 10:
                    return kFENVORIAColor_UI_Jewel_SpringGreen;
                    
                case 11:
                    return kFENVORIAColor_UI_Jewel_Aqua;
                    
                case 12:
                    return kFENVORIAColor_UI_Jewel_DodgerBlue;
                    
                case 13:
                    return kFENVORIAColor_UI_Jewel_Red;
                    
                case 14:
                    return kFENVORIAColor_UI_Jewel_Crimson;
                    
                case 15:
                    return kFENVORIAColor_UI_Jewel_Brickred;
                    
                case 16:
                    return kFENVORIAColor_UI_Jewel_Maroon;
                    
                case 17:
                    return kFENVORIAColor_UI_Jewel_Violet;
                    
                case 18:
                    return kFENVORIAColor_UI_Jewel_Orchid;
                    
                case 19:
                    return kFENVORIAColor_UI_Jewel_Purple;
                    
                case 20:
                    return kFENVORIAColor_UI_Jewel_DarkBlue;
                    
                case 21:
                    return kFENVORIAColor_UI_Jewel_RoyalBlue;
                    
                case 22:
                    return kFENVORIAColor_UI_Jewel_Navy;
                    
                case 23:
                    return kFENVORIAColor_UI_Jewel_Gold;
                    
                case 24:
                    return kFENVORIAColor_UI_Jewel_Khaki;
                    
                case 25:
                    return kFENVORIAColor_UI_Jewel_Markermaroon;
                    
                case 26:
                    return kFENVORIAColor_UI_Jewel_Goldenrod;
                    
                case 27:
                    return kFENVORIAColor_UI_Jewel_DarkBrown;
                    
                case 28:
                    
                    return kFENVORIAColor_UI_Jewel_Brown;
                    
                case 29:
                    return kFENVORIAColor_Gem_Gold;
                    
                case 30:
                    return kFENVORIAColor_Gem_Gold_bright;
                    
                case 31:
                    return kFENVORIAColor_Gem_Silver_Platinum;
                    
                case 32:
                    return kFENVORIAColor_Gem_Silver_mixvalue;
                    
                case 33:
                    return kFENVORIAColor_Gem_Silver;
                    
                case 34:
                    return kFENVORIAColor_Gem_Silver_lostvalue;
                    
                default:
                    // Black is returned for negative indices and for indices above 34 alike, so a
                    // caller cannot tell an out-of-range index from a real black tint.
                    return Color.black;
            }
        }
        
        /// <summary>
        /// Ids form five chains of seven: 0–6, 7–13, 14–20, 21–27 and 28–34, the same groups that
        /// SetSprite_Jewel draws from its A, E, R, S and T sprites. Within a chain the next id is
        /// id + 1. The last id of each chain (6, 13, 20, 27, 34) and every id outside 0–34 give -1.
        /// For example, 9 gives 10 and 13 gives -1.
        /// </summary>
        public static int Get_Gem_Next_ID( int ui_Index )
        {
            // Starts at -1, so an id that matches no case returns -1 even though the switch has no
            // default branch.
            int iNextId = -1;
            
            switch( ui_Index )
            {
                case 0:
                    iNextId = 1;
                    break;
                    
                case 1:
                    iNextId = 2;
                    break;
                    
                case 2:
                    iNextId = 3;
                    break;
                    
                case 3:
                    iNextId = 4;
                    break;
                    
                case 4:
                    iNextId = 5;
                    break;
                    
                case 5:
                    iNextId = 6;
                    break;
                    
                case 6:
                    // End of the first chain: 6 does not lead on to 7, which starts the next
                    // group.
                    iNextId = -1;
                    break;
                    
                case 7:
                    iNextId = 8;
                    break;
                    
                case 8:
                    iNextId = 9;
                    break;
                    
                case 9:
                    iNextId = 10;
                    break;
                    
                case 10:
                    iNextId = 11;
                    break;
                    
                case 11:
                    iNextId = 12;
                    break;
                    
                case 12:
                    iNextId = 13;
                    break;
                    
                case 13:
                    iNextId = -1;
                    break;
                    
                case 14:
                    iNextId = 15;
                    break;
                    
                case 15:
                    iNextId = 16;
                    break;
                    
                case 16:
                    iNextId = 17;
                    break;
                    
                case 17:
                    iNextId = 18;
                    break;
                    
                case 18:
                    iNextId = 19;
                    break;
                    
                case 19:
                    iNextId = 20;
                    break;
                    
                case 20:
                    iNextId = -1;
                    break;
                    
                case 21:
                    iNextId = 22;
                    break;
                    
                case 22:
                    iNextId = 23;
                    break;
                    
                case 23:
                    iNextId = 24;
                    break;
                    
                case 24:
                    iNextId = 25;
                    break;
                    
                case 25:
                    iNextId = 26;
                    break;
                    
                case 26:
                    iNextId = 27;
                    break;
                    
                case 27:
                    iNextId = -1;
                    break;

                case 28:
                    iNextId = 29;
                    break;

                case 29:
                    iNextId = 30;
                    break;

                case 30:
                    iNextId = 31;
                    break;

                case 31:
                    iNextId = 32;
                    break;

                case 32:
                    iNextId = 33;
                    break;

                case 33:
                    iNextId = 34;
                    break;

                case 34:
                    iNextId = -1;
                    break;
            }
            
            return iNextId;
        }
        
        /// <summary>
        /// Indices 0 to 9 return the Nutrition tints in declaration order, Fruit first and Wonder
        /// last; any other index returns black.
        /// </summary>
        public static Color GetNutrition_Color( int ui_index )
        {
            switch( ui_index )
            {
                case 0:
                    return kFENVORIAColor_UI_Nutrition_Fruit;
                    
                case 1:
                    return kFENVORIAColor_UI_Nutrition_Special;
                    
                case 2:
                    return kFENVORIAColor_UI_Nutrition_Tasty;
                    
                case 3:
                    return kFENVORIAColor_UI_Nutrition_Pester;
                    
                case 4:
                    return kFENVORIAColor_UI_Nutrition_Low;
                    
                case 5:
                    return kFENVORIAColor_UI_Nutrition_Light;
                    
                case 6:
                    return kFENVORIAColor_UI_Nutrition_Medi;
                    
                case 7:
                    return kFENVORIAColor_UI_Nutrition_Hardy;
                    
                case 8:
                    return kFENVORIAColor_UI_Nutrition_Rich;
                    
                case 9:
                    return kFENVORIAColor_UI_Nutrition_Wonder;
                    
                default:
                    return Color.black;
            }
        }
        
        /// <summary>
        /// Sets the icon for the three weed types. There is no default branch, so any other value
        /// leaves the current sprite unchanged.
        /// </summary>
        public static void SetSprite_WeedType( eGameClientWeedType eType, ref GameObject obj )
        {
            switch( eType )
            {
                    // Green
                    case eGameClientWeedType.Hybrid:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Hybrid;
                    break;
                    
                    // Red
                    case eGameClientWeedType.Sativa:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Sativa;
                    break;
                    
                    // Blue
                    case eGameClientWeedType.Indica:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Indica;
                    break;
            }
        }
        
        /// <summary>
        /// Maps the thirteen effects onto sprites r_Effect_0 to r_Effect_12 in order. The Focused
        /// value uses the constant with Focus in its name and Uplifted the one spelled Uplifed; the
        /// sprite text must stay as written for the lookup to match. There is no default branch, so
        /// other values leave the sprite as it was.
        /// </summary>
        public static void SetSprite_WeedBuff( eGameClientPreference_Effect eType, ref GameObject obj )
        {
            switch( eType )
            {
                case eGameClientPreference_Effect.None:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_0_None;
                    break;
                    
                case eGameClientPreference_Effect.Happy:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_1_Happy;
                    break;
                    
                case eGameClientPreference_Effect.Cheerful:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_2_Cheerful;
                    break;
                    
                case eGameClientPreference_Effect.Euphoric:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_3_Euphoric;
                    break;
                    
                case eGameClientPreference_Effect.Alert:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_4_Alert;
                    break;
                    
                case eGameClientPreference_Effect.Creative:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_5_Creative;
                    break;
                    
                case eGameClientPreference_Effect.Relaxed:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_6_Relaxed;
                    break;
                    
                case eGameClientPreference_Effect.Focused:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_7_Focus;
                    break;
                    
                case eGameClientPreference_Effect.Energetic:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_8_Energetic;
                    break;
                    
                case eGameClientPreference_Effect.Uplifted:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_9_Uplifed;
                    break;
                    
                case eGameClientPreference_Effect.Sociable:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_10_Sociable;
                    break;
                    
                case eGameClientPreference_Effect.Hungry:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_11_Hungry;
                    break;
                    
                case eGameClientPreference_Effect.Sleepy:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_12_Sleepy;
                    break;
            }
        }
        
        /// <summary>
        /// Flavors 1 to 12 map onto the r_Flavor_ sprites in order. Unknown uses the buff constant
        /// kUIString_WeedBuff_0_None, which has the same text as the flavor none constant, so both
        /// give the same sprite. There is no default branch.
        /// </summary>
        public static void SetSprite_WeedFlavor( eGameClientPreference_Flavor eType, ref GameObject obj )
        {
            switch( eType )
            {
                case eGameClientPreference_Flavor.Unknown:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedBuff_0_None;
                    break;
                    
                case eGameClientPreference_Flavor.Banana:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_1_Banana;
                    break;
                    
                case eGameClientPreference_Flavor.Blueberry:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_2_Blueberry;
                    break;
                    
                case eGameClientPreference_Flavor.Cherry:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_3_Cherry;
                    break;
                    
                case eGameClientPreference_Flavor.Green_Apple:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_4_GreenApple;
                    break;
                    
                case eGameClientPreference_Flavor.Green_Grape:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_5_GreenGrape;
                    break;
                    
                case eGameClientPreference_Flavor.Lemon:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_6_Lemon;
                    break;
                    
                case eGameClientPreference_Flavor.Orange:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_7_Orange;
                    break;
                    
                case eGameClientPreference_Flavor.Pear:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_8_Pear;
                    break;
                    
                case eGameClientPreference_Flavor.Red_Apple:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_9_RedApple;
                    break;
                    
                case eGameClientPreference_Flavor.Red_Grape:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_10_RedGrape;
                    break;
                    
                case eGameClientPreference_Flavor.Strawberry:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_11_Strawberry;
                    break;
                    
                case eGameClientPreference_Flavor.Tomato:
                    obj.GetComponent<UISprite>().spriteName = kUIString_WeedFlavor_12_Tomato;
                    break;
            }
        }
        
        /// <summary>
        /// Sets label text rather than a sprite: the nine categories get their upper-case English
        /// name and anything else gets UNKNOWN. The text is written directly and is not a
        /// localization key. obj must carry a UILabel.
        /// </summary>
        public static void SetString_Seed_Type_Name( eGameClientWeedCategory eType, ref GameObject obj )
        {
            switch( eType )
            {
                case eGameClientWeedCategory.Normal:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Normal;
                    break;
                    
                case eGameClientWeedCategory.Super:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Super;
                    break;
                    
                case eGameClientWeedCategory.Mega:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Mega;
                    break;
                    
                case eGameClientWeedCategory.Ultra:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Ultra;
                    break;

                case eGameClientWeedCategory.Holy:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Holy;
                    break;

                case eGameClientWeedCategory.God:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_God;
                    break;

                case eGameClientWeedCategory.Alien:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Alien;
                    break;

                case eGameClientWeedCategory.VIP:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_VIP;
                    break;

                case eGameClientWeedCategory.Flag:
                    obj.GetComponent<UILabel>().text = kUIString_Seed_Flag;
                    break;


                default:
                    obj.GetComponent<UILabel>().text = kUIString_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// The nine categories pick r_Seed_BG_01 to r_Seed_BG_09 in order from Normal to Flag; any
        /// other value falls back to the plain circle icon instead of the unknown icon.
        /// </summary>
        public static void SetSprite_Seed_BG( eGameClientWeedCategory eType, ref GameObject obj )
        {
            switch( eType )
            {
                case eGameClientWeedCategory.Normal:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Normal;
                    break;
                    
                case eGameClientWeedCategory.Super:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Super;
                    break;
                    
                case eGameClientWeedCategory.Mega:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Mega;
                    break;
                    
                case eGameClientWeedCategory.Ultra:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Ultra;
                    break;

                case eGameClientWeedCategory.Holy:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Holy;
                    break;

                case eGameClientWeedCategory.God:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_God;
                    break;

                case eGameClientWeedCategory.Alien:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Alien;
                    break;

                case eGameClientWeedCategory.VIP:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_VIP;
                    break;

                case eGameClientWeedCategory.Flag:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_BG_Flag;
                    break;
                    
                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Circle;
                    break;
            }
        }
        
        /// <summary>
        /// Converts an ownership status into a star count and passes it to the int overload.
        /// Statuses other than Have_Star1 to Have_Star5 count as zero stars, which hides obj.
        /// </summary>
        public static void SetSprite_Seed_Grade( eHaveStatus eType, ref GameObject obj )
        {
            switch( eType )
            {
                case eHaveStatus.Have_Star1:
                    SetSprite_Seed_Grade( 1, ref obj );
                    break;
                    
                case eHaveStatus.Have_Star2:
                    SetSprite_Seed_Grade( 2, ref obj );
                    break;
                    
                case eHaveStatus.Have_Star3:
                    SetSprite_Seed_Grade( 3, ref obj );
                    break;
                    
                case eHaveStatus.Have_Star4:
                    SetSprite_Seed_Grade( 4, ref obj );
                    break;
                    
                case eHaveStatus.Have_Star5:
                    SetSprite_Seed_Grade( 5, ref obj );
                    break;
                    
                default:
                    SetSprite_Seed_Grade( 0, ref obj );
                    break;
            }
        }
        
        /// <summary>
        /// Shows 1 to 5 stars through the sprite name and hides obj for 0 stars.
        /// </summary>
        public static void SetSprite_Seed_Grade( int iStar, ref GameObject obj )
        {
            // Activated first, so an object hidden by an earlier zero-star call becomes visible
            // again when it is reused for a rated seed.
            obj.SetActive( true );
            
            switch( iStar )
            {
                case 0:
                    // Turns off the object that was just activated above, so the net result for
                    // zero stars is a hidden object.
                    obj.SetActive( false );
                    break;
                    
                case 1:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_Star1;
                    break;
                    
                case 2:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_Star2;
                    break;
                    
                case 3:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_Star3;
                    break;
                    
                case 4:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_Star4;
                    break;
                    
                case 5:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Seed_Star5;
                    break;
                    
                // Counts below 0 or above 5 leave obj active with whatever sprite it had before.
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Builds the sprite name from the stage value with at least two digits, so 7 gives
        /// r_crop_bud_07 and 123 gives r_crop_bud_123, then tints the sprite with dyeColor. There
        /// is no range check here, unlike the guarded setters further down. dyeColor is passed by
        /// ref but is only read.
        /// </summary>
        public static void SetSprite_Plant_Bud( int             val,
                                                ref GameObject  obj,
                                                ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_bud_{0:D2}",
                                                                     val );                                                            
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// string.Format with no arguments returns its text unchanged, so this just assigns
        /// r_crop_dead_bud. No tint is applied, so the sprite keeps whatever colour it was last
        /// given.
        /// </summary>
        public static void SetSprite_Plant_Dead_Bud( ref GameObject obj )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_dead_bud" );
        }
        
        /// <summary>
        /// Dead middle-stage sprite; like the bud version it does not touch the colour.
        /// </summary>
        public static void SetSprite_Plant_Dead_Mid( ref GameObject obj )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_dead_mid" );
        }

        /// <summary>
        /// Dead final-stage sprite, again leaving the colour as it was.
        /// </summary>
        public static void SetSprite_Plant_Dead_Com( ref GameObject obj )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_dead_com" );
        }

        /// <summary>
        /// Formats r_crop_mid_NN from the value and tints it; the Sub_Mid version below builds
        /// r_crop_mid_sub_NN from the same value range.
        /// </summary>
        public static void SetSprite_Plant_Main_Mid( int             val,
                                                     ref GameObject  obj,
                                                     ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_mid_{0:D2}",
                                                                     val ); 
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// Same as the main middle-stage setter but with the _sub_ name, so the main and sub
        /// sprites for one stage differ only by that part of the name.
        /// </summary>
        public static void SetSprite_Plant_Sub_Mid( int             val,
                                                    ref GameObject  obj,
                                                    ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_mid_sub_{0:D2}",
                                                                     val ); 
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// Final-stage main sprite, r_crop_com_NN, tinted with dyeColor.
        /// </summary>
        public static void SetSprite_Plant_Main_Com( int             val,
                                                     ref GameObject  obj,
                                                     ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_com_{0:D2}",
                                                                     val );
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// Final-stage sub sprite; note its name uses flo, not com, so it does not follow the
        /// pattern of the main final-stage sprite.
        /// </summary>
        public static void SetSprite_Plant_Sub_Com( int             val,
                                                    ref GameObject  obj,
                                                    ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_flo_{0:D2}",
                                                                     val ); 
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// Accessory sprite for the final stage, r_crop_acc_NN, tinted with dyeColor.
        /// </summary>
        public static void SetSprite_Plant_Acc_Com( int             val,
                                                    ref GameObject  obj,
                                                    ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_crop_acc_{0:D2}",
                                                                     val );
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// Produces the same sprite name as SetSprite_Weed, but has no negative check, so a
        /// negative value is still formatted and assigned.
        /// </summary>
        public static void SetSprite_Plant_Weed_Com( int             val,
                                                     ref GameObject  obj,
                                                     ref Color       dyeColor )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_weed_{0:D2}",
                                                                     val ); 
            obj.GetComponent<UISprite>().color = dyeColor;
        }
      
        /// <summary>
        /// Levels 0 to 9 step through ten constants, but a1 to a3, b1 to b3 and c1 to c3 share
        /// names, so levels 0–2, 3–5 and 6–8 each show one sprite and level 9 a fourth. Any other
        /// level, negative or above 9, shows the same sprite as level 0.
        /// </summary>
        public static void SetSprite_Light_BG( int             iLevel,
                                               ref GameObject  obj )
        {
            switch( iLevel )
            {
                case 0:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_a1;
                    break;

                case 1:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_a2;
                    break;

                case 2:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_a3;
                    break;

                case 3:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_b1;
                    break;

                case 4:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_b2;
                    break;

                case 5:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_b3;
                    break;

                case 6:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_c1;
                    break;

                case 7:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_c2;
                    break;

                case 8:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_c3;
                    break;

                case 9:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_d1;
                    break;

                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Light_BG_a1;
                    break;
            }
        }
        
        /// <summary>
        /// A negative id returns before obj is touched. Other ids give r_C followed by at least two
        /// digits, so 5 gives r_C05 and 123 gives r_C123.
        /// </summary>
        public static void SetSprite_Client( int             id,
                                             ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_C{0:D2}",
                                                                     id );
        }
        
        /// <summary>
        /// Pads to four digits instead of two: 42 gives r_S0042 and 12345 gives r_S12345. A
        /// negative id leaves the sprite unchanged.
        /// </summary>
        public static void SetSprite_Seed( int             id,
                                           ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_S{0:D4}",
                                                                     id );
        }
      
        /// <summary>
        /// Builds the same name as SetSprite_Plant_Weed_Com, but a negative value returns before
        /// either the sprite or the tint is changed.
        /// </summary>
        public static void SetSprite_Weed( int             val,
                                           ref GameObject  obj,
                                           ref Color       dyeColor )
        {
            if( 0 > val )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_weed_{0:D2}",
                                                                     val );
            obj.GetComponent<UISprite>().color = dyeColor;
        }
        
        /// <summary>
        /// A negative order leaves the sprite alone; otherwise r_door_ plus at least two digits, so
        /// 3 gives r_door_03.
        /// </summary>
        public static void SetSprite_Door(  int             order,
                                            ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_door_{0:D2}",
                                                                     order );
        }
        
        /// <summary>
        /// Same guard and padding as the door setter, with the r_chair_ prefix.
        /// </summary>
        public static void SetSprite_Chair(  int             order,
                                             ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_chair_{0:D2}",
                                                                     order );
        }
        
        /// <summary>
        /// No padding here: 3 gives r_Audio_3 and 12 gives r_Audio_12. A negative id returns
        /// without a change.
        /// </summary>
        public static void SetSprite_Audio(  int             id,
                                             ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_Audio_{0}",
                                                                     id );
        }
        
        /// <summary>
        /// Eight fixed music icons for ids 0 to 7. There is no default branch, so any other id,
        /// negative included, keeps the current sprite.
        /// </summary>
        public static void SetSprite_Music( int             id,
                                            ref GameObject  obj )
        {
            switch( id )
            {
                case 0:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Good_Morning";
                    break;

                case 1:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Sky";
                    break;

                case 2:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_The_World_Is_Yours";
                    break;

                case 3:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Ragga_Bounce";
                    break;

                case 4:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Energetic_Psy_Trance";
                    break;

                case 5:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Missing_You";
                    break;

                case 6:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Summer_Grooving";
                    break;

                case 7:
                    obj.GetComponent<UISprite>().spriteName = "Icon_Room_Setup_BGM_Happy_Melody";
                    break;
            }
        }
       
        /// <summary>
        /// Safe-box sprite r_safe_NN; a negative order returns without a change.
        /// </summary>
        public static void SetSprite_StrongBox(  int             order,
                                                 ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_safe_{0:D2}",
                                                                     order );
        }
       
        /// <summary>
        /// Bulb sprite r_bulb_NN; a negative id returns without a change.
        /// </summary>
        public static void SetSprite_Light(  int             id,
                                             ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_bulb_{0:D2}",
                                                                     id );
        }
        
        /// <summary>
        /// Ids 0 to 34 form five groups of seven, A, E, R, S and T, each numbered 0 to 6, so the
        /// group is id / 7 and the number is id % 7. For example id 16 is group 2 (R), number 2,
        /// giving r_Gem_R_2. Negative ids and ids above 34 both leave the sprite unchanged.
        /// </summary>
        public static void SetSprite_Jewel(  int             id,
                                             ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            switch( id )
            {
                case 0:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_0";
                    break;

                case 1:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_1";
                    break;

                case 2:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_2";
                    break;

                case 3:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_3";
                    break;

                case 4:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_4";
                    break;

                case 5:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_5";
                    break;

                case 6:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_A_6";
                    break;

                case 7:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_0";
                    break;

                case 8:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_1";
                    break;

                case 9:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_2";
                    break;

                case 10:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_3";
                    break;

                case 11:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_4";
                    break;

                case 12:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_5";
                    break;

                case 13:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_E_6";
                    break;

                case 14:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_0";
                    break;

                case 15:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_1";
                    break;

                case 16:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_2";
                    break;

                case 17:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_3";
                    break;

                case 18:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_4";
                    break;

                case 19:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_5";
                    break;

                case 20:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_R_6";
                    break;

                case 21:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_0";
                    break;

                case 22:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_1";
                    break;

                case 23:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_2";
                    break;

                case 24:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_3";
                    break;

                case 25:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_4";
                    break;

                case 26:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_5";
                    break;

                case 27:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_S_6";
                    break;

                case 28:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_0";
                    break;

                case 29:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_1";
                    break;

                case 30:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_2";
                    break;

                case 31:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_3";
                    break;

                case 32:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_4";
                    break;

                case 33:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_5";
                    break;

                case 34:
                    obj.GetComponent<UISprite>().spriteName = "r_Gem_T_6";
                    break;
            }
        }
        
        /// <summary>
        /// Ventilator body sprite r_ventilator_NN; a negative order returns without a change.
        /// </summary>
        public static void SetSprite_Ventilator(  int             order,
                                                  ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_ventilator_{0:D2}",
                                                                     order );
        }
        
        /// <summary>
        /// Sets the still frame r_ventilator_NN_fan_0 and the animation's frame prefix
        /// r_ventilator_NN_fan_, so the UISpriteAnimation plays that model's fan frames. obj needs
        /// both a UISprite and a UISpriteAnimation. A negative order changes neither.
        /// </summary>
        public static void SetNamePrefix_Ventilator(  int             order,
                                                      ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_ventilator_{0:D2}_fan_0",
                                                                     order );
            // The prefix has no frame number, so it matches every r_ventilator_NN_fan_ frame,
            // including the frame 0 set just above.
            obj.GetComponent<UISpriteAnimation>().namePrefix = string.Format( "r_ventilator_{0:D2}_fan_",
                                                                              order );
        }
        
        public static void SetSprite_Pot(  int             order,
                                           ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_pot_{0:D2}",
                                                                     order );
        }
        
        /// <summary>
        /// The sprite is chosen by the pot number; soil only chooses the suffix. Soil 1 to 5 give
        /// _s and soil 0 or 6 to 9 give _c, so pot 3 with soil 2 gives r_soil_03_s. Soil above 9
        /// leaves the sprite unchanged, and a negative pot or soil returns early.
        /// </summary>
        public static void SetSprite_Pot_Soil(  int             pot,
                                                int             soil,
                                                ref GameObject  obj )
        {
            if( 0 > pot || 0 > soil )
            {
                return;
            }
            
            switch( soil )
            {
                case 0:
                    // Soil 0 shares the _c suffix with soils 6 to 9, not the _s of its neighbours
                    // 1 to 5.
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_c",
                                                                             pot );
                    break;
                    
                case 1:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_s",
                                                                             pot );
                    break;
                    
                case 2:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_s",
                                                                             pot );
                    break;
                    
                case 3:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_s",
                                                                             pot );
                    break;
                    
                case 4:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_s",
                                                                             pot );
                    break;
                    
                case 5:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_s",
                                                                             pot );
                    break;
                    
                case 6:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_c",
                                                                             pot );
                    break;
                    
                case 7:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_c",
                                                                             pot );
                    break;
                    
                case 8:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_c",
                                                                             pot );
                    break;
                    
                case 9:
                    obj.GetComponent<UISprite>().spriteName = string.Format( "r_soil_{0:D2}_c",
                                                                             pot );
                    break;
                    
            }
        }
        
        /// <summary>
        /// Note the capital S in r_Soil_, which makes these names different from the lowercase
        /// r_soil_ pot sprites above.
        /// </summary>
        public static void SetSprite_Soil(  int             id,
                                            ref GameObject  obj )
        {
            if( 0 > id )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_Soil_{0:D2}",
                                                                     id );
        }
        
        /// <summary>
        /// Nutrition sprite r_nutrition_NN; a negative order returns without a change.
        /// </summary>
        public static void SetSprite_Nutrition(  int             order,
                                                 ref GameObject  obj )
        {
            if( 0 > order )
            {
                return;
            }
            
            obj.GetComponent<UISprite>().spriteName = string.Format( "r_nutrition_{0:D2}",
                                                                     order );
        }
        
        /// <summary>
        /// There is no negative guard here: id 4 gives Farm_BG_04, and a negative id is formatted
        /// with its minus sign.
        /// </summary>
        public static void SetSprite_GlobalFarm(  int             id,
                                                  ref GameObject  obj )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "Farm_BG_{0:D2}",
                                                                     id );
        }
        
        /// <summary>
        /// Same as the farm version, with the Lab_BG_ prefix and no guard.
        /// </summary>
        public static void SetSprite_GlobalLab(  int             id,
                                                 ref GameObject  obj )
        {
            obj.GetComponent<UISprite>().spriteName = string.Format( "Lab_BG_{0:D2}",
                                                                     id );
        }
        
        /// <summary>
        /// Takes obj first and then a byte id, the reverse of most setters. Ids 1–24 are letters a
        /// to h with three each, ids 25–48 are q, r, t, u, v, w, x and y with three each, and ids
        /// 49–56 are z1 to z8. For example, id 26 is the second of the q triple, giving B_q2. Id 0
        /// and ids above 56 get the unknown icon.
        /// </summary>
        public static void SetSprite_BranchBG( ref GameObject obj, byte id )
        {
            switch( id )
            {
                case 1:
                    obj.GetComponent<UISprite>().spriteName = "B_a1_160_120";
                    break;
                    
                case 2:
                    obj.GetComponent<UISprite>().spriteName = "B_a2_160_120";
                    break;
                    
                case 3:
                    obj.GetComponent<UISprite>().spriteName = "B_a3_160_120";
                    break;
                    
                case 4:
                    obj.GetComponent<UISprite>().spriteName = "B_b1_160_120";
                    break;
                    
                case 5:
                    obj.GetComponent<UISprite>().spriteName = "B_b2_160_120";
                    break;
                    
                case 6:
                    obj.GetComponent<UISprite>().spriteName = "B_b3_160_120";
                    break;
                    
                case 7:
                    obj.GetComponent<UISprite>().spriteName = "B_c1_160_120";
                    break;
                    
                case 8:
                    obj.GetComponent<UISprite>().spriteName = "B_c2_160_120";
                    break;
                    
                case 9:
                    obj.GetComponent<UISprite>().spriteName = "B_c3_160_120";
                    break;
                    
                case 10:
                    obj.GetComponent<UISprite>().spriteName = "B_d1_160_120";
                    break;
                    
                case 11:
                    obj.GetComponent<UISprite>().spriteName = "B_d2_160_120";
                    break;
                    
                case 12:
                    obj.GetComponent<UISprite>().spriteName = "B_d3_160_120";
                    break;
                    
                case 13:
                    obj.GetComponent<UISprite>().spriteName = "B_e1_160_120";
                    break;
                    
                case 14:
                    obj.GetComponent<UISprite>().spriteName = "B_e2_160_120";
                    break;
                    
                case 15:
                    obj.GetComponent<UISprite>().spriteName = "B_e3_160_120";
                    break;
                    
                case 16:
                    obj.GetComponent<UISprite>().spriteName = "B_f1_160_120";
                    break;
                    
                case 17:
                    obj.GetComponent<UISprite>().spriteName = "B_f2_160_120";
                    break;
                    
                case 18:
                    obj.GetComponent<UISprite>().spriteName = "B_f3_160_120";
                    break;
                    
                case 19:
                    obj.GetComponent<UISprite>().spriteName = "B_g1_160_120";
                    break;
                    
                case 20:
                    obj.GetComponent<UISprite>().spriteName = "B_g2_160_120";
                    break;
                    
                case 21:
                    obj.GetComponent<UISprite>().spriteName = "B_g3_160_120";
                    break;
                    
                case 22:
                    obj.GetComponent<UISprite>().spriteName = "B_h1_160_120";
                    break;
                    
                case 23:
                    obj.GetComponent<UISprite>().spriteName = "B_h2_160_120";
                    break;
                    
                case 24:
                    obj.GetComponent<UISprite>().spriteName = "B_h3_160_120";
                    break;
                    
                case 25:
                    obj.GetComponent<UISprite>().spriteName = "B_q1_160_120";
                    break;
                    
                case 26:
                    obj.GetComponent<UISprite>().spriteName = "B_q2_160_120";
                    break;
                    
                case 27:
                    obj.GetComponent<UISprite>().spriteName = "B_q3_160_120";
                    break;
                    
                case 28:
                    obj.GetComponent<UISprite>().spriteName = "B_r1_160_120";
                    break;
                    
                case 29:
                    obj.GetComponent<UISprite>().spriteName = "B_r2_160_120";
                    break;
                    
                case 30:
                    obj.GetComponent<UISprite>().spriteName = "B_r3_160_120";
                    break;
                    
                case 31:
                    obj.GetComponent<UISprite>().spriteName = "B_t1_160_120";
                    break;
                    
                case 32:
                    obj.GetComponent<UISprite>().spriteName = "B_t2_160_120";
                    break;
                    
                case 33:
                    obj.GetComponent<UISprite>().spriteName = "B_t3_160_120";
                    break;
                    
                case 34:
                    obj.GetComponent<UISprite>().spriteName = "B_u1_160_120";
                    break;
                    
                case 35:
                    obj.GetComponent<UISprite>().spriteName = "B_u2_160_120";
                    break;
                    
                case 36:
                    obj.GetComponent<UISprite>().spriteName = "B_u3_160_120";
                    break;
                    
                case 37:
                    obj.GetComponent<UISprite>().spriteName = "B_v1_160_120";
                    break;
                    
                case 38:
                    obj.GetComponent<UISprite>().spriteName = "B_v2_160_120";
                    break;
                    
                case 39:
                    obj.GetComponent<UISprite>().spriteName = "B_v3_160_120";
                    break;
                    
                case 40:
                    obj.GetComponent<UISprite>().spriteName = "B_w1_160_120";
                    break;
                    
                case 41:
                    obj.GetComponent<UISprite>().spriteName = "B_w2_160_120";
                    break;
                    
                case 42:
                    obj.GetComponent<UISprite>().spriteName = "B_w3_160_120";
                    break;
                    
                case 43:
                    obj.GetComponent<UISprite>().spriteName = "B_x1_160_120";
                    break;
                    
                case 44:
                    obj.GetComponent<UISprite>().spriteName = "B_x2_160_120";
                    break;
                    
                case 45:
                    obj.GetComponent<UISprite>().spriteName = "B_x3_160_120";
                    break;
                    
                case 46:
                    obj.GetComponent<UISprite>().spriteName = "B_y1_160_120";
                    break;
                    
                case 47:
                    obj.GetComponent<UISprite>().spriteName = "B_y2_160_120";
                    break;
                    
                case 48:
                    obj.GetComponent<UISprite>().spriteName = "B_y3_160_120";
                    break;
                    
                case 49:
                    obj.GetComponent<UISprite>().spriteName = "B_z1_160_120";
                    break;
                    
                case 50:
                    obj.GetComponent<UISprite>().spriteName = "B_z2_160_120";
                    break;
                    
                case 51:
                    obj.GetComponent<UISprite>().spriteName = "B_z3_160_120";
                    break;
                    
                case 52:
                    obj.GetComponent<UISprite>().spriteName = "B_z4_160_120";
                    break;
                    
                case 53:
                    obj.GetComponent<UISprite>().spriteName = "B_z5_160_120";
                    break;
                    
                case 54:
                    obj.GetComponent<UISprite>().spriteName = "B_z6_160_120";
                    break;
                    
                case 55:
                    obj.GetComponent<UISprite>().spriteName = "B_z7_160_120";
                    break;
                    
                case 56:
                    obj.GetComponent<UISprite>().spriteName = "B_z8_160_120";
                    break;
                    
                default:
                    // Id 0 lands here as well, so branch ids effectively start at 1.
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// Ids 1–24 give P_A1 to P_H3 with three per letter, ids 25–43 give P_X1 to P_X19 (the
        /// number is id − 24), and ids 101–110 and 201–210 select the PG_ and PE_ sets with the
        /// letters A to J. Any other id, including 44 to 100, gets the unknown icon.
        /// </summary>
        public static void SetSprite_Worker( ref GameObject obj, byte id, bool kShowDir = false )
        {
            switch( id )
            {
                case 1:
                    obj.GetComponent<UISprite>().spriteName = "P_A1";
                    break;

                case 2:
                    obj.GetComponent<UISprite>().spriteName = "P_A2";
                    break;

                case 3:
                    obj.GetComponent<UISprite>().spriteName = "P_A3";
                    break;

                case 4:
                    obj.GetComponent<UISprite>().spriteName = "P_B1";
                    break;

                case 5:
                    obj.GetComponent<UISprite>().spriteName = "P_B2";
                    break;

                case 6:
                    obj.GetComponent<UISprite>().spriteName = "P_B3";
                    break;

                case 7:
                    obj.GetComponent<UISprite>().spriteName = "P_C1";
                    break;

                case 8:
                    obj.GetComponent<UISprite>().spriteName = "P_C2";
                    break;

                case 9:
                    obj.GetComponent<UISprite>().spriteName = "P_C3";
                    break;

                case 10:
                    obj.GetComponent<UISprite>().spriteName = "P_D1";
                    break;

                case 11:
                    obj.GetComponent<UISprite>().spriteName = "P_D2";
                    break;

                case 12:
                    obj.GetComponent<UISprite>().spriteName = "P_D3";
                    break;

                case 13:
                    obj.GetComponent<UISprite>().spriteName = "P_E1";
                    break;

                case 14:
                    obj.GetComponent<UISprite>().spriteName = "P_E2";
                    break;

                case 15:
                    obj.GetComponent<UISprite>().spriteName = "P_E3";
                    break;

                case 16:
                    obj.GetComponent<UISprite>().spriteName = "P_F1";
                    break;

                case 17:
                    obj.GetComponent<UISprite>().spriteName = "P_F2";
                    break;

                case 18:
                    obj.GetComponent<UISprite>().spriteName = "P_F3";
                    break;

                case 19:
                    obj.GetComponent<UISprite>().spriteName = "P_G1";
                    break;

                case 20:
                    obj.GetComponent<UISprite>().spriteName = "P_G2";
                    break;

                case 21:
                    obj.GetComponent<UISprite>().spriteName = "P_G3";
                    break;

                case 22:
                    obj.GetComponent<UISprite>().spriteName = "P_H1";
                    break;

                case 23:
                    obj.GetComponent<UISprite>().spriteName = "P_H2";
                    break;

                case 24:
                    obj.GetComponent<UISprite>().spriteName = "P_H3";
                    break;

                case 25:
                    // The X series restarts its numbering: id 25 gives P_X1 and id 43 gives P_X19.
                    obj.GetComponent<UISprite>().spriteName = "P_X1";
                    break;

                case 26:
                    obj.GetComponent<UISprite>().spriteName = "P_X2";
                    break;

                case 27:
                    obj.GetComponent<UISprite>().spriteName = "P_X3";
                    break;

                case 28:
                    obj.GetComponent<UISprite>().spriteName = "P_X4";
                    break;

                case 29:
                    obj.GetComponent<UISprite>().spriteName = "P_X5";
                    break;

                case 30:
                    obj.GetComponent<UISprite>().spriteName = "P_X6";
                    break;

                case 31:
                    obj.GetComponent<UISprite>().spriteName = "P_X7";
                    break;

                case 32:
                    obj.GetComponent<UISprite>().spriteName = "P_X8";
                    break;

                case 33:
                    obj.GetComponent<UISprite>().spriteName = "P_X9";
                    break;

                case 34:
                    obj.GetComponent<UISprite>().spriteName = "P_X10";
                    break;

                case 35:
                    obj.GetComponent<UISprite>().spriteName = "P_X11";
                    break;

                case 36:
                    obj.GetComponent<UISprite>().spriteName = "P_X12";
                    break;

                case 37:
                    obj.GetComponent<UISprite>().spriteName = "P_X13";
                    break;

                case 38:
                    obj.GetComponent<UISprite>().spriteName = "P_X14";
                    break;

                case 39:
                    obj.GetComponent<UISprite>().spriteName = "P_X15";
                    break;

                case 40:
                    obj.GetComponent<UISprite>().spriteName = "P_X16";
                    break;

                case 41:
                    obj.GetComponent<UISprite>().spriteName = "P_X17";
                    break;

                case 42:
                    obj.GetComponent<UISprite>().spriteName = "P_X18";
                    break;

                case 43:
                    obj.GetComponent<UISprite>().spriteName = "P_X19";
                    break;

                // For the 1xx and 2xx ids the shown frame is _0. The UISpriteAnimation prefix is
                // changed only when kShowDir is true, so that component is needed only then. With
                // kShowDir false, an animation already on obj keeps its previous prefix.
                case 101:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_A_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_A_";
                        }
                    }
                    break;
                    
                case 102:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_B_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_B_";
                        }
                    }
                    break;

                case 103:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_C_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_C_";
                        }
                    }
                    break;
                    
                case 104:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_D_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_D_";
                        }
                    }
                    break;
                    
                case 105:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_E_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_E_";
                        }
                    }
                    break;
                    
                case 106:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_F_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_F_";
                        }
                    }
                    break;
                    
                case 107:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_G_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_G_";
                        }
                    }
                    break;
                    
                case 108:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_H_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_H_";
                        }
                    }
                    break;
                    
                case 109:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_I_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_I_";
                        }
                    }
                    break;
                    
                case 110:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PG_J_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PG_J_";
                        }
                    }
                    break;
                    
                // The 2xx ids mirror the 1xx block with the PE_ prefix: 201 gives PE_A_0 and 210
                // gives PE_J_0.
                case 201:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_A_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_A_";
                        }
                    }
                    break;

                case 202:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_B_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_B_";
                        }
                    }
                    break;
                    
                case 203:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_C_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_C_";
                        }
                    }
                    break;
                    
                case 204:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_D_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_D_";
                        }
                    }
                    break;
                    
                case 205:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_E_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_E_";
                        }
                    }
                    break;
                    
                case 206:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_F_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_F_";
                        }
                    }
                    break;
                    
                case 207:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_G_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_G_";
                        }
                    }
                    break;
                    
                case 208:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_H_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_H_";
                        }
                    }
                    break;
                    
                case 209:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_I_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_I_";
                        }
                    }
                    break;
                    
                case 210:
                    {
                        obj.GetComponent<UISprite>().spriteName = "PE_J_0";

                        if( false != kShowDir )
                        {
                            obj.GetComponent<UISpriteAnimation>().namePrefix = "PE_J_";
                        }
                    }
                    break;

                default:
                    obj.GetComponent<UISprite>().spriteName = kUIString_Icon_Unknown;
                    break;
            }
        }
        
        /// <summary>
        /// Maps a row number starting at 0 to a CEO face: rows 0 to 12 give CEO_01 to CEO_13 and
        /// rows 13 to 15 give CEO_15 to CEO_17, so CEO_14 is not produced by this mapping. Rows
        /// outside 0 to 15 give None, which SetSprite_NEWSFACETYPE draws as Char_Unknown.
        /// </summary>
        public static  eGameNewsFaceType GetFaceIconType_OtherInstitute( int row /* 0 ~ */ )
        {
            switch( row )
            {
                case 0:
                    return eGameNewsFaceType.CEO_01;

                case 1:
                    return eGameNewsFaceType.CEO_02;

                case 2:
                    return eGameNewsFaceType.CEO_03;

                case 3:
                    return eGameNewsFaceType.CEO_04;

                case 4:
                    return eGameNewsFaceType.CEO_05;

                case 5:
                    return eGameNewsFaceType.CEO_06;

                case 6:
                    return eGameNewsFaceType.CEO_07;
                    
                case 7:
                    return eGameNewsFaceType.CEO_08;

                case 8:
                    return eGameNewsFaceType.CEO_09;
                    
                case 9:
                    return eGameNewsFaceType.CEO_10;

                case 10:
                    return eGameNewsFaceType.CEO_11;

                case 11:
                    return eGameNewsFaceType.CEO_12;
                    
                case 12:
                    return eGameNewsFaceType.CEO_13;

                case 13:
                   // From this row on the face number is row + 2 rather than row + 1, because
                   // CEO_14 is passed over.
                   return eGameNewsFaceType.CEO_15;

                case 14:
                   return eGameNewsFaceType.CEO_16;

                case 15:
                    return eGameNewsFaceType.CEO_17;

                default:
                    return eGameNewsFaceType.None;
            }
        }
        
        /// <summary>
        /// Returns the name of the highest tier whose threshold the value reaches. The thresholds
        /// rise strictly and are tested in ascending order with less-than, so the first test that
        /// passes decides the tier. For example 3,400 fails the test against 2,000 (kConst_Shrink_K
        /// × 2) but passes the one against 5,000, so it returns RegionPoint_2K.
        /// </summary>
        public static string GetLocalEvent_RegionPointSPriteName( long i64_RegionPoint )
        {
            if( i64_RegionPoint < 5 )
            {
                // Values below 5, including 0 and negatives, all return the lowest tier.
                return kUIString_RegionPoint_1;
            }
        
            if( i64_RegionPoint < 10 )
            {
                return kUIString_RegionPoint_5;
            }
        
            if( i64_RegionPoint < 25 )
            {
                return kUIString_RegionPoint_10;
            }
        
            if( i64_RegionPoint < 50 )
            {
                return kUIString_RegionPoint_25;
            }
        
            if( i64_RegionPoint < 75 )
            {
                return kUIString_RegionPoint_50;
            }
        
            if( i64_RegionPoint < 100 )
            {
                return kUIString_RegionPoint_75;
            }
        
            // Values from 100 up to 999 share RegionPoint_100; after that the thresholds move up
            // in thousands.
            if( i64_RegionPoint < kConst_Shrink_K )
            {
                return kUIString_RegionPoint_100;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_K * 2 ) )
            {
                return kUIString_RegionPoint_1K;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_K * 5 ) )
            {
                return kUIString_RegionPoint_2K;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_K * 10 ) )
            {
                return kUIString_RegionPoint_5K;
            }
        
            // There is no finer tier between 10K and 100K: 25,000 and 99,999 both give
            // RegionPoint_10K.
            if( i64_RegionPoint < ( kConst_Shrink_K * 100 ) )
            {
                return kUIString_RegionPoint_10K;
            }
        
            if( i64_RegionPoint < kConst_Shrink_M )
            {
                return kUIString_RegionPoint_100K;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_M * 5 ) )
            {
                return kUIString_RegionPoint_1M;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_M * 10 ) )
            {
                return kUIString_RegionPoint_5M;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_M * 100 ) )
            {
                return kUIString_RegionPoint_10M;
            }
        
            // Values from 10^8 up to 999,999,999 give RegionPoint_100M; the checks then continue
            // with kConst_Shrink_G as the base.
            if( i64_RegionPoint < kConst_Shrink_G )
            {
                return kUIString_RegionPoint_100M;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_G * 5 ) )
            {
                return kUIString_RegionPoint_1B;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_G * 10 ) )
            {
                return kUIString_RegionPoint_5B;
            }
        
            if( i64_RegionPoint < ( kConst_Shrink_G * 100 ) )
            {
                return kUIString_RegionPoint_10B;
            }
        
            // Values of 10^11 and above, up to the largest long, all fall through to the top tier.
            return kUIString_RegionPoint_100B;
        }
        
        /// <summary>
        /// Returns a float between 0.5 and 2.0 from the float overload of Unity's Random.Range,
        /// which can return either end value. The float is then widened to double, so the result
        /// has float precision only.
        /// </summary>
        public static double Get_WelcomeBack_Random()
        {
            double fRandom = UnityEngine.Random.Range( 0.5f, 2.0f );
            
            return fRandom;
        }
        
        /// <summary>
        /// Integer division truncates: 1,999 GDP gives level 1 and 999 gives level 0, so any GDP
        /// below 1,000 gives level 0.
        /// </summary>
        public static uint Get_WelcomeBack_GDP_Level( uint u32_GDP )
        {
            // 1000 GDP = level 1
            // 100000 GDP = level 100
            return (uint)(u32_GDP / 1000);
        }
        
        /// <summary>
        /// Computes 1 × (1 + 2 × env) in double and truncates the result toward zero: env 0 gives 1
        /// and env 3 gives 7. A negative env gives a result below 1; for example env -1 gives -1.
        /// </summary>
        public static long Get_WelcomeBack_Value_Money_GDP1000( int env )
        {
            long value = 1;
            
            double commonBonusNumber = 1.0 + ( env * 2.0 );
            value = (long)(value*commonBonusNumber);
            
            return value;
        }
        
        /// <summary>
        /// Computes 1 × (1 + env): env 0 gives 1 and env 3 gives 4. As in the other welcome-back
        /// formulas, the (long) cast truncates toward zero.
        /// </summary>
        public static long Get_WelcomeBack_Value_HIGH( int env )
        {
            long value = 1;
            
            double commonBonusNumber = 1.0 + ( env * 1.0 );
            value = (long)(value*commonBonusNumber);
            
            return value;
        }
        
        /// <summary>
        /// Computes 1 + 0.1 × env and truncates: env 0 to 9 give 1, env 10 gives 2, and env 25
        /// gives 3, because 3.5 truncates to 3.
        /// </summary>
        public static long Get_WelcomeBack_Value_Diamond(int env)
        {
            long value = 1;
            
            double commonBonusNumber = 1.0 + ( env * 0.1 );
            value = (long)(value*commonBonusNumber);
            
            return value;
        }

        /// <summary>
        /// Keeps the first three characters of the decimal text and zeroes the rest, by dividing by
        /// 10^(length − 3) and multiplying back. For example, 1,234,567 has 7 digits, so it is
        /// divided by 10,000 to give 123 and 1,230,000 is returned. Values of up to three
        /// characters are returned unchanged.
        /// </summary>
        public static long Get_SimpleValue( long iValue )
        {
            long uiSimple = iValue;
            // The length counts the minus sign, so a negative value keeps two digits: -12,345 has
            // length 6, is divided by 1,000 to -12 (truncated toward zero) and returns -12,000.
            string strValue = iValue.ToString();
            int length = strValue.Length;

            if( 3 < length )
            {
                long iCalc = 1;

                // Builds 10^(length − 3) by repeated multiplication. The longest text a long can
                // produce has 20 characters, which needs 17 multiplications to reach 10^17, and
                // that still fits in a long.
                for( int i = 0; i < (length - 3) ; i++ )
                {
                    iCalc *= 10;
                }

                long uiDivVlaue = uiSimple / iCalc;
                // Multiplying back restores the value's magnitude with the low digits set to zero;
                // because the division truncated toward zero, the result is never further from
                // zero than the input.
                uiSimple = uiDivVlaue * iCalc;
            }

            return uiSimple;
        }
        
        /// <summary>
        /// Opens the studio web page constant with Application.OpenURL; the platform decides how
        /// the link is shown, in a browser or in an app.
        /// </summary>
        public static void Display_SELTETIA_WEB()
        {
            Application.OpenURL( kURL_XLCREWWEB );
        }
        
        /// <summary>
        /// Opens the game's social page constant in the same way.
        /// </summary>
        public static void Display_WeedRushGame_Facebook_Page()
        {
            Application.OpenURL( kURL_XLCREWWEBFACEBOOK_GAMEPAGE );
        }
        
        /// <summary>
        /// Opens the studio's social page constant.
        /// </summary>
        public static void Display_SELTETIA_Facebook_Page()
        {
            Application.OpenURL( kURL_XLCREWFACEBOOK );
        }

        /// <summary>
        /// Opens the developer's social page constant.
        /// </summary>
        public static void Display_SELTETIA_Facebook_Quanoro()
        {
            Application.OpenURL( kURL_XLCREWWEBFACEBOOK_QUANORO );
        }
        
        /// <summary>
        /// Opens kURL_AndroidTiistory, a market: scheme link, which the platform passes to whatever
        /// handles that scheme.
        /// </summary>
        public static void Display_AppRateLink()
        {
            Application.OpenURL( kURL_AndroidTiistory );
        }
        
        /// <summary>
        /// Returns either 0 or 100. The integer part of fProduct, from 5 to 99, picks a penalty
        /// count. If that count, capped at ui_MaxProductKind, exceeds ui_MaxModifiedProduct, the
        /// result is 100 and bIllegal is set. Separately, a share above 35 and up to 75 with at
        /// most one clone, or above 75 with at most two clones, also gives 100 but leaves bIllegal
        /// false.
        /// </summary>
        public static double GameLogic_Penalty___MarketShare( float fProduct,
                                                              int ui_MaxProductKind,
                                                              int ui_MaxModifiedProduct,
                                                              byte ui_CloneProductCount,
                                                              ref bool bIllegal )
        {
            double value = 0;
            // Cleared on entry, so the caller sees false on every path that does not reach the
            // illegal branch, including the early return in the default branch.
            bIllegal = false;
            
            int iPenaltyCount = 1;
            bool bIgnoreNextPenalty = false;
            
            // The cast truncates toward zero: 29.9 gives 29 (count 1) and 30.0 gives 30 (count 2).
            // The bands are 5–29 → 1, 30–49 → 2, 50–79 → 3, 80–89 → 4 and 90–99 →
            // ui_MaxProductKind.
            switch( (int)fProduct )
            {
                case 5:
                    iPenaltyCount = 1;
                    break;
                    
                case 6:
                    iPenaltyCount = 1;
                    break;
                    
                case 7:
                    iPenaltyCount = 1;
                    break;
                    
                case 8:
                    iPenaltyCount = 1;
                    break;
                    
                case 9:
                    iPenaltyCount = 1;
                    break;
                    
                case 10:
                    iPenaltyCount = 1;
                    break;
                    
                case 11:
                    iPenaltyCount = 1;
                    break;
                    
                case 12:
                    iPenaltyCount = 1;
                    break;
                    
                case 13:
                    iPenaltyCount = 1;
                    break;
                    
                case 14:
                    iPenaltyCount = 1;
                    break;
                    
                case 15:
                    iPenaltyCount = 1;
                    break;
                    
                case 16:
                    iPenaltyCount = 1;
                    break;
                    
                case 17:
                    iPenaltyCount = 1;
                    break;
                    
                case 18:
                    iPenaltyCount = 1;
                    break;
                    
                case 19:
                    iPenaltyCount = 1;
                    break;
                    
                case 20:
                    iPenaltyCount = 1;
                    break;
                    
                case 21:
                    iPenaltyCount = 1;
                    break;
                    
                case 22:
                    iPenaltyCount = 1;
                    break;
                    
                case 23:
                    iPenaltyCount = 1;
                    break;
                    
                case 24:
                    iPenaltyCount = 1;
                    break;
                    
                case 25:
                    iPenaltyCount = 1;
                    break;
                    
                case 26:
                    iPenaltyCount = 1;
                    break;
                    
                case 27:
                    iPenaltyCount = 1;
                    break;
                    
                case 28:
                    iPenaltyCount = 1;
                    break;
                    
                case 29:
                    iPenaltyCount = 1;
                    break;
                    
                case 30:
                    iPenaltyCount = 2;
                    break;
                    
                case 31:
                    iPenaltyCount = 2;
                    break;
                    
                case 32:
                    iPenaltyCount = 2;
                    break;
                    
                case 33:
                    iPenaltyCount = 2;
                    break;
                    
                case 34:
                    iPenaltyCount = 2;
                    break;
                    
                case 35:
                    iPenaltyCount = 2;
                    break;
                    
                case 36:
                    iPenaltyCount = 2;
                    break;
                    
                case 37:
                    iPenaltyCount = 2;
                    break;
                    
                case 38:
                    iPenaltyCount = 2;
                    break;
                    
                case 39:
                    iPenaltyCount = 2;
                    break;
                    
                case 40:
                    iPenaltyCount = 2;
                    break;
                    
                case 41:
                    iPenaltyCount = 2;
                    break;
                    
                case 42:
                    iPenaltyCount = 2;
                    break;
                    
                case 43:
                    iPenaltyCount = 2;
                    break;
                    
                case 44:
                    iPenaltyCount = 2;
                    break;
                    
                case 45:
                    iPenaltyCount = 2;
                    break;
                    
                case 46:
                    iPenaltyCount = 2;
                    break;
                    
                case 47:
                    iPenaltyCount = 2;
                    break;
                    
                case 48:
                    iPenaltyCount = 2;
                    break;
                    
                case 49:
                    iPenaltyCount = 2;
                    break;
                    
                case 50:
                    iPenaltyCount = 3;
                    break;
                    
                case 51:
                    iPenaltyCount = 3;
                    break;
                    
                case 52:
                    iPenaltyCount = 3;
                    break;
                    
                case 53:
                    iPenaltyCount = 3;
                    break;
                    
                case 54:
                    iPenaltyCount = 3;
                    break;
                    
                case 55:
                    iPenaltyCount = 3;
                    break;
                    
                case 56:
                    iPenaltyCount = 3;
                    break;
                    
                case 57:
                    iPenaltyCount = 3;
                    break;
                    
                case 58:
                    iPenaltyCount = 3;
                    break;
                    
                case 59:
                    iPenaltyCount = 3;
                    break;
                    
                case 60:
                    iPenaltyCount = 3;
                    break;
                    
                case 61:
                    iPenaltyCount = 3;
                    break;
                    
                case 62:
                    iPenaltyCount = 3;
                    break;
                    
                case 63:
                    iPenaltyCount = 3;
                    break;
                    
                case 64:
                    iPenaltyCount = 3;
                    break;
                    
                case 65:
                    iPenaltyCount = 3;
                    break;
                    
                case 66:
                    iPenaltyCount = 3;
                    break;
                    
                case 67:
                    iPenaltyCount = 3;
                    break;
                    
                case 68:
                    iPenaltyCount = 3;
                    break;
                    
                case 69:
                    iPenaltyCount = 3;
                    break;
                    
                case 70:
                    iPenaltyCount = 3;
                    break;
                    
                case 71:
                    iPenaltyCount = 3;
                    break;
                    
                case 72:
                    iPenaltyCount = 3;
                    break;
                    
                case 73:
                    iPenaltyCount = 3;
                    break;
                    
                case 74:
                    iPenaltyCount = 3;
                    break;
                    
                case 75:
                    iPenaltyCount = 3;
                    break;
                    
                case 76:
                    iPenaltyCount = 3;
                    break;
                    
                case 77:
                    iPenaltyCount = 3;
                    break;
                    
                case 78:
                    iPenaltyCount = 3;
                    break;
                    
                case 79:
                    iPenaltyCount = 3;
                    break;
                    
                case 80:
                    iPenaltyCount = 4;
                    break;
                    
                case 81:
                    iPenaltyCount = 4;
                    break;
                    
                case 82:
                    iPenaltyCount = 4;
                    break;
                    
                case 83:
                    iPenaltyCount = 4;
                    break;
                    
                case 84:
                    iPenaltyCount = 4;
                    break;
                    
                case 85:
                    iPenaltyCount = 4;
                    break;
                    
                case 86:
                    iPenaltyCount = 4;
                    break;
                    
                case 87:
                    iPenaltyCount = 4;
                    break;
                    
                case 88:
                    iPenaltyCount = 4;
                    break;
                    
                case 89:
                    iPenaltyCount = 4;
                    break;
                    
                case 90:
                    // For shares from 90 up, the count is the number of product kinds passed in,
                    // so the illegal test below becomes whether ui_MaxProductKind exceeds
                    // ui_MaxModifiedProduct.
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 91:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 92:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 93:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 94:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 95:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 96:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 97:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 98:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 99:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                // Shares below 5 or at 100 and above end here with 0 and bIllegal false, before
                // the clone checks below are reached.
                default:
                    return 0;
            }
            
            // Caps the count, so a small ui_MaxProductKind lowers it: with 2 kinds, a share of 82
            // counts 2 instead of 4.
            if( iPenaltyCount > ui_MaxProductKind)
            {
                iPenaltyCount = ui_MaxProductKind;
            }
            
            // Example: a share of 52.7 gives count 3; with ui_MaxModifiedProduct 2 the result is
            // 100 and bIllegal is set, while with 3 this test does not fire.
            if( iPenaltyCount > ui_MaxModifiedProduct )
            {
                value = 100.0f;
                bIllegal = true;
            }
            
            // Uses the share before truncation: 35.0 is outside this band and 35.4 is inside. This
            // check comes after the illegal test and can only set the value to 100; it never
            // clears bIllegal.
            if( 35.0f < fProduct && 75.0f >= fProduct)
            {
                if( 1 >= ui_CloneProductCount )
                {
                    value = 100.0f;
                }
            }
            else if( 75.0f < fProduct)
            {
                // Above 75 the clone allowance grows to two: a share of 80 with 2 clones gives
                // 100, and with 3 clones the value is left as it was.
                if( 2 >= ui_CloneProductCount )
                {
                    value = 100.0f;
                }
            }
            
            // Either 0 or 100 at this point, since every assignment above uses one of those two
            // values.
            return value;
        }
        
        /// <summary>
        /// Applies the same banding and illegal rule as the market-share penalty to a double input;
        /// only the clone bands differ, above 45 and up to 85 for at most one clone, and above 85
        /// for at most two.
        /// </summary>
        public static double GameLogic_Penalty___SmokingRate( double fProduct,
                                                              int ui_MaxProductKind,
                                                              int ui_MaxModifiedProduct,
                                                              byte ui_CloneProductCount,
                                                              ref bool bIllegal )
        {
            double value = 0;
            bIllegal = false;
            
            int iPenaltyCount = 1;
            bool bIgnoreNextPenalty = false;
            
            // Truncated the same way as the market-share version: 44.9 gives 44, which falls in
            // the count 2 band.
            switch( (int)fProduct )
            {
                case 5:
                    iPenaltyCount = 1;
                    break;
                    
                case 6:
                    iPenaltyCount = 1;
                    break;
                    
                case 7:
                    iPenaltyCount = 1;
                    break;
                    
                case 8:
                    iPenaltyCount = 1;
                    break;
                    
                case 9:
                    iPenaltyCount = 1;
                    break;
                    
                case 10:
                    iPenaltyCount = 1;
                    break;
                    
                case 11:
                    iPenaltyCount = 1;
                    break;
                    
                case 12:
                    iPenaltyCount = 1;
                    break;
                    
                case 13:
                    iPenaltyCount = 1;
                    break;
                    
                case 14:
                    iPenaltyCount = 1;
                    break;
                    
                case 15:
                    iPenaltyCount = 1;
                    break;
                    
                case 16:
                    iPenaltyCount = 1;
                    break;
                    
                case 17:
                    iPenaltyCount = 1;
                    break;
                    
                case 18:
                    iPenaltyCount = 1;
                    break;
                    
                case 19:
                    iPenaltyCount = 1;
                    break;
                    
                case 20:
                    iPenaltyCount = 1;
                    break;
                    
                case 21:
                    iPenaltyCount = 1;
                    break;
                    
                case 22:
                    iPenaltyCount = 1;
                    break;
                    
                case 23:
                    iPenaltyCount = 1;
                    break;
                    
                case 24:
                    iPenaltyCount = 1;
                    break;
                    
                case 25:
                    iPenaltyCount = 1;
                    break;
                    
                case 26:
                    iPenaltyCount = 1;
                    break;
                    
                case 27:
                    iPenaltyCount = 1;
                    break;
                    
                case 28:
                    iPenaltyCount = 1;
                    break;
                    
                case 29:
                    iPenaltyCount = 1;
                    break;
                    
                case 30:
                    iPenaltyCount = 2;
                    break;
                    
                case 31:
                    iPenaltyCount = 2;
                    break;
                    
                case 32:
                    iPenaltyCount = 2;
                    break;
                    
                case 33:
                    iPenaltyCount = 2;
                    break;
                    
                case 34:
                    iPenaltyCount = 2;
                    break;
                    
                case 35:
                    iPenaltyCount = 2;
                    break;
                    
                case 36:
                    iPenaltyCount = 2;
                    break;
                    
                case 37:
                    iPenaltyCount = 2;
                    break;
                    
                case 38:
                    iPenaltyCount = 2;
                    break;
                    
                case 39:
                    iPenaltyCount = 2;
                    break;
                    
                case 40:
                    iPenaltyCount = 2;
                    break;
                    
                case 41:
                    iPenaltyCount = 2;
                    break;
                    
                case 42:
                    iPenaltyCount = 2;
                    break;
                    
                case 43:
                    iPenaltyCount = 2;
                    break;
                    
                case 44:
                    iPenaltyCount = 2;
                    break;
                    
                case 45:
                    iPenaltyCount = 2;
                    break;
                    
                case 46:
                    iPenaltyCount = 2;
                    break;
                    
                case 47:
                    iPenaltyCount = 2;
                    break;
                    
                case 48:
                    iPenaltyCount = 2;
                    break;
                    
                case 49:
                    iPenaltyCount = 2;
                    break;
                    
                case 50:
                    iPenaltyCount = 3;
                    break;
                    
                case 51:
                    iPenaltyCount = 3;
                    break;
                    
                case 52:
                    iPenaltyCount = 3;
                    break;
                    
                case 53:
                    iPenaltyCount = 3;
                    break;
                    
                case 54:
                    iPenaltyCount = 3;
                    break;
                    
                case 55:
                    iPenaltyCount = 3;
                    break;
                    
                case 56:
                    iPenaltyCount = 3;
                    break;
                    
                case 57:
                    iPenaltyCount = 3;
                    break;
                    
                case 58:
                    iPenaltyCount = 3;
                    break;
                    
                case 59:
                    iPenaltyCount = 3;
                    break;
                    
                case 60:
                    iPenaltyCount = 3;
                    break;
                    
                case 61:
                    iPenaltyCount = 3;
                    break;
                    
                case 62:
                    iPenaltyCount = 3;
                    break;
                    
                case 63:
                    iPenaltyCount = 3;
                    break;
                    
                case 64:
                    iPenaltyCount = 3;
                    break;
                    
                case 65:
                    iPenaltyCount = 3;
                    break;
                    
                case 66:
                    iPenaltyCount = 3;
                    break;
                    
                case 67:
                    iPenaltyCount = 3;
                    break;
                    
                case 68:
                    iPenaltyCount = 3;
                    break;
                    
                case 69:
                    iPenaltyCount = 3;
                    break;
                    
                case 70:
                    iPenaltyCount = 3;
                    break;
                    
                case 71:
                    iPenaltyCount = 3;
                    break;
                    
                case 72:
                    iPenaltyCount = 3;
                    break;
                    
                case 73:
                    iPenaltyCount = 3;
                    break;
                    
                case 74:
                    iPenaltyCount = 3;
                    break;
                    
                case 75:
                    iPenaltyCount = 3;
                    break;
                    
                case 76:
                    iPenaltyCount = 3;
                    break;
                    
                case 77:
                    iPenaltyCount = 3;
                    break;
                    
                case 78:
                    iPenaltyCount = 3;
                    break;
                    
                case 79:
                    iPenaltyCount = 3;
                    break;
                    
                case 80:
                    iPenaltyCount = 4;
                    break;
                    
                case 81:
                    iPenaltyCount = 4;
                    break;
                    
                case 82:
                    iPenaltyCount = 4;
                    break;
                    
                case 83:
                    iPenaltyCount = 4;
                    break;
                    
                case 84:
                    iPenaltyCount = 4;
                    break;
                    
                case 85:
                    iPenaltyCount = 4;
                    break;
                    
                case 86:
                    iPenaltyCount = 4;
                    break;
                    
                case 87:
                    iPenaltyCount = 4;
                    break;
                    
                case 88:
                    iPenaltyCount = 4;
                    break;
                    
                case 89:
                    iPenaltyCount = 4;
                    break;
                    
                case 90:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 91:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 92:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 93:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 94:
                    iPenaltyCount = ui_MaxProductKind;
                    break;
                    
                case 95:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 96:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 97:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 98:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                case 99:
                    iPenaltyCount = ui_MaxProductKind;
                    bIgnoreNextPenalty = true;
                    break;
                    
                // Rates below 5 or at 100 and above return 0 with bIllegal false, skipping both
                // the cap and the clone checks.
                default:
                    return 0;
            }
            
            // Same cap as in the market-share penalty: the count cannot exceed ui_MaxProductKind.
            if( iPenaltyCount > ui_MaxProductKind)
            {
                iPenaltyCount = ui_MaxProductKind;
            }
            
            // Sets 100 and bIllegal together; the clone checks after this can raise the value but
            // never clear the flag.
            if( iPenaltyCount > ui_MaxModifiedProduct )
            {
                value = 100.0f;
                bIllegal = true;
            }
            
            // The comparisons are done in float: 45.0 is outside this band, 45.01 is inside, and
            // 85.0 still belongs to this lower band.
            if( 45.0f < (float)fProduct && 85.0f >= (float)fProduct)
            {
                if( 1 >= ui_CloneProductCount )
                {
                    value = 100.0f;
                }
            }
            else if( 85.0f < (float)fProduct)
            {
                // Above 85 the allowance is two clones, the same rule as above 75 in the
                // market-share version.
                if( 2 >= ui_CloneProductCount )
                {
                    value = 100.0f;
                }
            }
            
            // Like the market-share version, the result is either 0 or 100.
            return value;
        }
        
        /// <summary>
        /// Deletes the main, backup and loading-message files through ES2; the difficulty file
        /// named by kTCLocalSaveFileName_Difficulty is left in place.
        /// </summary>
        public static void Delete_All_LocalSaveFile()
        {
            ES2.Delete( kTCLocalSaveFileName_Main );
            ES2.Delete( kTCLocalSaveFileName_Bak );
            
            ES2.Delete( kTCLocalSaveFileName_LoadingMesgInfo );
        }
        
        /// <summary>
        /// Reports only whether the device has a network route, by carrier or by local network. It
        /// does not check that a server answers, so a true result can still be followed by a failed
        /// request.
        /// </summary>
        public static bool IsEnable_InternetConnection()
        {
            if( Application.internetReachability == NetworkReachability.NotReachable )
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Frees idle NGUI draw calls, then asks Unity to unload unreferenced assets, then forces a
        /// full managed collection. Resources.UnloadUnusedAssets starts an asynchronous operation
        /// that is not waited on here, so GC.Collect may run before the unload has finished.
        /// </summary>
        public static void Manage_Memory()
        {
            UIDrawCall.ReleaseInactive();
            Resources.UnloadUnusedAssets();
            
            GC.Collect();
        }

        /// <summary>
        /// Performs only the asset unload, without releasing draw calls or forcing a collection,
        /// and like the call above it starts the work without waiting for it to finish.
        /// </summary>
        public static void Manage_UnloadUnusedAssets()
        {
            Resources.UnloadUnusedAssets();
        }

        // Use this for initialization
        void Start()
        {
        
        }
    }
}
