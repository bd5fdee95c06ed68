using UnityEngine;

// debug
public static class Scene_Common_Variables
{
	// Use Social Feature debugging feature.
	public static bool	m_bUse_SC_Data_Testing	= false;

	// Tax-sale build for the Chinese store (picks the Twitter share text); off here.
	public static bool	IsNationTaxSale	= false;
} // class.
