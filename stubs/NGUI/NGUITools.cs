// Stand-in for NGUI: NGUITools, the helpers the game calls (play a UI sound, add a child from a prefab, find a
// component in the parents).
using UnityEngine;

public static class NGUITools
{
    static AudioSource mSource;

    /// <summary>Scales every UI sound.</summary>
    public static float soundVolume = 1f;

    /// <summary>Plays clip once on the UI sound source at volume and pitch; no clip or no volume plays nothing.</summary>
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        volume *= soundVolume;
        if (clip == null || volume <= 0.01f) return null;

        if (mSource == null)
        {
            GameObject go = new GameObject("NGUITools Sound");
            Object.DontDestroyOnLoad(go);
            mSource = go.AddComponent<AudioSource>();
        }
        mSource.pitch = pitch;
        mSource.PlayOneShot(clip, volume);
        return mSource;
    }

    /// <summary>Instantiates prefab as a child of parent, placed at the parent's origin with no rotation and unit scale.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab == null) return null;
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>The first T on go or on one of its parents, or null; only components already there count.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T[] found = t.gameObject.GetComponents<T>();
            if (found.Length > 0) return found[0];
        }
        return null;
    }
}
