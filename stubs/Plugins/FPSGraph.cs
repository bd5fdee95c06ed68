// Stands in for the FPS graph add-on (FPSGraphC): a behaviour the performance camera turns on and off; it draws nothing here.
using UnityEngine;

public class FPSGraphC : MonoBehaviour
{
}
