// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject) and for the few Android classes
// that it reaches: the activity, its package manager and the installed packages. Java classes and their
// members are found by name, through reflection, among the C# classes below.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {

		Type type;
		object instance;

		internal AndroidJavaObject(Type type, object instance){
			this.type = type;
			this.instance = instance;
		}

		public T Get<T>(string fieldName){
			return Wrap<T>(type.GetField(fieldName).GetValue(instance));
		}

		public T Call<T>(string methodName, params object[] args){
			return Wrap<T>(type.GetMethod(methodName).Invoke(instance, args));
		}

		// A Java object asked for as AndroidJavaObject comes back wrapped.
		static T Wrap<T>(object value){
			return value is T result ? result : (T)(object)new AndroidJavaObject(value.GetType(), value);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass(string className) : base(Type.GetType(className), null){
		}

		public T GetStatic<T>(string fieldName){
			return Get<T>(fieldName);
		}
	}
}

namespace com.unity3d.player {

	public class UnityPlayer {

		public static android.app.Activity currentActivity = new android.app.Activity();
	}
}

namespace android.app {

	public class Activity {

		public android.content.pm.PackageManager getPackageManager(){
			return new android.content.pm.PackageManager();
		}
	}
}

namespace android.content.pm {

	public class PackageManager {

		// No app is installed; a test may add package names.
		public static List<string> installedPackages = new List<string>();

		public PackageList getInstalledPackages(int flags){
			return new PackageList();
		}
	}

	public class PackageList {

		public int size(){
			return PackageManager.installedPackages.Count;
		}

		public PackageInfo get(int index){
			return new PackageInfo { packageName = PackageManager.installedPackages[index] };
		}
	}

	public class PackageInfo {

		public string packageName;
	}
}
