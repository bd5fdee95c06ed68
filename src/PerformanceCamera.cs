using UnityEngine;

public class PerformanceCamera : MonoBehaviour
{
    public bool m_Editor_UsePerformanceCaemra = true;
    public bool m_Android_UsePerformanceCaemra = true;
    public bool m_IPhone_UsePerformanceCaemra = true;

    // Start is called just before any of the Update methods is called the first time.
    void Start()
    {
        // Only the Android flag is applied at start, whatever the platform; the Editor and iPhone
        // flags are not read here.
        FPSGraphC a_FPS = GetComponent<FPSGraphC>();
        a_FPS.enabled = m_Android_UsePerformanceCaemra;       
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void UsePerformanceCaemra(bool a_used)
    {
        FPSGraphC a_FPS = GetComponent<FPSGraphC>();
        a_FPS.enabled = a_used;
    }
}
