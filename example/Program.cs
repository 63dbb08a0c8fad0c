// Does the engine's part for the dinosaur screen: loads its scene, then passes on the player's taps, one a
// line (a handler's name, or escape for the back key), each followed by a frame, and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	public const string sceneName = "MenuMyDino";

	static string[] dinoPrefabs = {"TRex", "Velociraptor", "Stegosaurus", "RedTRex", "Spinosaurus", "Triceratops",
	"Trachodon", "PinkTrachodon", "Saurolophus", "RainbowTRex", "Parasaurolophus"};

	// Where each scene object sits, when not in canvas.
	static Dictionary<string, string> parents = new Dictionary<string, string> {
		{"current", "btnCurrent"}, {"select", "btnSelect"}, {"txtBtnBuyDino", "btnBuy"},
		{"buythisdino", "buyMenu"}, {"yes", "buyMenu"}, {"no", "buyMenu"},
		{"likefacebook", "btnLikeFacebook"}, {"followinsta", "btnFollowInsta"},
		{"watchavideo", "canvasDos"}, {"btnLikeFacebook", "canvasDos"}, {"btnFollowInsta", "canvasDos"}, {"getcoinstwo", "canvasDos"},
		{"canvas", null}, {"canvasDos", null}
	};

	// What the scene's objects carry beyond the type of the field that points at them.
	static Dictionary<string, Type[]> carried = new Dictionary<string, Type[]> {
		{"txtWhatDino", new[]{typeof(Text)}}, {"txtBonus", new[]{typeof(Text)}}, {"txtBtnBuyDino", new[]{typeof(Text)}},
		{"notEnoughCoinsMenu", new[]{typeof(Text)}},
		{"btnBuy", new[]{typeof(Button), typeof(HorizontalLayoutGroup), typeof(RectTransform)}},
		{"watchavideo", new[]{typeof(Text), typeof(ShowVideoRewarded)}}
	};

	// Registers the dino prefabs, builds the screen's scene as its file holds it, and starts it.
	public static GameObject LoadScene(){
		foreach(string dino in dinoPrefabs){
			GameObject prefab = new GameObject(dino, typeof(DinoInfinitMode), typeof(DinoMove), typeof(Rigidbody2D));
			prefab.tag = "Player";
			new GameObject("Feet", typeof(FeetPlayer), typeof(Renderer)).transform.SetParent(prefab.transform);
			Resources.assets[dino] = prefab;
		}
		// Opening the scene unloads what was open, the prefabs' making included: assets are no scene objects.
		SceneManager.LoadScene(sceneName);

		GameObject screen = new GameObject("MenuMyDinoGameController", typeof(MenuMyDinoGameController), typeof(BuyOnClick));
		Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
		foreach(Component script in new Component[]{screen.GetComponent<MenuMyDinoGameController>(), screen.GetComponent<BuyOnClick>()}){
			foreach(FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType != typeof(bool))){
				if(!objects.TryGetValue(field.Name, out GameObject sceneObject)){
					sceneObject = objects[field.Name] = new GameObject(field.Name, carried.GetValueOrDefault(field.Name, field.FieldType == typeof(GameObject) ? Type.EmptyTypes : new[]{field.FieldType}));
				}
				field.SetValue(script, field.FieldType == typeof(GameObject) ? sceneObject : sceneObject.GetComponent(field.FieldType));
			}
		}
		foreach(GameObject sceneObject in objects.Values){
			string parent = parents.GetValueOrDefault(sceneObject.name, "canvas");
			sceneObject.transform.SetParent(parent == null ? null : objects[parent].transform);
			Text label = sceneObject.GetComponent<Text>();
			if(label != null){
				label.text = sceneObject.name;
			}
		}
		objects["buyMenu"].SetActive(false);
		objects["notEnoughCoinsMenu"].SetActive(false);
		objects["canvasDos"].SetActive(false);

		GameObject textCoins = new GameObject("TextCoins");
		textCoins.tag = "TextCoins";
		new GameObject("coins", typeof(Text)).transform.SetParent(textCoins.transform);
		new GameObject("ButtonSound", typeof(AudioSource)).tag = "ButtonSound";

		screen.SendMessage("Awake");
		screen.SendMessage("Start");
		return screen;
	}

	// A tap on the button whose handler is named, or escape, then one frame.
	public static void Tap(GameObject screen, string tap){
		if(tap == "escape"){
			Input.keyUp = tap;
		}else{
			screen.SendMessage(tap);
		}
		screen.SendMessage("Update");
		Input.keyUp = null;
	}

	static void PrintScreen(){
		GameObject dino = GameObject.FindWithTag("Player");
		Console.WriteLine("Dino: " + dino.name + (dino.GetComponentInChildren<Renderer>().enabled ? "" : " (hidden)"));
		foreach(Text label in UnityEngine.Object.FindObjectsOfType<Text>()){
			Button button = label.transform.parent?.gameObject.GetComponent<Button>();
			Console.WriteLine("  " + label.gameObject.name + ": " + label.text + (button != null && !button.interactable ? " (can't be pressed)" : ""));
		}
	}

	static void Main(){
		GameObject screen = LoadScene();
		PrintScreen();
		string tap;
		while((tap = Console.ReadLine()) != null){
			Tap(screen, tap.Trim());
			if(SceneManager.loadedScene != sceneName){
				Console.WriteLine("Loaded scene " + SceneManager.loadedScene);
				return;
			}
			PrintScreen();
		}
	}
}
