using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 회전판 (the rotary wheel). Do_Rotate spins it up to m_fMaxSpeed degrees per second and then
	/// tells UI_Event_Rotary it is at full speed; the player may shoot only then. Do_Stop (sent by
	/// EventWorld_Rotary_Sphere when the shot lands) slows it down at a rate drawn for each spin,
	/// and once it stands still UI_Event_Rotary gets the angle it stopped at, in (0, 360].
	/// </summary>
	public class EventWorld_Rotary_PlanBG : MonoBehaviour
	{
		public GameObject	m_UI_Event_Rotary;

		public float		m_fMaxSpeed = 720f;			// degrees per second
		public float		m_fAcceleration = 360f;		// degrees per second, per second
		public float		m_fMinDeceleration = 180f;
		public float		m_fMaxDeceleration = 360f;

		private enum eRotaryState
		{
			Stop,
			SpeedUp,
			MaxSpeed,
			SpeedDown,
		}

		private eRotaryState	m_eState = eRotaryState.Stop;
		private float			m_fSpeed = 0f;
		private float			m_fAngle = 0f;
		private float			m_fDeceleration = 0f;

		public bool IsMaxSpeed()
		{
			return (eRotaryState.MaxSpeed == m_eState);
		}

		public void Do_Rotate()
		{
			m_eState = eRotaryState.SpeedUp;
		}

		public void Do_Stop()
		{
			if (eRotaryState.Stop == m_eState || eRotaryState.SpeedDown == m_eState)
			{
				return;
			}

			m_fDeceleration = Random.Range(m_fMinDeceleration, m_fMaxDeceleration);
			m_eState = eRotaryState.SpeedDown;
		}

		/// <summary>
		/// Puts the wheel back at rest at angle 0.
		/// </summary>
		public void Do_Reset()
		{
			m_eState = eRotaryState.Stop;
			m_fSpeed = 0f;
			m_fAngle = 0f;
			m_fDeceleration = 0f;
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}

		void Update()
		{
			switch (m_eState)
			{
				case eRotaryState.SpeedUp:
					m_fSpeed += m_fAcceleration * Time.deltaTime;
					if (m_fSpeed >= m_fMaxSpeed)
					{
						m_fSpeed = m_fMaxSpeed;
						m_eState = eRotaryState.MaxSpeed;

						m_UI_Event_Rotary.GetComponent<UI_Event_Rotary>().Notify_OnRotary_MaxRotateSpeed();
					}
					break;

				case eRotaryState.SpeedDown:
					m_fSpeed -= m_fDeceleration * Time.deltaTime;
					if (m_fSpeed <= 0f)
					{
						m_fSpeed = 0f;
						m_eState = eRotaryState.Stop;
					}
					break;
			}

			m_fAngle += m_fSpeed * Time.deltaTime;
			m_fAngle %= 360f;

			transform.rotation = Quaternion.Euler(0f, 0f, m_fAngle);

			if (eRotaryState.Stop == m_eState && m_fDeceleration > 0f)
			{
				m_fDeceleration = 0f;

				// 0 stands for a full turn, so the angle reported is in (0, 360].
				float fStopAngle = (0f >= m_fAngle) ? 360f : m_fAngle;
				m_UI_Event_Rotary.GetComponent<UI_Event_Rotary>().Notify_OnRotary_RotateStop(fStopAngle);
			}
		}
	}
}
