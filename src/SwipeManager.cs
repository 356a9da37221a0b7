using UnityEngine;

/// <summary>
/// Swipe input; CameraRelativeControl only holds it in a field.
/// </summary>
public class SwipeManager : MonoBehaviour {
}
