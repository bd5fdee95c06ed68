/*
 * Builds and holds the game's constant tables as a Unity component that the dul getter creates on
 * first use. Awake attaches a GameConstData_Initialize helper. Unless the static flag is already
 * set, it then fills each list with a fixed count of default entries and passes the lists by ref
 * to the helper's Init_Const_* methods. Start has the helper run Remove_Unnecessary and then
 * destroys the helper, so it lives only between Awake and Start. Quitting or destroying an
 * instance clears the static state, so the tables are built again on the next creation.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace GameLogic
{
    public class GameConstData : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances; cleared on quit and when an instance is destroyed.
        /// </summary>
        private static bool _first_awake = false;

        /// <summary>
        /// Only the dul getter assigns this and only OnApplicationQuit clears it. A GameConstData
        /// added to a GameObject any other way is therefore never returned by dul.
        /// </summary>
        private static GameConstData _GCD = null;
        /// <summary>
        /// Creates the component on first access. AddComponent on a new, active GameObject runs
        /// Awake before it returns, so the tables are already filled when the getter hands back the
        /// instance. Start runs later, before that object's first Update.
        /// </summary>
        public static GameConstData dul
        {
            get
            {
                // UnityEngine.Object overloads ==, so a destroyed component also compares equal to
                // null here. If the object is destroyed, for example when a scene unloads, the
                // next access builds a fresh one.
                if (null == _GCD)
                {
                    // The new object is not marked to survive scene loads, so it can be destroyed
                    // and rebuilt. OnDestroy resets the flag, which lets the rebuilt instance fill
                    // its tables again.
                    _GCD = new GameObject("GameConstData").AddComponent<GameConstData>();
                }
                return _GCD;
            }            
        }

        // Quit application
        public void OnApplicationQuit()
        {                                   
            // Clearing both the instance and the flag makes the next dul access create a new
            // component and run the full table build in its Awake.
            _GCD = null;
            _first_awake = false;
        }

        void OnDestroy()
        {
            // Only the flag is reset here; _GCD keeps a reference to the destroyed component, and
            // the getter's Unity null comparison treats it as missing.
            _first_awake = false;
        }
        
        StringBuilder sb = new StringBuilder();

        // constant data managed {
        public List<GameConstData_Region> m_Const_lstRegions = new List<GameConstData_Region>(256);
        /// <summary>
        /// Each initial capacity equals the count Awake adds to that list, for example 242
        /// products, so the fill loops never reallocate.
        /// </summary>
        public List<GameConstData_Product> m_Const_lstProducts = new List<GameConstData_Product>(242);
        public List<GameConstData_GlobalFarm> m_Const_GlobalFarm = new List<GameConstData_GlobalFarm>(9);
        public List<GameConstData_GlobalLab> m_Const_GlobalLab = new List<GameConstData_GlobalLab>(9);
        public List<GameConstData_CEOItem> m_Const_lstCEOItems = new List<GameConstData_CEOItem>(36);
        public List<GameConstData_Expert>  m_Const_lstExperts = new List<GameConstData_Expert>(10);
        public List<GameConstData_Rank> m_Const_lstRank = new List<GameConstData_Rank>(50);
        public List<GameConstData_Task> m_Const_lstTasks = new List<GameConstData_Task>(113);
        public List<GameConstData_Client> m_Const_lstClients = new List<GameConstData_Client>(58);
        public List<GameConstData_Seed> m_Const_lstSeeds = new List<GameConstData_Seed>(180);
        public List<GameConstData_Props> m_Const_lstProps_Door = new List<GameConstData_Props>(10);
        public List<GameConstData_Props> m_Const_lstProps_Chair = new List<GameConstData_Props>(20);
        public List<GameConstData_Props> m_Const_lstProps_Audio = new List<GameConstData_Props>(1);
        public List<GameConstData_Props> m_Const_lstProps_Music = new List<GameConstData_Props>(8);
        public List<GameConstData_Props> m_Const_lstProps_StrongBox = new List<GameConstData_Props>(3);
        public List<GameConstData_Props> m_Const_lstProps_Light = new List<GameConstData_Props>(10);
        public List<GameConstData_Props> m_Const_lstProps_Jewel = new List<GameConstData_Props>(35);
        public List<GameConstData_Props> m_Const_lstProps_Ventilator = new List<GameConstData_Props>(4);
        public List<GameConstData_Props> m_Const_lstProps_Pot = new List<GameConstData_Props>(10);
        public List<GameConstData_Props> m_Const_lstProps_Fertilizer = new List<GameConstData_Props>(20);
        public List<GameConstData_Props> m_Const_lstProps_Nutrition = new List<GameConstData_Props>(10);
        public List<GameConstData_Undefine_Seed> m_Const_lstUndefineSeeds = new List<GameConstData_Undefine_Seed>(200);
        /// <summary>
        /// Holds a single entry, which Init_Const_Calculate fills from the region table.
        /// </summary>
        public List<GameConstData_Calculate_Total> m_Const_Calculate_Total = new List<GameConstData_Calculate_Total>(1);
        // } constant data managed

        void Awake()
        {            
            //Initialize::attach first
            if (null == gameObject.GetComponent<GameConstData_Initialize>())
            {
                // The helper is attached before the flag check, so every instance has one. Start
                // fetches it unconditionally and would hit a null reference without it.
                GameConstData_Initialize Initialize = gameObject.AddComponent<GameConstData_Initialize>();
            }

            // When another instance has already set the flag, this instance returns early and its
            // lists stay empty with zero entries. Start still runs on it.
            if (_first_awake)
                return;
            // The flag is static and reset on destroy or quit, so the tables are filled by the
            // first instance to wake after that.
            _first_awake = true;

            // constant data managed {
            {
                // regions initialize.
                for (int _i = 0; _i < 256; ++_i)
                {
                    // Every list gets its full count of default-constructed entries before any
                    // Init_Const_* call. Each helper method therefore receives a list that already
                    // holds 256 regions, 242 products and so on.
                    m_Const_lstRegions.Add(new GameConstData_Region());
                }
                // products initialize.
                for (int _i = 0; _i < 242; ++_i)
                {
                    m_Const_lstProducts.Add(new GameConstData_Product());
                }
                // farms initialize.
                for (int _i = 0; _i < 9; ++_i)
                {
                    m_Const_GlobalFarm.Add(new GameConstData_GlobalFarm());
                }
              
                // labs initialize.
                for (int _i = 0; _i < 9; ++_i)
                {
                    m_Const_GlobalLab.Add(new GameConstData_GlobalLab());
                }

                // ceo items initialize.
                for (int _i = 0; _i < 36; ++_i)
                {
                    m_Const_lstCEOItems.Add(new GameConstData_CEOItem());
                }
                // experts initialize.
                for (int _i = 0; _i < 10; ++_i)
                {
                    m_Const_lstExperts.Add(new GameConstData_Expert());
                }
                // rank initialize.
                for (int _i = 0; _i < 50; ++_i)
                {
                    m_Const_lstRank.Add(new GameConstData_Rank());
                }
                // tasks initialize.
                for (int _i = 0; _i < 113; ++_i)
                {
                    m_Const_lstTasks.Add(new GameConstData_Task());
                }               
                 // clients initialize.
                for (int _i = 0; _i < 58; ++_i)
                {
                    m_Const_lstClients.Add(new GameConstData_Client());
                }

                // seeds initialize.
                for (int _i = 0; _i < 180; ++_i)
                {
                    m_Const_lstSeeds.Add(new GameConstData_Seed());
                }

                // props initialize. { 
                //   door initialize.
                for (int _i = 0; _i < 10; ++_i)
                {
                    m_Const_lstProps_Door.Add(new GameConstData_Props());
                }
                //   chair initialize.
                for (int _i = 0; _i < 20; ++_i)
                {
                    m_Const_lstProps_Chair.Add(new GameConstData_Props());
                }
                //   audio initialize.
                for (int _i = 0; _i < 1; ++_i)
                {
                    m_Const_lstProps_Audio.Add(new GameConstData_Props());
                }
                //   music initialize.
                for (int _i = 0; _i < 8; ++_i)
                {
                    m_Const_lstProps_Music.Add(new GameConstData_Props());
                }
                //   strongbox initialize.
                for (int _i = 0; _i < 3; ++_i)
                {
                    m_Const_lstProps_StrongBox.Add(new GameConstData_Props());
                }
                //   light initialize.
                for (int _i = 0; _i < 10; ++_i)
                {
                    m_Const_lstProps_Light.Add(new GameConstData_Props());
                }
                //   jewel initialize.
                for (int _i = 0; _i < 35; ++_i)
                {
                    m_Const_lstProps_Jewel.Add(new GameConstData_Props());
                }
                //   ventilator initialize.
                for (int _i = 0; _i < 4; ++_i)
                {
                    m_Const_lstProps_Ventilator.Add(new GameConstData_Props());
                }
                //   pot initialize.
                for (int _i = 0; _i < 10; ++_i)
                {
                    m_Const_lstProps_Pot.Add(new GameConstData_Props());
                }
                //   fertilizer initialize.
                for (int _i = 0; _i < 20; ++_i)
                {
                    m_Const_lstProps_Fertilizer.Add(new GameConstData_Props());
                }
                //   nutrition initialize.
                for (int _i = 0; _i < 10; ++_i)
                {
                    m_Const_lstProps_Nutrition.Add(new GameConstData_Props());
                }
                // props initialize. } 

                // undefine seeds initialize.
                for (int _i = 0; _i < 200; ++_i)
                {
                    m_Const_lstUndefineSeeds.Add(new GameConstData_Undefine_Seed());
                }
                // calculate initialize.
                m_Const_Calculate_Total.Add(new GameConstData_Calculate_Total());


              
                // The helper is fetched again because the local declared near the top of Awake is
                // scoped to its if block.
                GameConstData_Initialize Initialize = gameObject.GetComponent<GameConstData_Initialize>();
              
                // Products are initialised first because Init_Const_Regions also takes the product
                // list. Moving this call below it would hand regions a list of default products.
                Initialize.Init_Const_Products(ref m_Const_lstProducts);
                // Because the lists go by ref, the helper could replace a list, not just fill its
                // entries. The fields would then point at whatever it assigns.
                Initialize.Init_Const_Regions(ref m_Const_lstRegions, ref m_Const_lstProducts);
                Initialize.Init_Const_GlobalFarm(ref m_Const_GlobalFarm);
                Initialize.Init_Const_GlobalLab(ref m_Const_GlobalLab);
                Initialize.Init_Const_CEOItems(ref m_Const_lstCEOItems);
                Initialize.Init_Const_Experts(ref m_Const_lstExperts);
                Initialize.Init_Const_Rank(ref m_Const_lstRank);
                Initialize.Init_Const_Tasks(ref m_Const_lstTasks);
                Initialize.Init_Const_Clients(ref m_Const_lstClients);
                Initialize.Init_Const_Seeds(ref m_Const_lstSeeds);
                // The eleven prop lists are passed in one call in the order door, chair, audio,
                // music, strongbox, light, jewel, ventilator, pot, fertilizer, nutrition.
                // Reordering them would fill the wrong category.
                Initialize.Init_Const_Props(ref m_Const_lstProps_Door, ref m_Const_lstProps_Chair, ref m_Const_lstProps_Audio, ref m_Const_lstProps_Music,
                ref m_Const_lstProps_StrongBox, ref m_Const_lstProps_Light, ref m_Const_lstProps_Jewel, ref m_Const_lstProps_Ventilator,
                ref m_Const_lstProps_Pot, ref m_Const_lstProps_Fertilizer, ref m_Const_lstProps_Nutrition);
                Initialize.Init_Const_Undefine_Seeds(ref m_Const_lstUndefineSeeds);
                // Must follow Init_Const_Regions and Init_Const_Products, since it reads the
                // region table to fill the single total entry.
                Initialize.Init_Const_Calculate(ref m_Const_lstRegions, ref m_Const_Calculate_Total);
            }
            // } constant data managed
        }
        
        // Use this for initialization
        void Start()
        {
            // Start runs after Awake on every instance, including one whose Awake returned early,
            // so Remove_Unnecessary is called even when no tables were built here.
            GameConstData_Initialize Initialize = gameObject.GetComponent<GameConstData_Initialize>();           
            Initialize.Remove_Unnecessary();                        
            // Destroy is deferred by Unity until after the current frame's update loop. The helper
            // is found by type name and removed once its setup work is done.
            Destroy(gameObject.GetComponent("GameConstData_Initialize"));
        }

        // Update is called once per frame
        void Update()
        {

        }
    }    
}
