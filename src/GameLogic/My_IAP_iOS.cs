/*
 * Holds the same static store fields as My_IAP_Android (a store window reference, 21 purchase
 * flags and 21 identifier slots) and has no methods.
 */
namespace GameLogic
{
	using UnityEngine;
	using System;

	//////////////////////////////////////////////////////////////////////
	public class My_IAP_iOS : MonoBehaviour {

		public static		X_Window_Cash_Store				oCash_Mng;

		//////////////////////////////////////////////////////////////////////
		public	static	bool[]					cIsPurchased					= new bool[ 21 ];
		private	static	String[]				str_IAPItemID					= new String[ 21 ];

	}
}
