// Stand-in for Unity's camera, renderers, particles, animator and audio: they keep the state that
// the scripts set (a material, a played animation state, playing or not) and draw or sound nothing.
using System.Linq;

namespace UnityEngine {

	public class Camera : Component {
		// The camera whose object is tagged "MainCamera".
		public static Camera main => Host.Active().Where(o => o.tag == "MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class Material : Object {
		public Material(string name) {
			this.name = name;
		}
	}

	public class Texture : Object {
		public Texture(string name) {
			this.name = name;
		}
	}

	public class MeshRenderer : Component {
		public Material material;
	}

	public class TrailRenderer : Component {
		public Material material;
	}

	public class ParticleSystem : Component {
		public float startDelay;
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Component {
		// The state that was played last.
		public string state { get; private set; }

		public void Play(string stateName) => state = stateName;
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}
}
