/*
 * Counts a UILabel's number from the last value it showed up to a new target in a fixed number of
 * steps. SetNumber stores the target, records the distance from the value currently shown and
 * restarts the step counter. Update then adds one Nth of that distance every m_fLabel_UpdateTime
 * seconds, and on step N+1 snaps exactly to the target and stops. Each step rebuilds the label
 * text with an optional sign, dollar mark, arrow and color.
 */
using UnityEngine;
using System.Text;

public class SmoothNumberCounting_For_UILabel : MonoBehaviour {
	// Config variable
		public float m_fLabel_UpdateTime = 0.03f;
		/// <summary>
		/// Number of steps N; it must not be 0, because Update divides the distance by it.
		/// </summary>
		public int m_nSmooth_UpdateCountingNum = 10;

		public bool m_bShow_Symbol_Plus_Minus = true;
		public bool m_bShow_Symbol_UpDn = true;
		public bool m_bShow_Dollar_Char = false;
		
		public bool	m_bUseColor_PlusMinus = false;
		public Color m_Color_Plus;
		public Color m_Color_Minus;

	// Non-Config variable
		private bool
			m_bUpdate = false
			;
		private float
			m_Update_ElapsedTime = 0f
			;

		/// <summary>
		/// Step counter, reset by SetNumber.
		/// </summary>
		public int	m_nSmooth_Current_Value;

		private long
			m_nTarget_Value,
			m_nSmooth_UpdateValue,
			m_nPer_Frame_Value
			;
		private StringBuilder
			sb_LabelContents = new StringBuilder()
			;

	public void SetNumber(long p_nTarget_Value)
	{
		m_nTarget_Value = p_nTarget_Value;
		
		// The distance is measured from the value currently shown, so a call during a count starts
		// from there. Shown 100 and target 1,100 with N=10 adds 100 per step. Shown 0 and target
		// 105 adds 10 per step, reaching 100, then snaps to 105.
		m_nPer_Frame_Value = m_nTarget_Value - m_nSmooth_UpdateValue;
		
		m_nSmooth_Current_Value = 0;
		
		m_bUpdate = true;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		float delta_time = 0f;
		
		if( false == m_bUpdate )
		{ return; }
		
		delta_time = Time.deltaTime;
		m_Update_ElapsedTime += delta_time;

		if( m_Update_ElapsedTime > m_fLabel_UpdateTime )
		{
			// Elapsed time is reset rather than reduced, so at most one step runs per frame.
			m_Update_ElapsedTime = 0f;
			
			m_nSmooth_Current_Value += 1;
			if( m_nSmooth_Current_Value > m_nSmooth_UpdateCountingNum )
			{
				m_nSmooth_UpdateValue = m_nTarget_Value;
				m_bUpdate = false;
			}
			else
			{ m_nSmooth_UpdateValue += m_nPer_Frame_Value / m_nSmooth_UpdateCountingNum; }
			
			sb_LabelContents.Length = 0;
			
			// A plus sign is added only above zero; zero gets no sign, and negatives keep the
			// minus from formatting.
			if( m_bShow_Symbol_Plus_Minus)	{ if( 0 < m_nSmooth_UpdateValue ) { sb_LabelContents.Append( "+" ); } }
			sb_LabelContents.Append( string.Format( "{0:n0}", m_nSmooth_UpdateValue ) );
			if( m_bShow_Dollar_Char ) { sb_LabelContents.Append( " $" ); }
			// The arrow follows the direction of the whole change, so a zero change shows the down
			// arrow.
			if( m_bShow_Symbol_UpDn ) { if( 0 < m_nPer_Frame_Value) { sb_LabelContents.Append( " ↑" ); } else { sb_LabelContents.Append( " ↓" ); } }
			
			if( m_bUseColor_PlusMinus )
			{
				// Zero counts as plus for the color.
				if( 0 <= m_nSmooth_UpdateValue )
				{ GetComponent<UILabel>().color = m_Color_Plus; }
				else
				{ GetComponent<UILabel>().color = m_Color_Minus; }
			}
			
			GetComponent<UILabel> (). text = sb_LabelContents.ToString();
		}
	}
}
