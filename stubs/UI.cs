// Stand-in for Unity's UI (UnityEngine.UI) and TextMesh Pro: the values that the scripts set and
// read; nothing is drawn.
namespace UnityEngine.UI {

	public class Slider : Component {
		float current;
		float max = 1;
		public float minValue;

		// As in Unity, the value stays between minValue and maxValue.
		public float value {
			get => current;
			set => current = System.Math.Clamp(value, minValue, max);
		}

		public float maxValue {
			get => max;
			set {
				max = value;
				this.value = current;
			}
		}
	}

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public bool interactable = true;
	}

	public class Image : Component {
		public Color color = Color.white;
	}

	public class RawImage : Component {
		public Texture texture;
	}
}

namespace TMPro {

	public class TextMeshProUGUI : UnityEngine.Component {
		public string text = "";
	}
}
