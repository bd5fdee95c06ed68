/*
 * Fronts a set of per-table loader components that sit on the same GameObject. Awake adds any
 * GameConstData_Initialize_* component that is missing. Each Init_Const_* method passes its ref
 * lists on to the matching component, and Remove_Unnecessary destroys those components. The
 * Init_Const_* calls only work between Awake and Remove_Unnecessary, because outside that window
 * GetComponent returns null and the forwarded call throws.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize : MonoBehaviour
    {
        /// <summary>
        /// The list is passed by ref, so if the loader assigns a new list, the caller's variable
        /// then points to it.
        /// </summary>
        public void Init_Const_CEOItems(ref List< GameConstData_CEOItem >	a_Const_CEOItems)
        {
			base.gameObject.GetComponent<GameConstData_Initialize_CEOItem>().Init_Const_CEOItems(ref a_Const_CEOItems);
		}

        public void Init_Const_Experts(ref List<GameConstData_Expert> a_Const_Experts)
        {
			base.gameObject.GetComponent<GameConstData_Initialize_Expert>().Init_Const_Experts(ref a_Const_Experts);
		}

        public void Init_Const_GlobalFarm(ref List<GameConstData_GlobalFarm> a_Const_GlobalFarm)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_GlobalFarm>().Init_Const_GlobalFarm(ref a_Const_GlobalFarm);
        }

        public void Init_Const_GlobalLab(ref List<GameConstData_GlobalLab> a_Const_GlobalLab)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_GlobalLab>().Init_Const_GlobalLab(ref a_Const_GlobalLab);
        }

        public void Init_Const_Products(ref List<GameConstData_Product> a_Const_Products)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Product>().Init_Const_Products(ref a_Const_Products);
		}
		
		public void Init_Const_Rank(ref List<GameConstData_Rank> a_Const_Rank)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Rank>().Init_Const_Rank( ref a_Const_Rank);
		}

		/// <summary>
		/// The region loader gets the product list as well as the region list, both by ref.
		/// </summary>
		public void Init_Const_Regions(ref List<GameConstData_Region> a_Const_Regions, ref List<GameConstData_Product> a_Const_Products)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Region>().Init_Const_Regions(ref a_Const_Regions, ref a_Const_Products);
		}

        public void Init_Const_Tasks(ref List<GameConstData_Task> a_Const_Tasks)
        {
			base.gameObject.GetComponent<GameConstData_Initialize_Task>().Init_Const_Tasks(ref a_Const_Tasks);
        }

        public void Init_Const_Clients(ref List<GameConstData_Client> a_Const_Clients)
        {
			base.gameObject.GetComponent<GameConstData_Initialize_Client>().Init_Const_Clients(ref a_Const_Clients);
		}
		
		public void Init_Const_Seeds( ref List<GameConstData_Seed> a_Const_Seeds)
        {
			base.gameObject.GetComponent<GameConstData_Initialize_Seed>().Init_Const_Seeds(ref a_Const_Seeds);
        }
		
		/// <summary>
		/// Passes one main props list and ten category lists in a fixed order. All eleven share one
		/// type, so swapping two arguments still compiles but fills the wrong lists.
		/// </summary>
		public void Init_Const_Props(
			    ref List<GameConstData_Props> a_Const_Props,
				ref List<GameConstData_Props> a_Const_Props_Driverfont,
				ref List<GameConstData_Props> a_Const_Props_Hardware,
				ref List<GameConstData_Props> a_Const_Props_Software,
				ref List<GameConstData_Props> a_Const_Props_Brand,
				ref List<GameConstData_Props> a_Const_Props_Ingredient,
				ref List<GameConstData_Props> a_Const_Props_Season,
				ref List<GameConstData_Props> a_Const_Props_Taste,
				ref List<GameConstData_Props> a_Const_Props_Effect,
				ref List<GameConstData_Props> a_Const_Props_Toxic,
				ref List<GameConstData_Props> a_Const_Props_UserGuide)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Props>().Init_Const_Props(
				ref a_Const_Props,
				ref a_Const_Props_Driverfont,
				ref a_Const_Props_Hardware,
				ref a_Const_Props_Software,
				ref a_Const_Props_Brand,
				ref a_Const_Props_Ingredient,
				ref a_Const_Props_Season,
				ref a_Const_Props_Taste,
				ref a_Const_Props_Effect,
				ref a_Const_Props_Toxic,
				ref a_Const_Props_UserGuide);
		}
		
		public void Init_Const_Undefine_Seeds( ref List<GameConstData_Undefine_Seed> a_Const_Undefine_Seeds)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Undefine_Seed>().Init_Const_Undefine_Seeds(ref a_Const_Undefine_Seeds);
		}
		
		/// <summary>
		/// The calculate loader gets the region list along with the Calculate_Total list.
		/// </summary>
		public void Init_Const_Calculate( ref List<GameConstData_Region> a_Region, ref List<GameConstData_Calculate_Total> a_Calculate_Total)
		{
			base.gameObject.GetComponent<GameConstData_Initialize_Calculate>().Init_Const_Calculate(ref a_Region, ref a_Calculate_Total);
		}



        #region Unity Function

        /// <summary>
        /// Adds only the loaders that are missing, so a loader already placed on the object keeps
        /// its serialized settings and is never added twice. Unity calls Awake before Start, so
        /// Init_Const_* calls made from a Start method find the loaders in place.
        /// </summary>
        void Awake()
        {
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_CEOItem>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_CEOItem>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Expert>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Expert>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_GlobalFarm>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_GlobalFarm>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_GlobalLab>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_GlobalLab>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Product>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Product>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Rank>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Rank>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Region>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Region>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Task>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Task>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Client>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Client>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Seed>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Seed>();
            }

            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Props>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Props>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Undefine_Seed>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Undefine_Seed>();
            }
            if (null == base.gameObject.GetComponent<GameConstData_Initialize_Calculate>())
            {
                base.gameObject.AddComponent<GameConstData_Initialize_Calculate>();
            }
        }

        /// <summary>
        /// Looks components up by string, so these names must match the loader class names exactly;
        /// a renamed class would be missed here and stay on the object. Unity's Destroy acts at the
        /// end of the frame, so the loaders still exist until then.
        /// </summary>
        public void Remove_Unnecessary()
        {
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_CEOItem"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Expert"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_GlobalFarm"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_GlobalLab"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Product"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Rank"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Region"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Task"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Client"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Seed"));

            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Props"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Undefine_Seed"));
            Destroy(base.gameObject.GetComponent("GameConstData_Initialize_Calculate"));
        }
		
		// Use this for initialization
		void Start () 
		{
		
		}
        #endregion
    }
}
