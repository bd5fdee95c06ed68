/*
 * Connects the game's store window to Android billing through AndroidInAppPurchaseManager. init
 * registers 21 product identifiers, subscribes the purchase and consume callbacks and starts the
 * store connection; once billing setup succeeds it requests product details, and only after that
 * succeeds is the store marked enabled and owned items copied into cIsPurchased. TryPurchase and
 * TryConsume start a request for one product index, and the static callbacks map the returned
 * product id back to that index and report to oCash_Mng. oCash_Mng must be assigned before
 * TryRestore runs or any billing result arrives.
 */
namespace GameLogic
{
	using UnityEngine;
	using System;

	//////////////////////////////////////////////////////////////////////
	public class My_IAP_Android : MonoBehaviour {

		/// <summary>
		/// Static receiver of every result; other code must set it before billing results arrive.
		/// </summary>
		public static		X_Window_Cash_Store				oCash_Mng;
		/// <summary>
		/// Index of the product last requested, or -1 after TryRestore; the static callbacks cannot
		/// read it.
		/// </summary>
		public 				Int32 							m_nPurchase				= -1;

		//////////////////////////////////////////////////////////////////////
		public	static	bool[]					cIsPurchased					= new bool[ 21 ];
		/// <summary>
		/// The position in this array is the item number shared by TryPurchase, TryConsume,
		/// cIsPurchased and Do_Purchased.
		/// </summary>
		private	static	String[]				str_IAPItemID					= new String[ 21 ];
		/// <summary>
		/// Becomes true only after billing setup and product retrieval both succeed.
		/// </summary>
		private	static	bool					bEnabled 						= false;
		/// <summary>
		/// Set at the end of init so products and handlers are registered only once.
		/// </summary>
		private	static	bool					bInitFlag 						= false;

		//////////////////////////////////////////////////////////////////////
		public static bool IsEnable()
		{
			return bEnabled;
		}

		/// //////////////////////////////////////////////////////////////////////
		public static void init()
		{
			// Either flag turns repeat calls into no-ops, so no handler is subscribed twice.
			if( bEnabled ) 		return;
			if( bInitFlag ) 	return;

			//	초기값은 false
			for( Int32 idxIAP = 0; idxIAP < cIsPurchased.Length; idxIAP++ )
			{
				cIsPurchased[ idxIAP ]		= false;
			}

			//	IAP Android Key
			str_IAPItemID[ 0 ] = "com.seltetia.weedrush.a.1";
			str_IAPItemID[ 1 ] = "com.seltetia.weedrush.a.2";
			str_IAPItemID[ 2 ] = "com.seltetia.weedrush.a.3";
			str_IAPItemID[ 3 ] = "com.seltetia.weedrush.a.4";
			str_IAPItemID[ 4 ] = "com.seltetia.weedrush.a.5";
			str_IAPItemID[ 5 ] = "com.seltetia.weedrush.b.1";
			str_IAPItemID[ 6 ] = "com.seltetia.weedrush.b.2";
			str_IAPItemID[ 7 ] = "com.seltetia.weedrush.b.3";
			str_IAPItemID[ 8 ] = "com.seltetia.weedrush.b.4";
			str_IAPItemID[ 9 ] = "com.seltetia.weedrush.b.5";
			str_IAPItemID[ 10 ] = "com.seltetia.weedrush.c.1";
			str_IAPItemID[ 11 ] = "com.seltetia.weedrush.c.2";
			str_IAPItemID[ 12 ] = "com.seltetia.weedrush.c.3";
			str_IAPItemID[ 13 ] = "com.seltetia.weedrush.c.4";
			str_IAPItemID[ 14 ] = "com.seltetia.weedrush.c.5";
			str_IAPItemID[ 15 ] = "com.seltetia.weedrush.d.1";
			str_IAPItemID[ 16 ] = "com.seltetia.weedrush.d.2";
			str_IAPItemID[ 17 ] = "com.seltetia.weedrush.d.3";
			str_IAPItemID[ 18 ] = "com.seltetia.weedrush.d.4";
			str_IAPItemID[ 19 ] = "com.seltetia.weedrush.d.5";
			str_IAPItemID[ 20 ] = "com.seltetia.weedrush.diamond1000";

			for( Int32 idxIAP = 0; idxIAP < str_IAPItemID.Length; idxIAP++ )
			{
				AndroidInAppPurchaseManager.instance.AddProduct( str_IAPItemID[ idxIAP ] );
			}

			//Action
			AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
			AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;

			//Connecting billing and loading products
			AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
			// LoadStore only starts the connection; its result arrives later through
			// OnBillingConnected, so bEnabled is still false when init returns.
			AndroidInAppPurchaseManager.instance.LoadStore();

			bInitFlag 						= true;
		}

