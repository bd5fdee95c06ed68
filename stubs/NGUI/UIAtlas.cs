// Stand-in for NGUI: UIAtlas. The art is not to be had here, so an atlas is a blank placeholder that sprites can point at.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
