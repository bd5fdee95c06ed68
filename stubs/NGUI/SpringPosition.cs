// Stand-in for NGUI: SpringPosition, which pulls its transform toward a target position frame by frame and turns
// itself off on arrival.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPosition current;

    /// <summary>Where the spring pulls to; until Begin sets it, the position the object had when the spring was added.</summary>
    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public bool worldSpace = false;
    public bool ignoreTimeScale = false;
    public OnFinished onFinished;

    Vector3 position
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set
        {
            if (worldSpace) transform.position = value;
            else transform.localPosition = value;
        }
    }

    void Awake()
    {
        target = position;
    }

    void Update()
    {
        float delta = Time.deltaTime;
        Vector3 pos = position;
        float t = 1f - Mathf.Exp(-strength * delta);
        pos = pos + (target - pos) * t;

        Vector3 d = target - pos;
        if (d.x * d.x + d.y * d.y + d.z * d.z < 0.01f)
        {
            position = target;
            enabled = false;
            if (onFinished != null)
            {
                SpringPosition before = current;
                current = this;
                onFinished();
                current = before;
            }
        }
        else
        {
            position = pos;
        }
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition sp = null;
        SpringPosition[] found = go.GetComponents<SpringPosition>();
        if (found.Length > 0) sp = found[0];
        if (sp == null) sp = go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        if (!sp.enabled) sp.enabled = true;
        return sp;
    }
}
