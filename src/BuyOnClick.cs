using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The buy button's handler: checks the coins against the price on the button and opens the confirmation,
/// whose Yes (MenuMyDinoGameController.OnClickYes) reads enoughCoins.
/// </summary>
public class BuyOnClick : MonoBehaviour {

	public bool enoughCoins;
	public GameObject txtBtnBuyDino, buyMenu;

	public void OnClickBtnBuy(){
		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}

		// The button shows the price as a bare number; a label that is no price can't be paid.
		enoughCoins = int.TryParse(txtBtnBuyDino.GetComponent<Text>().text, out int price) && VariablesManager.ShowCoins() >= price;
		buyMenu.SetActive(true);
	}
}
