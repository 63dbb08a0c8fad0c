using UnityEngine;

/// <summary>
/// The buy-coins screen, which is not part of this code. This screen tells it where to go back to.
/// </summary>
public class BuyCoinsGameController : MonoBehaviour {

	public static bool returnToMain;
}
