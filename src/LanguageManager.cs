/*
 * Keeps each of the screen's texts as a two-item array, English at 0 and Spanish at 1, and
 * GetString picks the item for the device's language, so callers pass the array itself rather than
 * a string. A new text needs both items in that order.
 */
using UnityEngine;

/// <summary>
/// The screen's texts, each key holding its English and its Spanish text.
/// </summary>
public static class LanguageManager {

	public static string[] buycoins = {"BUY COINS", "COMPRAR MONEDAS"};
	public static string[] getcoins = {"GET COINS", "CONSEGUIR MONEDAS"};
	public static string[] getfreecoins = {"FREE COINS", "MONEDAS GRATIS"};
	public static string[] current = {"CURRENT", "ACTUAL"};
	public static string[] select = {"SELECT", "ELEGIR"};
	public static string[] watchavideo = {"WATCH A VIDEO", "VER UN VÍDEO"};
	public static string[] likefacebook = {"LIKE ON FACEBOOK", "ME GUSTA EN FACEBOOK"};
	public static string[] followinsta = {"FOLLOW ON INSTAGRAM", "SEGUIR EN INSTAGRAM"};
	public static string[] yes = {"YES", "SÍ"};
	public static string[] no = {"NO", "NO"};
	public static string[] buythisdino = {"BUY THIS DINO?", "¿COMPRAR ESTE DINO?"};
	public static string[] back = {"BACK", "VOLVER"};
	public static string[] menu = {"MENU", "MENÚ"};
	public static string[] ok = {"OK", "VALE"};
	// Follows the bonus number: "10% MORE JUMP".
	public static string[] morejump = {"% MORE JUMP", "% MÁS SALTO"};

	/// <summary>
	/// Same order as VariablesManager.allDinos: with Player saved as 2, the screen shows the
	/// stegosaurus name.
	/// </summary>
	public static string[] trex = {"T-REX", "T-REX"};
	public static string[] velociraptor = {"VELOCIRAPTOR", "VELOCIRRAPTOR"};
	public static string[] stegosaurus = {"STEGOSAURUS", "ESTEGOSAURIO"};
	public static string[] redtrex = {"RED T-REX", "T-REX ROJO"};
	public static string[] spinosaurus = {"SPINOSAURUS", "ESPINOSAURIO"};
	public static string[] triceratops = {"TRICERATOPS", "TRICERATOPS"};
	public static string[] trachodon = {"TRACHODON", "TRACHODON"};
	public static string[] pinktrachodon = {"PINK TRACHODON", "TRACHODON ROSA"};
	public static string[] saurolophus = {"SAUROLOPHUS", "SAUROLOPHUS"};
	public static string[] rainbowtrex = {"RAINBOW T-REX", "T-REX ARCOÍRIS"};
	public static string[] parasaurolophus = {"PARASAUROLOPHUS", "PARASAUROLOPHUS"};

	// Alert messages and their titles.
	public static string[] limitvideos = {"You have watched all of today's videos. Come back tomorrow for more coins.", "Ya has visto todos los vídeos de hoy. Vuelve mañana para más monedas."};
	public static string[] nointernet = {"No internet connection.", "No hay conexión a internet."};
	public static string[] receivedcoins50 = {"Thank you! You have received 50 coins.", "¡Gracias! Has recibido 50 monedas."};
	/// <summary>
	/// Title of the alerts for no connection and for the daily video limit, which print as "Ouch!:
	/// message".
	/// </summary>
	public static string[] ouch = {"Ouch!", "¡Vaya!"};
	public static string[] coinsreward50 = {"50 coins", "50 monedas"};

	public static string GetString(string[] key){
		return Application.systemLanguage == SystemLanguage.Spanish ? key[1] : key[0];
	}
}
