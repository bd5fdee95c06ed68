/*
 * Holds the game's data component on this object, fills it with defaults, loads a saved game over
 * them from a main or backup ES2 file, and checks goal conditions against it. In Awake, a
 * GameLogicData_LoadSave component is made sure to exist. A temporary GameLogicData_Initialize
 * component then writes defaults and is destroyed. Init loads the main file, falls back to the
 * backup, and patches a missing start date. Start, which Unity runs after Awake, then notifies
 * GameOnOffManager of init and of load, in that order.
 */
using UnityEngine;
using System.Linq;
using System.IO;
using System;
using System.Xml.Serialization;


namespace GameLogic
{
    public class GameLogicData : MonoBehaviour
    {


        /// <summary>
        /// Set only by OnApplicationQuit and never cleared here; once true, IsReady returns false
        /// for the rest of the run.
        /// </summary>
        bool m_bQuitFlg = false;

        /// <summary>
        /// Returns true when either the main or the backup file exists, so Init still tries a load
        /// when only the backup is left.
        /// </summary>
        public bool IsExistGameSaveFile()
        {
            string strSaveFileName = "WR_SaveFile_Main.dat";
            string strSaveFileName_Bak = "WR_SaveFile_Bak.dat";

            if (ES2.Exists(strSaveFileName))
            {
                return true;
            }
            if (ES2.Exists(strSaveFileName_Bak))
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Calls ES2.Delete on both names unconditionally, removing the main and backup saves
        /// together.
        /// </summary>
        private void DeleteGameSaveFile()
        {
            string strSaveFileName = "WR_SaveFile_Main.dat";
            string strSaveFileName_Bak = "WR_SaveFile_Bak.dat";

            ES2.Delete(strSaveFileName);
            ES2.Delete(strSaveFileName_Bak);
        }

        // PCからセーブデータをロードする

        public bool GameLoadFile(bool bLoadBakFile = false)
        {
            string strSaveFileName = "WR_SaveFile_Main.dat";
            string strSaveFileName_Bak = "WR_SaveFile_Bak.dat";

            string FileName;

            // The default argument reads the main file; passing true reads the backup, which is
            // how Init falls back after a failed main load.
            if (bLoadBakFile == false)
            {
                FileName = strSaveFileName;
            }
            else
            {
                FileName = strSaveFileName_Bak;
            }


            bool DTO_LOAD_RESULT = false;

            // A missing file and any exception thrown while creating the reader or loading both
            // come back as false, so a caller cannot tell them apart; only a load that completes
            // returns Load's own result.
            try
            {
                if (ES2.Exists(FileName) == false)
                {
                    return false;   // そもそもセーブファイルが存在しない
                }

                // The reader is passed by ref to the data component, whose Load decides which
                // fields are read and returns whether it succeeded; Dispose then releases the
                // reader.
                ES2Reader ES2File = ES2Reader.Create(FileName);
                DTO_LOAD_RESULT = gameObject.GetComponent<GameLogicData_LoadSave>().Load(ref ES2File);
                ES2File.Dispose();
            }
            catch
            {
                return false;   // 何かしらエラーが起きた、ファイルを作り直すべし
            }
            return DTO_LOAD_RESULT;

        }

        /// <summary>
        /// Writes the whole data component to one file: the main file by default, or the backup
        /// name when the flag is true. Passing true does not copy the existing main file; it
        /// serialises the current state again under the backup name.
        /// </summary>
        public void GameSaveFile(bool bBackupOldFile = false)
        {
            string strSaveFileName = "WR_SaveFile_Main.dat";
            string strSaveFileName_Bak = "WR_SaveFile_Bak.dat";

            string FileName;

            if (bBackupOldFile == false)
            {
                FileName = strSaveFileName;
            }
            else
            {
                FileName = strSaveFileName_Bak;
            }

            try
            {
                ES2Writer ES2File = ES2Writer.Create(FileName);
                // The data component's Save fills the writer through the ref parameter, and the
                // field order is set inside that method.
                gameObject.GetComponent<GameLogicData_LoadSave>().Save(ref ES2File);
                ES2File.Save(false);                // ここでファイルを書き込みする
            }
            catch
            {
                return;
            }
        }


        /// <summary>
        /// Returns false when the data component is missing from this object or once quitting has
        /// begun, and true otherwise.
        /// </summary>
        public bool IsReady()
        {

            if (null == gameObject.GetComponent<GameLogicData_LoadSave>())
            {
                return false;
            }

            // Checked after the component test, so a quitting application reports not ready even
            // while the component still exists.
            if (m_bQuitFlg)
            {
                return false;
            }


            return true;
        }


        /// <summary>
        /// Unity calls this on MonoBehaviours before the application quits; it only raises the flag
        /// that IsReady reads.
        /// </summary>
        public void OnApplicationQuit()
        {
            m_bQuitFlg = true;      // これ重要
        }

        // Use this for initialization
        void Awake()
        {
            // 作成する　＊＊＊　変更しない事　「GameLogicData_LoadSave.Save()」の指定の順番 ＊＊＊
            if (null == gameObject.GetComponent<GameLogicData_LoadSave>())
            {
                // The data component has to exist before loading, because GameLoadFile,
                // LoadedDataCheck and Check_Condition all fetch it from this object.
                gameObject.AddComponent<GameLogicData_LoadSave>();
            }


            // データ作成
            SetDefault_GameData();



            // Runs after the defaults are written, so values from a save file replace them; with
            // no save file the defaults stay.
            Init();


        }


        /// <summary>
        /// Adds the initializer if it is absent, lets its Init write default values using this game
        /// object, then destroys it, so the initializer is used only for this call.
        /// </summary>
        private void SetDefault_GameData()
        {

            if (null == gameObject.GetComponent<GameLogicData_Initialize>())
            {
                gameObject.AddComponent<GameLogicData_Initialize>();
            }
            gameObject.GetComponent<GameLogicData_Initialize>().Init(gameObject);

            // The component is looked up by its type name string for destruction; Unity removes it
            // at the end of the current frame, not at once.
            Destroy(gameObject.GetComponent("GameLogicData_Initialize"));


        }


        public void Init()
        {
            // With neither file present, loading is skipped and the default data is used as it is.
            if (IsExistGameSaveFile())
            {
                // If only the backup exists, the main load returns false because the main file is
                // missing, and control moves on to the backup. The backup's result is not checked,
                // so execution continues to the checks below either way.
                if (GameLoadFile() == false)
                {
                    // バックアップのロードを行う
                    GameLoadFile(true);
                }


            }
            // These two steps run whether or not a save was found or loaded, so they see either
            // default or loaded data.
            LoadedDataCheck();
            UpdateGameLogicDataPost();       // ロード後データ展開

        }




        /// <summary>
        /// A start year of zero is taken to mean no recorded start date. In that case today's local
        /// date is stamped into the start year, month and day, and into the current game time.
        /// Example: if DateTime.Now falls on the 5th of a month, the start day becomes 5 and the
        /// game time is that day at 00:00. Data with any nonzero year is left as it is.
        /// </summary>
        void LoadedDataCheck()
        {
            // 互換性
            GameLogicData_LoadSave GameDataLogic = GetComponent<GameLogicData_LoadSave>();

            if (GameDataLogic.m_S_GameStartYear == 0)
            {
                // 2019.09.09 現在以降に開始する物は GameStartTime を持っているのが正解
                System.DateTime TimeToday = System.DateTime.Now;
                // The ushort and byte casts hold calendar values without loss: years up to 9999,
                // months 1 to 12 and days 1 to 31 all fit.
                GameDataLogic.m_S_GameStartYear = (ushort)TimeToday.Year;
                GameDataLogic.m_S_GameStartMonth = (byte)TimeToday.Month;
                GameDataLogic.m_S_GameStartDay = (byte)TimeToday.Day;
                GameDataLogic.m_CurrentGameTime = new DateTime(TimeToday.Year, TimeToday.Month, TimeToday.Day);

            }

        }



        void UpdateGameLogicDataPost()
        {
            GameLogicData_LoadSave GameDataLogic = GetComponent<GameLogicData_LoadSave>();

            GameConstData_Calculate_Total GlobalCalculate = GameConstData.dul.m_Const_Calculate_Total[0];
        }


        /// <summary>
        /// Returns true when the goal of the given type is met. param is usually the threshold,
        /// local_index picks a region, global farm or global lab entry, and the product and CEO
        /// item cases use param as an index. Most checks pass on param &lt;= current value, so
        /// reaching the value counts. Global_SmokingRate, Global_MarketShare and Global_Employee
        /// instead truncate both sides to int and need the value to exceed param.
        /// </summary>
        public bool Check_Condition(eGameConditionCheckType type, long param, long local_index, long param2)
        {
            if (type == eGameConditionCheckType.None)
                return false;

            GameLogicData_LoadSave GameDataLogic = GetComponent<GameLogicData_LoadSave>();
            // Only element 0 of the shared calculation totals is read; its flag gates every check
            // below, and its fields feed the Global_ and Ability_ cases.
            GameConstData_Calculate_Total GlobalCalculate = GameConstData.dul.m_Const_Calculate_Total[0];


            // 初期化が終わっていない状態ならバグが起きるから、クエストチェックをさせない
            if (GlobalCalculate.m_bIsInitialGoldCalculate == false)
            {
                return false;
            }


            switch (type)
            {
                case eGameConditionCheckType.None:
                    return false;   // エラー


                case eGameConditionCheckType.Build_Product:
                    // Indices above kConst_Param_056 are rejected before the array is read; a
                    // product counts as built when its stored value is at least 1.
                    if (param > (long)GameCommonStruct.kConst_Param_056)
                    {
                        return false;   // エラー
                    }
                    else
                    {
                        long flg = (long)GameDataLogic.m_vS_Product_Value[(int)param];

                        if (1 <= flg)
                        {
                            return true;
                        }
                    }

                    break;

                case eGameConditionCheckType.Rank:
                    if (param <= GameDataLogic.m_S_Rank)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.BuyDiamond:
                    if (GameDataLogic.IsPurchaseDiamond())
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.ProductNum:
                    // Counts products with a value of at least 1 over indices 0 to
                    // kConst_Param_056 - 1. Example: values 1, 0, 3 followed by zeros give cnt 2,
                    // so param 2 passes and param 3 fails.
                    int cnt = 0;
                    for (int i = 0; i < GameCommonStruct.kConst_Param_056; i++)
                    {
                        if (1 <= (int)GameDataLogic.m_vS_Product_Value[i])
                        {
                            cnt++;
                        }
                    }

                    if (cnt >= (int)param)
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.BranchNum:
                    // Compares the shared m_ulMyRegion_StartUp_Num total, cast to int, with param,
                    // inclusive.
                    int branch_cnt = (int)GlobalCalculate.m_ulMyRegion_StartUp_Num;
                    if (branch_cnt >= (int)param)
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.Local_SmokingRate:
                    // local_index is cast to int and used directly as the region list index, so it
                    // must name an existing region.
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].GameLogic_lfRegion_LocalSmokingRate)
                    {
                        return true;
                    }
                    // Lets a goal of 100 pass when the rate is just under it. Example: a rate of
                    // 99.99 fails the first test, because 100 <= 99.99 is false, but passes here
                    // since 99.99 > 99.98.
                    if (param == 100 && GameDataLogic.m_lstRegions[(int)local_index].GameLogic_lfRegion_LocalSmokingRate > 99.98f)
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Global_SmokingRate:
                    // Both sides are truncated to int and the comparison is strict. Example: param
                    // 50 with a rate of 50.7 compares 50 < 50 and fails; a rate of 51.2 compares
                    // 50 < 51 and passes.
                    if ((int)param < (int)GlobalCalculate.m_fGlobal_Smoking_Rate)
                    {
                        return true;
                    }
                    // Without this, a goal of 100 would pass the strict test only when the
                    // truncated rate reached 101 or more.
                    if (param == 100 && GlobalCalculate.m_fGlobal_Smoking_Rate > 99.98f)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Local_MarketShare:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].GetMyCompany_MarketShare())
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Global_MarketShare:
                    // Uses the same truncated, strict comparison as the global smoking rate, but
                    // has no special case for 100.
                    if ((int)param < (int)GlobalCalculate.m_fGlobal_Smoking_Sales_Rate)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Local_Employee:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].Get_Total_PersonNum())
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Global_Employee:
                    if ((int)param < (int)GlobalCalculate.m_lMyCompany_TotalPersonnel)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Local_DaySales:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].GetMyCompany_Sales())
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Global_DaySales:
                    if (param <= GlobalCalculate.m_lMyCompany_TotalSales)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Local_DayProduceProduct:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].GameLogic_lRegion_UsedSalaryCost_Per_Day)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Global_DayProduceProduct:
                    if (param <= GlobalCalculate.m_NumProduce)
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.ProduceLeaf:
                    if (param <= GlobalCalculate.m_lLeafProduction)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Ability_charisma:
                    if (param <= GlobalCalculate.m_wProductivity)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Ability_farm_management:
                    if (param <= GlobalCalculate.m_wPopularity)
                    {
                        return true;
                    }
                    break;
                case eGameConditionCheckType.Ability_laboratory_management:
                    if (param <= GlobalCalculate.m_wAttraction)
                    {
                        return true;
                    }
                    break;
                case eGameConditionCheckType.Ability_asset_management:
                    if (param <= GlobalCalculate.m_wWorkmanship)
                    {
                        return true;
                    }
                    break;
                case eGameConditionCheckType.Ability_information_gathering:
                    if (param <= GlobalCalculate.m_wHemp)
                    {
                        return true;
                    }
                    break;
                case eGameConditionCheckType.Ability_lobbying_activity:
                    if (param <= GlobalCalculate.m_wSalesmanship)
                    {
                        return true;
                    }
                    break;
                case eGameConditionCheckType.Ability_luck:
                    if (param <= GlobalCalculate.m_wLeadership)
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.Hire_banker:
                    // Each Hire_ case indexes the expert array by its eGameExpert value and counts
                    // the expert as hired when the stored value is at least 1; param is not read.
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.banker])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_fund_manager:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.fund_manager])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_real_estate_agent:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.real_estate_agent])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_tax_accountant:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.tax_accountant])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_lawyer:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.lawyer])
                    {
                        return true;
                    }

                    break;


                case eGameConditionCheckType.Hire_body_guard:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.body_guard])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_spy:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.spy])
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Hire_agriculture_consultant:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.agriculture_consultant])
                    {
                        return true;
                    }

                    break;


                case eGameConditionCheckType.Hire_fertilizer_scientist:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.fertilizer_scientist])
                    {
                        return true;
                    }

                    break;


                case eGameConditionCheckType.Hire_pesticides_scientist:
                    if (1 <= (int)GameDataLogic.m_vS_ExpertItems_Value[(int)eGameExpert.pesticides_scientist])
                    {
                        return true;
                    }

                    break;


                case eGameConditionCheckType.Local_Build:
                    // Passes when the region at local_index reports that it has been started.
                    if (GameDataLogic.m_lstRegions[(int)local_index].IsLocalStart())
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Local_Upgrade:
                    // param is the required branch level; reaching it exactly passes.
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].m_LocalBranchLv)
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Local_Hire_MA:
                    // The Local_Hire_ cases compare param with the people counts the region
                    // returns for UI display.
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].Get_Department_MA_People_UIValue())
                    {
                        return true;
                    }

                    break;


                case eGameConditionCheckType.Local_Hire_LO:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].Get_Department_LO_People_UIValue())
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Local_Hire_WO:
                    if (param <= GameDataLogic.m_lstRegions[(int)local_index].Get_Department_WO_People_UIValue())
                    {
                        return true;
                    }

                    break;



                case eGameConditionCheckType.GlobalFarm_Build:
                    // For global farms and labs, local_index selects the facility. Build tests the
                    // stored value for at least 1, and Upgrade tests the same value against param,
                    // so Upgrade with param 1 passes exactly when Build does.
                    if (1 <= (int)GameDataLogic.m_vS_GlobalFarm_Value[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.GlobalFarm_Upgrade:
                    if (param <= (int)GameDataLogic.m_vS_GlobalFarm_Value[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.GlobalFarm_Hire:
                    // Worker counts come from a separate array indexed the same way as the farm
                    // values.
                    if (param <= GameDataLogic.m_vS_GlobalFarmWorkerNum[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.GlobalLab_Build:
                    if (1 <= (int)GameDataLogic.m_vS_GlobalLab_Value[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.GlobalLab_Upgrade:
                    if (param <= (int)GameDataLogic.m_vS_GlobalLab_Value[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.GlobalLab_Hire:
                    if (param <= GameDataLogic.m_vS_GlobalLabWorkerNum[(int)local_index])
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.Setup_CompanyName:
                    // Passes once the company name has been flagged as changed.
                    if (GameDataLogic.m_S_CompanyName_Changed == true)
                    {
                        return true;
                    }

                    break;

                case eGameConditionCheckType.Ending:
                    // 99%以上である
                    if (99.0f < GlobalCalculate.m_fGlobal_Smoking_Rate && 99.0f < GlobalCalculate.m_fGlobal_Smoking_Sales_Rate)
                    {
                        return true;
                    }
                    break;


                case eGameConditionCheckType.Elapsed_Date:
                    // Example: 50 accumulated turns give 50 / 24 = 2 after truncation, so param 1
                    // passes and param 2 fails, because the test is strictly greater.
                    long date = (long)(GameDataLogic.m_S_TurnCnt_Acc / 24);     // 日付として判定、経過時間ベースではない
                    if (date > param)
                    {
                        return true;
                    }
                    break;

                case eGameConditionCheckType.Have_CEOItem:
                    // 0 から始まる
                    if ((int)param >= GameCommonStruct.kConst_Param_068)
                    {
                        return false;   // エラー
                    }
                    else
                    {
                        long flg = (long)GameDataLogic.m_vS_CEOItems_Value[(int)param];

                        if (1 <= flg)
                        {
                            return true;
                        }
                    }

                    break;


                // Any type without its own case returns false.
                default:
                    return false;   // エラー

            }


            // Reached by every case whose condition failed and that broke out of the switch.
            return false;


        }


        /// <summary>
        /// Forwards to the GameOnOffManager on this same object; GetComponent here expects that
        /// component to be present.
        /// </summary>
        public void Event_OnGameInit()
        {
            gameObject.GetComponent<GameOnOffManager>().Event_OnGameInit();
        }

        public void Event_OnGameLoaded()
        {
            gameObject.GetComponent<GameOnOffManager>().Event_OnGameLoaded();
        }



        // Use this for initialization
        void Start()
        {
            // Start runs after Awake, so both notifications go out only after the defaults, the
            // load and the date check are finished, with init sent before loaded.
            Event_OnGameInit();
            Event_OnGameLoaded();

        }


        // Update is called once per frame
        void Update()
        {

        }

    }
}
