using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize_Calculate : MonoBehaviour
	{
		/// <summary>
		/// Has no body, so both lists come back exactly as passed in.
		/// </summary>
		public void        Init_Const_Calculate( ref List< GameConstData_Region > a_RegionList, ref List< GameConstData_Calculate_Total > a_CalculateList )
		{
		}

		// Use this for initialization
		void       Start()
		{
		
		}
		
		// Update is called once per frame
		void       Update()
		{
		
		}
	}
}
