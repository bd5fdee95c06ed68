using UnityEngine;

/// <summary>
/// OnEnable and OnDisable are empty; the component exists only so a breakpoint can be set where an
/// object is enabled or disabled.
/// </summary>
public class MyOnEnableDisableChecker : MonoBehaviour
{
    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
