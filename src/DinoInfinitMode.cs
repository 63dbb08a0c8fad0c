using UnityEngine;

/// <summary>
/// Part of the dino prefab's gameplay, not of this screen, which only removes it from the preview.
/// </summary>
public class DinoInfinitMode : MonoBehaviour {
}
