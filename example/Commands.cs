// The player's commands, one a line: click, key, slide, set, wait and show (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each command acts on the loaded scene through Host; a failing line is reported on the console
/// instead of thrown, so the input loop goes on.
/// </summary>
public static class Commands {

	// Loads the scene and runs its first frame, as Unity shows it before any input.
	public static void Load(string scene) {
		Host.Load(scene);
		// Load runs only Awake, so this frame runs every Start before the first command.
		Host.Frame();
	}

	public static void Run(string line) {
		// Runs of spaces give no empty words, so a blank line has no first word and does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words.FirstOrDefault()) {
				case null:
					break;
				case "click":
					(Component component, string method) = Find(words[1]);
					MethodInfo info = component.GetType().GetMethod(method) ?? throw new ArgumentException(words[1] + " is no public method");
					// Each parameter takes the next word after the target, converted with the
					// invariant culture: "click Panel.Open 3" passes 3 to a method with one int
					// parameter. Too few words throw, and the error is reported below.
					object[] arguments = info.GetParameters().Select((p, i) => Convert.ChangeType(words[2 + i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
					// The call runs as the frame's UI event, after Start and before physics and
					// Update, with the mouse button down. An exception inside the method is logged
					// by Host to standard error and is not reported here.
					Host.Frame(() => info.Invoke(component, arguments));
					break;
				case "key":
					Host.Press(Enum.Parse<KeyCode>(words[1]));
					// Two frames are needed: the key is down in the first frame and up in the
					// second, so scripts see both GetKeyDown and GetKeyUp.
					Host.Frame();
					Host.Frame();
					break;
				case "slide":
					(component, string slider) = Find(words[1]);
					Slider moved = (Slider)component.GetType().GetField(slider).GetValue(component);
					Host.Frame(() => moved.value = float.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				case "set":
					(component, string member) = Find(words[1]);
					FieldInfo field = component.GetType().GetField(member) ?? throw new ArgumentException(words[1] + " is no public field");
					// No frame runs here, so scripts see the new value only when a later command
					// runs a frame.
					field.SetValue(component, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
					break;
				case "wait":
					// Seconds become whole fixed steps: "wait 1" at 0.02 s runs 50 frames. "wait
					// 0.01" gives 0.5, which rounds to even, so it gives 0 and runs no frame.
					for (int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Time.fixedDeltaTime); frames > 0; frames--) {
						Host.Frame();
					}
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("unknown command " + words[0] + "; the commands: click, key, slide, set, wait, show");
					break;
			}
		}
		catch (Exception e) {
			Console.WriteLine("cannot " + line + ": " + e.Message);
		}
	}

	// "Component.Member": the first component of that type in the scene, and the member's name.
	static (Component, string) Find(string target) {
		string[] parts = target.Split('.');
		// Matches the exact type name, not a base type, over active and inactive objects in scene
		// order.
		Component component = Host.Objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == parts[0]);
		// A target with no dot throws on parts[1], and Run reports it.
		return (component ?? throw new ArgumentException("no " + parts[0] + " in the scene"), parts[1]);
	}

	public static void Show() {
		Console.WriteLine("scene " + Host.SceneName + " at " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s");
		foreach (GameObject o in Host.Objects) {
			// Components that Describe maps to null are left out, so an object with none shows
			// only its name.
			string[] parts = o.GetComponents<Component>().Select(Describe).Where(d => d != null).ToArray();
			Console.WriteLine(o.name + (o.activeSelf ? "" : " (inactive)") + (parts.Length > 0 ? ": " + string.Join(", ", parts) : ""));
		}
	}

	/// <summary>
	/// Null drops the component from the line: an animator that has played no state, particles that
	/// are not playing, and any type not listed.
	/// </summary>
	static string Describe(Component c) => c switch {
		Text text => "text \"" + text.text.Replace("\n", "\\n") + "\"",
		TextMeshProUGUI text => "text \"" + text.text.Replace("\n", "\\n") + "\"",
		Slider slider => "slider " + slider.value + " of " + slider.maxValue,
		Button button => button.interactable ? "button enabled" : "button disabled",
		Image image => "colour " + image.color,
		RawImage picture => "picture " + picture.texture?.name,
		MeshRenderer renderer => "material " + renderer.material?.name,
		TrailRenderer trail => "trail " + trail.material?.name,
		Animator animator => animator.state == null ? null : "animation " + animator.state,
		ParticleSystem particles => particles.isPlaying ? "particles playing" : null,
		AudioSource audio => "sound " + audio.clip?.name + (audio.isPlaying ? " playing" : ""),
		Rigidbody body => "at " + body.transform.position + " moving " + body.velocity,
		Camera camera => "camera at " + camera.transform.position,
		_ => null,
	};
}
