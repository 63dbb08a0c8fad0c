using UnityEngine;

/// <summary>
/// The game's saved state, kept in PlayerPrefs: the coins, the dinos owned and the coin videos watched today.
/// </summary>
public static class VariablesManager {

	// The order is the index that MenuMyDinoGameController uses in CambiarTextoYBoton and OnClickYes.
	static string[] allDinos = {"TRex", "Velociraptor", "Stegosaurus", "RedTRex", "Spinosaurus", "Triceratops",
	"Trachodon", "PinkTrachodon", "Saurolophus", "RainbowTRex", "Parasaurolophus"};

	const int maxVideosForCoins = 5;

	public static GameObject[] getArrayAllDinos(){
		return System.Array.ConvertAll(allDinos, Resources.Load<GameObject>);
	}

	public static int ShowCoins(){
		return PlayerPrefs.GetInt("Coins",0);
	}

	public static void ModifyCoins(int coins){
		PlayerPrefs.SetInt("Coins", ShowCoins() + coins);
	}

	// The screen asks by the dino's name and records it in lower case, so the key ignores case.
	public static bool HasDino(string dino){
		return PlayerPrefs.GetInt("Dino" + dino.ToLower(),0) == 1;
	}

	public static void BuyDino(string dino){
		PlayerPrefs.SetInt("Dino" + dino.ToLower(),1);
	}

	public static bool CanWatchVideoForCoins(){
		return VideosForCoinsToday() < maxVideosForCoins;
	}

	public static void AddVideoForCoins(){
		PlayerPrefs.SetInt("VideosForCoins", VideosForCoinsToday() + 1);
		PlayerPrefs.SetInt("VideosDay", Today());
	}

	// The count belongs to the day it was kept on, so a new day starts it again.
	static int VideosForCoinsToday(){
		return PlayerPrefs.GetInt("VideosDay",0) == Today() ? PlayerPrefs.GetInt("VideosForCoins",0) : 0;
	}

	static int Today(){
		return int.Parse(System.DateTime.Today.ToString("yyyyMMdd"));
	}
}
