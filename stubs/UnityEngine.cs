// Stand-in for the Unity engine's core API, the members that the game's scripts call: scene objects and
// their components, prefabs loaded from Resources, PlayerPrefs, input and the application. Unity is not
// rebuilt: there is no renderer, physics or clock, and the host (example/) sends the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static void Destroy(Object obj){
			if(obj is GameObject gameObject){
				gameObject.LeaveScene();
			}else if(obj is Component component){
				component.gameObject.components.Remove(component);
			}
		}

		// Only GameObjects (prefabs) are instantiated here. The engine would place the copy at the position.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			return (T)(Object)Copy((GameObject)(Object)original, null);
		}

		static GameObject Copy(GameObject original, Transform parent){
			GameObject copy = (GameObject)original.MemberwiseClone();
			copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			copy.components.ForEach(c => c.gameObject = copy);
			copy.transform = (Transform)copy.components[0];
			copy.transform.children = new List<Transform>();
			copy.transform.SetParent(parent);
			foreach(Transform child in original.transform.children){
				Copy(child.gameObject, copy.transform);
			}
			GameObject.scene.Add(copy);
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Component {
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {

		// The open scene's objects, children included.
		internal static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name, params Type[] components){
			this.name = name;
			transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach(Type type in components.Where(t => t != typeof(RectTransform))){
				AddComponent(type);
			}
			scene.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type){
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type){
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T GetComponentInChildren<T>() where T : Component {
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		// Calls the method of that name, public or private, on every component, as Unity's messages do.
		public void SendMessage(string methodName){
			bool received = false;
			foreach(Component component in components.ToList()){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
				if(method != null){
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
					received = true;
				}
			}
			if(!received){
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject FindWithTag(string tag){
			return scene.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		internal void LeaveScene(){
			scene.Remove(this);
			transform.children.ForEach(c => c.gameObject.LeaveScene());
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component {

		// There is no clock here, so a routine runs through at once and WaitForSeconds doesn't wait.
		public void StartCoroutine(IEnumerator routine){
			while(routine.MoveNext()){
			}
		}
	}

	public class WaitForSeconds {

		public WaitForSeconds(float seconds){
		}
	}

	public class Transform : Component {

		public Vector3 localScale;
		public Transform parent;
		internal List<Transform> children = new List<Transform>();

		public void SetParent(Transform parent){
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}

	public class RectTransform : Transform {
	}

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v){
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {

		public static Quaternion identity = new Quaternion();
	}

	public class Rigidbody2D : Component {

		public bool isKinematic;
	}

	public class Renderer : Component {

		public bool enabled = true;
	}

	public class AudioSource : Component {

		public bool isPlaying;

		public void Play(){
			isPlaying = true;
		}
	}

	public static class Resources {

		// The assets that the engine would load by path; the host registers them. They are no scene objects.
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object {
			return assets.GetValueOrDefault(path) as T;
		}
	}

	// Ints kept in a key=value file in the working folder, so that a second start sees what the first saved.
	public static class PlayerPrefs {

		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs(){
			if(prefs == null){
				prefs = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			}
			return prefs;
		}

		public static int GetInt(string key, int defaultValue){
			return Prefs().GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value){
			Prefs()[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll(){
			Prefs().Clear();
			File.Delete(path);
		}
	}

	public static class Input {

		public static bool multiTouchEnabled = true;
		// The key that the host lets go in this frame, null after it.
		public static string keyUp;

		public static bool GetKeyUp(string name){
			return keyUp == name;
		}
	}

	public enum SystemLanguage { English, Spanish, Unknown }

	public static class Application {

		// The device's language is the process's UI culture (LANG), by its English name.
		public static SystemLanguage systemLanguage {
			get { return Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown; }
		}

		public static void OpenURL(string url){
			Console.WriteLine("OpenURL: " + url);
		}
	}
}
