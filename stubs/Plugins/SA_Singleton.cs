// Stands in for the Stan's Assets plug-ins' SA_Singleton<T>: one behaviour of type T, made on first use.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T s_Instance;
	static bool s_Destroyed;

	/// <summary>The one T; the first access (or the first after it was destroyed) makes a new object named after T carrying it.</summary>
	public static T instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = Object.FindObjectOfType(typeof(T)) as T;
				if (s_Instance == null)
				{
					s_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				s_Destroyed = false;
			}
			return s_Instance;
		}
	}

	public static T Instance
	{
		get { return instance; }
	}

	/// <summary>True once the singleton's object has been destroyed (until it is made again).</summary>
	public static bool isDestroyed
	{
		get { return s_Destroyed; }
	}

	protected virtual void OnDestroy()
	{
		if (s_Instance == null || ReferenceEquals(s_Instance, this))
		{
			s_Destroyed = true;
		}
	}
}
