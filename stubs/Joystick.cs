// Stand-in for the Joystick of Unity's mobile standard assets: CameraRelativeControl only holds
// one in a field.
using UnityEngine;

public class Joystick : MonoBehaviour
{
}
