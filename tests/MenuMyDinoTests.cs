using System;
using System.Globalization;
using System.IO;
using android.content.pm;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the screen with the example's scene loader and taps as the example does.
public class MenuMyDinoTests {

	MenuMyDinoGameController screen;
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before each one. DeleteAll also
	/// removes the prefs file, so each test starts with no coins, no dinos and sound on.
	/// </summary>
	public MenuMyDinoTests(){
		PlayerPrefs.DeleteAll();
		Social.localUser.authenticated = false;
		AndroidNativeFunctions.connected = true;
		PackageManager.installedPackages.Clear();
		Console.SetOut(output);
	}

	/// <summary>
	/// Setting the UI culture here is what chooses English or Spanish texts. LoadScene clears the
	/// scene first, so a second Open gives fresh objects.
	/// </summary>
	void Open(string culture = "en-US"){
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		screen = Program.LoadScene().GetComponent<MenuMyDinoGameController>();
	}

	/// <summary>
	/// Each tap is one handler call followed by one Update frame, as the example host does.
	/// </summary>
	void Tap(params string[] taps){
		foreach(string tap in taps){
			Program.Tap(screen.gameObject, tap);
		}
	}

	static string Label(GameObject label){
		return label.GetComponent<Text>().text;
	}

	/// <summary>
	/// The TextCoins object has no Text itself, so the search falls through to its coins child.
	/// </summary>
	static string Coins(){
		return GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text;
	}

	[Fact]
	public void OpensOnTheSavedDinoInTheDevicesLanguage(){
		PlayerPrefs.SetInt("Coins", 120);
		// Index 2 in the dino order is Stegosaurus, and Facebook at 1 marks the page as already
		// liked.
		PlayerPrefs.SetInt("Player", 2);
		PlayerPrefs.SetInt("Facebook", 1);
		Open("es-ES");
		Assert.Equal("COMPRAR MONEDAS", screen.buycoins.text);
		Assert.Equal("ESTEGOSAURIO", Label(screen.txtWhatDino));
		Assert.Equal("Stegosaurus", GameObject.FindWithTag("Player").name);
		Assert.True(screen.btnCurrent.activeInHierarchy);
		Assert.Equal("120", Coins());
		Assert.False(screen.btnLikeFacebook.interactable);
		Assert.True(screen.btnFollowInsta.interactable);
	}

	[Fact]
	public void BrowsingWrapsAndShowsWhatEachDinoOffers(){
		PlayerPrefs.SetInt("Dinovelociraptor", 1);
		Open();
		// From index 0, one step back wraps to index 10, Parasaurolophus; two steps forward then
		// go 10, 0, 1.
		Tap("BtnPreviousDino");
		Assert.Equal("PARASAUROLOPHUS", Label(screen.txtWhatDino));
		Assert.Equal("20% MORE JUMP", Label(screen.txtBonus));
		Assert.Equal("375", Label(screen.txtBtnBuyDino));
		Assert.True(screen.btnBuy.activeInHierarchy);
		Tap("BtnNextDino", "BtnNextDino");
		Assert.Equal("VELOCIRAPTOR", Label(screen.txtWhatDino));
		Assert.True(screen.btnSelect.activeInHierarchy);
		Assert.False(screen.btnBuy.activeInHierarchy);

		// From 1, three steps back reach 9, RainbowTRex, whose label is no number, so it can't be
		// bought. One step forward and two back then land on 8.
		Tap("BtnPreviousDino", "BtnPreviousDino", "BtnPreviousDino");
		Assert.Equal("PREMIUM", Label(screen.txtBtnBuyDino));
		Assert.False(screen.btnBuy.GetComponent<Button>().interactable);
		Tap("BtnNextDino");
		Assert.True(screen.btnBuy.GetComponent<Button>().interactable);
		Tap("BtnPreviousDino", "BtnPreviousDino");
		Assert.Equal("SAUROLOPHUS", Label(screen.txtWhatDino));
		Assert.True(screen.btnBuy.GetComponent<Button>().interactable);
	}

	[Fact]
	public void SelectingAnOwnedDinoMakesItThePlayer(){
		PlayerPrefs.SetInt("Dinostegosaurus", 1);
		Open();
		Tap("BtnNextDino", "BtnNextDino", "SelectBtn");
		Assert.Equal(2, PlayerPrefs.GetInt("Player", 0));
		Assert.True(screen.btnCurrent.activeInHierarchy);
		Assert.False(screen.btnSelect.activeInHierarchy);
	}