		// Use this for initialization
		void Start () {
		}
	
		// Update is called once per frame
		void Update () {
		}

		////////////////////////////////////////////////////////////////////////////////
		public static bool IsPayments_Enabled_On_Device()
		{
			if( bEnabled ) return true;
			return false;
		}

		public void TryPurchase( Int32 nType )
		{
			// Negative indices are ignored; valid indices run from 0 to 20.
			if( 0 > nType ) return;
			m_nPurchase					= nType;
			purchase( str_IAPItemID[ nType ] );
		}

		public void TryConsume( Int32 nType )
		{
			if( 0 > nType ) return;
			m_nPurchase					= nType;
			consume( str_IAPItemID[ nType ] );
		}

		public void TryRestore()
		{
			// Reads owned state from the local inventory without a new store query and only ever
			// sets flags to true, then reports the restore together with the current bEnabled.
			m_nPurchase					= -1;
			for( Int32 idxIAP = 0, nLoop = str_IAPItemID.Length; idxIAP < nLoop; idxIAP++ )
			{
				if( AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( str_IAPItemID[ idxIAP ] ) ) {
					cIsPurchased[ idxIAP ] = true;
				}
			}
			oCash_Mng.Do_Restored( bEnabled, true );
		}

		private void purchase( string P_ItemID )
		{
			AndroidInAppPurchaseManager.instance.Purchase( P_ItemID );
		}

		private void consume( string P_ItemID )
		{
			AndroidInAppPurchaseManager.instance.Consume( P_ItemID );
		}

		////////////////////////////////////////////////////////////////////////////////
		private static void OnProcessingPurchasedProduct( GooglePurchaseTemplate product )
		{
			// Finds the product's index by linear search over the identifiers; an unknown id
			// leaves -1, which is still passed to Do_Purchased.
			Int32	 id				= -1;
			for( Int32 idxIAP = 0; idxIAP < str_IAPItemID.Length; idxIAP++ )
			{
				if( str_IAPItemID[ idxIAP ] == product.ProductId ) { id = idxIAP; break; }
			}
			oCash_Mng.Do_Purchased( id );
		}
		private static void OnProcessingConsumeProduct( GooglePurchaseTemplate product )
		{
			Int32	 id				= -1;
			for( Int32 idxIAP = 0; idxIAP < str_IAPItemID.Length; idxIAP++ )
			{
				if( str_IAPItemID[ idxIAP ] == product.ProductId ) { id = idxIAP; break; }
			}
			// Consume results are reported through Do_Purchased too, after the same index lookup.
			oCash_Mng.Do_Purchased( id );
		}

		////////////////////////////////////////////////////////////////////////////////
		private static void OnProductPurchased( BillingResult result )
		{
			if( result.isSuccess ) {
				OnProcessingPurchasedProduct( result.purchase );
			} else {
				// A failure is reported without any product index.
				oCash_Mng.Do_Failed();
			}
		}

		private static void OnProductConsumed( BillingResult result )
		{
			if( result.isSuccess ) {
				OnProcessingConsumeProduct( result.purchase );
			} else {
				oCash_Mng.Do_Failed();
			}
		}
		private static void OnBillingConnected( BillingResult result )
		{
			// Each setup handler unsubscribes itself first so it runs once; on failure bEnabled
			// stays false and nothing here retries.
			AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

			if( result.isSuccess ) {
				AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
				AndroidInAppPurchaseManager.instance.RetrieveProducDetails();
			} else {
			}
		}
		private static void OnRetrieveProductsFinised(BillingResult result)
		{
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

			if( result.isSuccess ) {
				// Owned flags are updated before bEnabled is set to true.
				UpdateStoreData();
				bEnabled						= true;
			} else {
			}
		}

		private static void UpdateStoreData()
		{
			foreach ( GoogleProductTemplate productTemplate in AndroidInAppPurchaseManager.instance.inventory.products )
			{
			}

			// Copies owned state for each known identifier; flags are never cleared here.
			for( Int32 idxIAP = 0, nLoop = str_IAPItemID.Length; idxIAP < nLoop; idxIAP++ )
			{
				if( AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( str_IAPItemID[ idxIAP ] ) ) {
					cIsPurchased[ idxIAP ] = true;
				}
			}
		}
	}
}
