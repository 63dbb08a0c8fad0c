// Stand-in for Unity's UI package (UnityEngine.UI): labels, buttons and the layout of the buy button.
namespace UnityEngine.UI {

	public class Text : MonoBehaviour {

		public string text;
	}

	public class Button : MonoBehaviour {

		public bool interactable = true;
	}

	public class HorizontalLayoutGroup : MonoBehaviour {
	}

	public static class LayoutRebuilder {

		// No layout engine here, so there is nothing to rebuild.
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot){
		}
	}
}