	[Fact]
	public void BuyingTakesThePriceOnlyWhenTheCoinsReach(){
		PlayerPrefs.SetInt("Coins", 149);
		Open();
		// 149 is one short of the 150 price, so Yes opens the not-enough menu; at 200 the buy
		// leaves 50.
		Tap("BtnNextDino", "OnClickBtnBuy", "OnClickYes");
		Assert.True(screen.notEnoughCoinsMenu.activeInHierarchy);
		Assert.False(VariablesManager.HasDino("Velociraptor"));
		Assert.Equal(149, VariablesManager.ShowCoins());

		PlayerPrefs.SetInt("Coins", 200);
		// Signed in, so the purchase reports the achievement at 100 percent.
		Social.localUser.authenticated = true;
		Tap("OnClickBtnBuy");
		Assert.True(screen.buyMenu.activeInHierarchy);
		Tap("OnClickYes");
		Assert.False(screen.buyMenu.activeInHierarchy);
		Assert.True(VariablesManager.HasDino("Velociraptor"));
		Assert.True(screen.btnSelect.activeInHierarchy);
		Assert.Equal("50", Coins());
		Assert.Equal(100.0, Social.progress["ACHIEVEMENT_ID_VELOCIRAPTOR"]);
	}

	[Fact]
	public void BuyCoinsOpensItsScreenNotToReturnToMain(){
		BuyCoinsGameController.returnToMain = true;
		Open();
		Tap("OnClickBtnBuyCoins");
		Assert.Equal("MenuBuyCoins", SceneManager.loadedScene);
		Assert.False(BuyCoinsGameController.returnToMain);
	}

	[Fact]
	public void VideosPayUntilTheDailyLimit(){
		Open();
		// Each finished video pays 20, so five give 100; the sixth is over the daily limit and
		// only alerts.
		for(int video = 0; video < 5; video++){
			Tap("OnClickBtnWatchVideo");
		}
		Assert.Equal(100, VariablesManager.ShowCoins());
		Tap("OnClickBtnWatchVideo");
		Assert.Equal(100, VariablesManager.ShowCoins());
		Assert.Contains("Ouch!: You have watched all of today's videos", output.ToString());
	}

	[Fact]
	public void BackLeavesForMainExceptByEscapeFromTheFreeCoinsPanel(){
		Open();
		// Escape while the free-coins panel is open keeps this scene; once back from the panel,
		// escape loads Main.
		Tap("OnClickGetFreeCoins", "escape");
		Assert.Equal(Program.sceneName, SceneManager.loadedScene);
		Tap("OnClickBackGetCoins", "escape");
		Assert.Equal("Main", SceneManager.loadedScene);
		Open();
		Tap("OnClickBack");
		Assert.Equal("Main", SceneManager.loadedScene);
	}

	[Fact]
	public void FreeCoinsPanelHidesThePreviewAndRefreshesCoinsOnReturn(){
		Open();
		Tap("OnClickGetFreeCoins");
		Assert.True(screen.canvasDos.activeInHierarchy);
		Assert.False(screen.canvas.activeInHierarchy);
		Assert.False(GameObject.FindWithTag("Player").GetComponentInChildren<Renderer>().enabled);
		// Changed while the panel is open, so the label shows 40 only if returning refreshes it.
		PlayerPrefs.SetInt("Coins", 40);
		Tap("OnClickBackGetCoins");
		Assert.True(screen.canvas.activeInHierarchy);
		Assert.False(screen.canvasDos.activeInHierarchy);
		Assert.True(GameObject.FindWithTag("Player").GetComponentInChildren<Renderer>().enabled);
		Assert.Equal("40", Coins());
	}

	[Fact]
	public void SocialPagesPayFiftyCoinsOnceWhenOnline(){
		AndroidNativeFunctions.connected = false;
		Open();
		Tap("OnClickFacebook");
		Assert.Contains("Ouch!: No internet connection.", output.ToString());
		Assert.Equal(0, VariablesManager.ShowCoins());

		AndroidNativeFunctions.connected = true;
		// The second tap pays nothing more: one page pays 50 only once.
		Tap("OnClickFacebook", "OnClickFacebook");
		Assert.Contains("OpenURL: https://www.facebook.com/sampleapppage", output.ToString());
		Assert.Contains("50 coins: Thank you! You have received 50 coins.", output.ToString());
		Assert.Equal(50, VariablesManager.ShowCoins());
		Assert.False(screen.btnLikeFacebook.interactable);

		// With the app's package installed, the link goes to the app, and its button pays another
		// 50.
		PackageManager.installedPackages.Add("com.instagram.android");
		Tap("OnClickInstagram");
		Assert.Contains("OpenURL: instagram://user?username=sampleapppage", output.ToString());
		Assert.Equal(100, VariablesManager.ShowCoins());
		Assert.False(screen.btnFollowInsta.interactable);
	}

	[Fact]
	public void ClickSoundPlaysOnlyWhileSoundIsOn(){
		Open();
		AudioSource sound = GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>();
		Tap("BtnNextDino");
		Assert.True(sound.isPlaying);
		sound.isPlaying = false;
		// 0, the default, means sound on; 1 turns the click sound off.
		PlayerPrefs.SetInt("Sound", 1);
		Tap("BtnNextDino");
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void VideoCountStartsAgainOnANewDay(){
		PlayerPrefs.SetInt("VideosForCoins", 5);
		// The count was kept yesterday, so today it reads as 0 and a video is allowed.
		PlayerPrefs.SetInt("VideosDay", int.Parse(DateTime.Today.AddDays(-1).ToString("yyyyMMdd")));
		Assert.True(VariablesManager.CanWatchVideoForCoins());
	}
}
