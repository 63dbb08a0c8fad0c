/*
 * Runs the dinosaur selection menu, where the player browses character prefabs one at a time, sees
 * each one's name, jump bonus and price, selects an owned one or buys an unowned one with coins.
 * Awake localizes the labels, loads the prefab array and sets the shown index i from the saved
 * "Player" value, and Start then shows that dinosaur. The next and previous buttons move i with
 * wraparound, InstantiateDino spawns a display-only copy, and CambiarTextoYBoton decides which of
 * the Current, Select and Buy buttons is visible. OnClickYes completes a purchase for index i. A
 * second canvas offers free coins through a rewarded video and one-time 50-coin rewards for
 * opening social pages, each recorded in PlayerPrefs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MenuMyDinoGameController : MonoBehaviour {

	/// <summary>
	/// Scene labels; when the system language is not English, Awake overwrites all of them except
	/// morejump with localized strings.
	/// </summary>
	public Text buycoins, getcoinstwo, getfreecoins, current, select, morejump, watchavideo, likefacebook, followinsta, yes, no, buythisdino;
	/// <summary>
	/// Awake localizes back and menu but leaves forr with its scene text.
	/// </summary>
	public Text forr, back, menu;

	/// <summary>
	/// Prefabs in menu order; index 0 through 10 is the same index used by the price, bonus and
	/// purchase branches below.
	/// </summary>
	private GameObject[] dinos;
	private Vector3 whereToInstantiate;
	/// <summary>
	/// Index of the dinosaur on display; it starts at the saved selection and is shared by the
	/// navigation, select and buy handlers.
	/// </summary>
	private int i;

	public GameObject btnSelect, btnCurrent, btnBuy, txtWhatDino, buyMenu, notEnoughCoinsMenu, txtBonus, txtBtnBuyDino, canvas, canvasDos;
	public Button btnLikeFacebook, btnFollowInsta;

	/// <summary>
	/// Prices exist for indices 1 to 8 and 10; index 0 needs no purchase and index 9 is shown as
	/// "PREMIUM" with the buy button disabled.
	/// </summary>
	private int precioVelociraptor = 150, precioStegosaurus = 150, precioRedTRex = 200, precioSpinosaurus = 275, 
	precioTriceratops = 325, precioTrachodon = 420, precioPinkTrachodon = 450, precioSaurolophus = 375, precioParasaurolophus = 375;

	/// <summary>
	/// Jump bonus numbers shown before the localized morejump text, for example 10 for index 1.
	/// </summary>
	private int bonusVelociraptor = 10, bonusStegosaurus = 10, bonusRedTRex = 15, bonusSpinosaurus = 15, bonusTriceratops = 15,
	bonusTrachodon = 25, bonusPinkTrachodon = 25, bonusSaurolophus = 20, bonusRainbowTRex = 30, bonusParasaurolophus = 20;

	void Awake(){
		// English devices keep the texts set in the scene; every other language replaces them
		// through LanguageManager.
		if(Application.systemLanguage != SystemLanguage.English){
			buycoins.text = LanguageManager.GetString(LanguageManager.buycoins);
			getcoinstwo.text = LanguageManager.GetString(LanguageManager.getcoins);
			getfreecoins.text = LanguageManager.GetString(LanguageManager.getfreecoins);
			current.text = LanguageManager.GetString(LanguageManager.current);
			select.text = LanguageManager.GetString(LanguageManager.select);
			watchavideo.text = LanguageManager.GetString(LanguageManager.watchavideo);
			likefacebook.text = LanguageManager.GetString(LanguageManager.likefacebook);
			followinsta.text = LanguageManager.GetString(LanguageManager.followinsta);
			yes.text = LanguageManager.GetString(LanguageManager.yes);
			no.text = LanguageManager.GetString(LanguageManager.no);
			buythisdino.text = LanguageManager.GetString(LanguageManager.buythisdino);
			back.text = LanguageManager.GetString(LanguageManager.back);
			menu.text = LanguageManager.GetString(LanguageManager.menu);
		}

		// With multi-touch off, Unity reports only one touch at a time.
		Input.multiTouchEnabled = false;
		dinos = VariablesManager.getArrayAllDinos();
		whereToInstantiate = new Vector3(0.2f, -3f, -2f);
		// The coin label starts from VariablesManager.ShowCoins, while later refreshes read the
		// "Coins" key from PlayerPrefs directly.
		GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = VariablesManager.ShowCoins().ToString();

		// Defaults to 0 when nothing was saved, so the first dinosaur shown is the current
		// selection.
		i = PlayerPrefs.GetInt("Player",0);

		// A stored value of 1 means that social reward was already claimed, so its button stays
		// disabled for later visits.
		if(PlayerPrefs.GetInt("Facebook",0) == 1){
			btnLikeFacebook.interactable = false;
		}
		if(PlayerPrefs.GetInt("Instagram",0) == 1){
			btnFollowInsta.interactable = false;
		}
	}

	void Start(){
		// On the first call no Player-tagged object exists yet, so BtnNextDino shows index i
		// without advancing it and without the button sound.
		BtnNextDino();
	}

	void Update(){
		// Unity maps the Android back button to Escape; the check is skipped while the free-coins
		// canvas is open, so back does not leave the scene from there.
		if(Input.GetKeyUp("escape") && !canvasDos.activeInHierarchy){
			OnClickBack();
		}
	}
		
	public void BtnNextDino(){

		// The null case only spawns and labels the current index; every later call plays the click
		// sound, removes the displayed dinosaur and advances.
		if(GameObject.FindWithTag("Player") == null){
			InstantiateDino(i);
			CambiarTextoYBoton(i);
		}else{
			if(PlayerPrefs.GetInt("Sound",0) == 0){
				GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
			}

			Destroy(GameObject.FindWithTag("Player"));

			// Wraparound: with 11 prefabs, i = 10 becomes -1 and then 0 on the next line.
			if(i == dinos.Length -1){
				i = -1;
			}
			i = i + 1;

			InstantiateDino(i);
			CambiarTextoYBoton(i);
		}
	}

	public void BtnPreviousDino(){

		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}
		Destroy(GameObject.FindWithTag("Player"));

		// Wraparound: i = 0 becomes dinos.Length and then Length - 1, for example 10 with 11
		// prefabs.
		if(i == 0){
			i = dinos.Length;
		}
		i = i - 1;

		InstantiateDino(i);
		CambiarTextoYBoton(i);
	}

	public void SelectBtn(){
		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}

		// Each branch saves i itself for 0 to 10; any other value leaves the saved selection
		// unchanged.
		if(i == 0){
			PlayerPrefs.SetInt("Player",0);
		}else if(i == 1){
			PlayerPrefs.SetInt("Player",1);
		}else if(i == 2){
			PlayerPrefs.SetInt("Player",2);
		}else if(i == 3){
			PlayerPrefs.SetInt("Player",3);
		}else if(i == 4){
			PlayerPrefs.SetInt("Player",4);
		}else if(i == 5){
			PlayerPrefs.SetInt("Player",5);
		}else if(i == 6){
			PlayerPrefs.SetInt("Player",6);
		}else if(i == 7){
			PlayerPrefs.SetInt("Player",7);
		}else if(i == 8){
			PlayerPrefs.SetInt("Player",8);
		}else if(i == 9){
			PlayerPrefs.SetInt("Player",9);
		}else if(i == 10){
			PlayerPrefs.SetInt("Player",10);
		}

		// The buttons are swapped directly rather than through CambiarTextoYBoton, since the shown
		// dinosaur is now the saved one.
		btnSelect.SetActive(false);
		btnCurrent.SetActive(true);
	}

	public void OnClickBtnBuyCoins(){
		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}
		
		// The static flag is cleared before the scene loads, so the coin shop's controller reads
		// false.
		BuyCoinsGameController.returnToMain = false;
		SceneManager.LoadScene("MenuBuyCoins");
	}

	public void OnClickBtnWatchVideo(){
		// VariablesManager decides whether another video is allowed; otherwise a native alert
		// shows the limit message, and no click sound is played on this path.
		if(VariablesManager.CanWatchVideoForCoins()){
			watchavideo.gameObject.GetComponent<ShowVideoRewarded>().ShowAd(0);
		}else{
			AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.limitvideos), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}

	void InstantiateDino(int dino){

		// Destroy takes effect at the end of the frame, so after a navigation call this may find
		// the same object the caller already queued for removal.
		Destroy(GameObject.FindWithTag("Player"));

		GameObject instantiateDino = Instantiate(dinos[dino],whereToInstantiate,Quaternion.identity);
		// Gameplay scripts are stripped from the copy so it only stands on display and does not
		// run movement or ground logic.
		Destroy(instantiateDino.GetComponent<DinoInfinitMode>());
		Destroy(instantiateDino.GetComponent<DinoMove>());
		Destroy(instantiateDino.GetComponentInChildren<FeetPlayer>());
		// The Vector2 is widened to a Vector3 with z = 0.
		instantiateDino.transform.localScale = new Vector2 (1.35f, 1.35f);
		// Kinematic bodies ignore gravity and forces, so the displayed dinosaur stays where it was
		// placed.
		instantiateDino.GetComponent<Rigidbody2D>().isKinematic = true;

	}

	/// <summary>
	/// The parameter i hides the field of the same name; every caller passes the field value. In
	/// each branch the rule is: saved selection equals the index shows Current, owned shows Select,
	/// otherwise Buy with the price.
	/// </summary>
	void CambiarTextoYBoton(int i){

		// Index 0 has no ownership check, so it is always either Current or Select and never shows
		// Buy.
		if(i == 0){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.trex);
			txtBonus.GetComponent<Text>().text = string.Empty;
			if(PlayerPrefs.GetInt("Player",0) == 0){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				btnSelect.SetActive(true);
				btnBuy.SetActive(false);
			}
		}else if(i == 1){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.velociraptor);
			// The int is concatenated with the string, for example 10 followed by the localized
			// morejump text.
			txtBonus.GetComponent<Text>().text = bonusVelociraptor + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 1){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Velociraptor")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioVelociraptor.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 2){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.stegosaurus);
			txtBonus.GetComponent<Text>().text = bonusStegosaurus + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 2){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Stegosaurus")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioStegosaurus.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 3){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.redtrex);
			txtBonus.GetComponent<Text>().text = bonusRedTRex + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 3){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("RedTRex")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioRedTRex.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 4){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.spinosaurus);
			txtBonus.GetComponent<Text>().text = bonusSpinosaurus + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 4){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Spinosaurus")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioSpinosaurus.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 5){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.triceratops);
			txtBonus.GetComponent<Text>().text = bonusTriceratops + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 5){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Triceratops")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioTriceratops.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 6){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.trachodon);
			txtBonus.GetComponent<Text>().text = bonusTrachodon + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 6){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Trachodon")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioTrachodon.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 7){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.pinktrachodon);
			txtBonus.GetComponent<Text>().text = bonusPinkTrachodon + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 7){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("PinkTrachodon")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioPinkTrachodon.ToString();
					btnBuy.SetActive(true);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 8){
			// Index 9 turns the buy button's interactable off, so indices 8 and 10, its neighbours
			// under next and previous, turn it back on; any exception here is swallowed.
			try{
				btnBuy.GetComponent<Button>().interactable = true;
			}catch(System.Exception){

			}
			
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.saurolophus);
			txtBonus.GetComponent<Text>().text = bonusSaurolophus + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 8){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Saurolophus")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioSaurolophus.ToString();
					btnBuy.SetActive(true);
					// Forces the HorizontalLayoutGroup to recompute now, so the button size
					// matches the new price text in this frame instead of a later layout pass.
					LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)btnBuy.GetComponent<HorizontalLayoutGroup>().transform);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 9){
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.rainbowtrex);
			txtBonus.GetComponent<Text>().text = bonusRainbowTRex + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 9){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("RainbowTRex")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					// The button is shown with "PREMIUM" but cannot be clicked, so no coin
					// purchase starts for this index.
					btnBuy.GetComponent<Button>().interactable = false;
					txtBtnBuyDino.GetComponent<Text>().text = "PREMIUM";
					btnBuy.SetActive(true);
					LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)btnBuy.GetComponent<HorizontalLayoutGroup>().transform);
					btnSelect.SetActive(false);
				}
			}
		}else if(i == 10){
			try{
				btnBuy.GetComponent<Button>().interactable = true;
			}catch(System.Exception){

			}
			
			txtWhatDino.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.parasaurolophus);
			txtBonus.GetComponent<Text>().text = bonusParasaurolophus + LanguageManager.GetString(LanguageManager.morejump);
			if(PlayerPrefs.GetInt("Player",0) == 10){
				btnCurrent.SetActive(true);
				btnSelect.SetActive(false);
				btnBuy.SetActive(false);
			}else{
				btnCurrent.SetActive(false);
				if(VariablesManager.HasDino("Parasaurolophus")){
					btnSelect.SetActive(true);
					btnBuy.SetActive(false);
				} else {
					txtBtnBuyDino.GetComponent<Text>().text = precioParasaurolophus.ToString();
					btnBuy.SetActive(true);
					LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)btnBuy.GetComponent<HorizontalLayoutGroup>().transform);
					btnSelect.SetActive(false);
				}
			}
		}
	}

	public void OnClickBack(){

		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}

		SceneManager.LoadScene("Main");
	}
	public void OnClickYes(){
		// enoughCoins is read from the BuyOnClick component on this same GameObject; whatever sets
		// it must run before the confirm button is pressed.
		if(gameObject.GetComponent<BuyOnClick>().enoughCoins){
			if(PlayerPrefs.GetInt("Sound",0) == 0){
				GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
			}

			// Each branch records ownership, subtracts that index's price and unlocks its
			// achievement only when a Google Play Games user is signed in; indices 0 and 9 have no
			// branch and only close the menu.
			if(i == 1){
				VariablesManager.BuyDino("velociraptor");
				VariablesManager.ModifyCoins(-precioVelociraptor);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_VELOCIRAPTOR");
				}
			}else if(i == 2){
				VariablesManager.BuyDino("stegosaurus");
				VariablesManager.ModifyCoins(-precioStegosaurus);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_STEGOSAURUS");
				}
			}else if(i == 3){
				VariablesManager.BuyDino("redtrex");
				VariablesManager.ModifyCoins(-precioRedTRex);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_RED_TREX");
				}
			}else if(i == 4){
				VariablesManager.BuyDino("spinosaurus");
				VariablesManager.ModifyCoins(-precioSpinosaurus);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SPINOSAURUS");
				}
			}else if(i == 5){
				VariablesManager.BuyDino("triceratops");
				VariablesManager.ModifyCoins(-precioTriceratops);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_TRICERATOPS");
				}
			}else if(i == 6){
				VariablesManager.BuyDino("trachodon");
				VariablesManager.ModifyCoins(-precioTrachodon);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_TRACHODON");
				}
			}else if(i == 7){
				VariablesManager.BuyDino("pinktrachodon");
				VariablesManager.ModifyCoins(-precioPinkTrachodon);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_PINK_TRACHODON");
				}
			}else if(i == 8){
				VariablesManager.BuyDino("saurolophus");
				VariablesManager.ModifyCoins(-precioSaurolophus);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SAUROLOPHUS");
				}
			}else if(i == 10){
				VariablesManager.BuyDino("parasaurolophus");
				VariablesManager.ModifyCoins(-precioParasaurolophus);

				if(Social.localUser.authenticated){
					GooglePlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_PARASAUROLOPHUS");
				}
			}

			buyMenu.SetActive(false);
			// Redraws the buttons for the same index so they reflect the purchase.
			CambiarTextoYBoton(i);
			// The coin label is refreshed from PlayerPrefs after ModifyCoins has run.
			GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins",0).ToString();
		}else{
			// Without enough coins, the confirmation closes and the not-enough-coins panel opens
			// instead.
			buyMenu.SetActive(false);
			notEnoughCoinsMenu.SetActive(true);
		}
	}

	public void OnClickGetFreeCoins(){
		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}

		// The displayed dinosaur is a scene object outside the canvases, so its renderer is hidden
		// separately; GetComponentInChildren returns a single Renderer, so any other renderers
		// under it stay visible.
		canvasDos.SetActive(true);
		canvas.SetActive(false);

		GameObject.FindWithTag("Player").GetComponentInChildren<Renderer>().enabled = false;
	}

	public void OnClickBackGetCoins(){
		if(PlayerPrefs.GetInt("Sound",0) == 0){
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}

		canvas.SetActive(true);
		canvasDos.SetActive(false);

		// Coins may have changed through a video or social reward while the second canvas was
		// open, so the label is re-read.
		GameObject.FindWithTag("Player").GetComponentInChildren<Renderer>().enabled = true;
		GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins",0).ToString();
	}

	public void OnClickFacebook(){
		// Without a connection only an alert is shown and no reward coroutine starts.
		if(AndroidNativeFunctions.isConnectInternet()){
			// The installed Facebook app is opened by its deep link; otherwise the page opens in
			// the browser.
			if(checkPackageAppIsPresent("com.facebook.katana")){

				Application.OpenURL("fb://page/000000000000000");

			}else{

				Application.OpenURL("https://www.facebook.com/sampleapppage");
			}

			// The reward coroutine starts right after the page is opened, whichever path was
			// taken.
			StartCoroutine(facebookReward());
		}else{
			AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.nointernet), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}
	public void OnClickInstagram(){
		if(AndroidNativeFunctions.isConnectInternet()){
			// Same flow as OnClickFacebook: the app deep link when the Instagram package is
			// installed, otherwise the web page, then the reward.
			if(checkPackageAppIsPresent("com.instagram.android")){

				Application.OpenURL("instagram://user?username=sampleapppage");

			}else{

				Application.OpenURL("https://www.instagram.com/sampleapppage/");
			}

			StartCoroutine(instagramReward());
		}else{
			AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.nointernet), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}

	IEnumerator facebookReward(){
		// Grants 50 coins only while the "Facebook" flag is 0; the flag and the disabled button
		// are set before the wait, so a second tap during the 1.5 s delay gives nothing.
		if(PlayerPrefs.GetInt("Facebook",0) == 0){
			VariablesManager.ModifyCoins(50);
			PlayerPrefs.SetInt("Facebook",1);
			btnLikeFacebook.interactable = false;
			// The confirmation alert appears 1.5 seconds later in scaled time, and only if this
			// object still exists then.
			yield return new WaitForSeconds(1.5f);
			AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.receivedcoins50), LanguageManager.GetString(LanguageManager.coinsreward50), LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}
	IEnumerator instagramReward(){
		// Same one-time rule as facebookReward, kept under the "Instagram" key and its own button.
		if(PlayerPrefs.GetInt("Instagram",0) == 0){
			VariablesManager.ModifyCoins(50);
			PlayerPrefs.SetInt("Instagram",1);
			btnFollowInsta.interactable = false;
			yield return new WaitForSeconds(1.5f);
			AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.receivedcoins50), LanguageManager.GetString(LanguageManager.coinsreward50), LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}

	/// <summary>
	/// Asks the Android PackageManager of the current Unity activity for its installed packages and
	/// compares each packageName to the argument, returning true at the first match and false if
	/// none matches.
	/// </summary>
	bool checkPackageAppIsPresent(string package) {
	    AndroidJavaClass UnityPlayer =  new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    AndroidJavaObject mPackageManager = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getPackageManager");
	    AndroidJavaObject appList = mPackageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
	    int num = appList.Call<int>("size");
	    // This loop counter i hides the field i, so the displayed index is not changed here.
	    for (int i = 0; i < num; i++) {
	    	AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get",i);
	        string packageNew = appInfo.Get<string>("packageName");
	        if (packageNew.CompareTo (package) == 0) {
	            return true;
	        }
	    }
	    return false;
	}

}
