// Engine stand-in: the components, values and services of the Unity engine that the game's scripts
// call, with the state they set and read. Nothing is drawn, played or simulated.
namespace UnityEngine {
	public class Sprite : Object {
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	// A box of the given size, centred on its object's position.
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Animator : Behaviour {
		public string state { get; private set; }
		public void Play (string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour {
		public float length = 1;
		float end = -1;
		public void Play () { end = Time.time + length; }
		public bool isPlaying => Time.time < end;
	}

	// No physics here: the gravity scale is only kept.
	public class Rigidbody2D : Component {
		public float gravityScale;
	}

	// An orthographic camera at its object's position.
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 480;
		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();

		float pixelsPerUnit => pixelHeight / (2 * orthographicSize);

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) * pixelsPerUnit + pixelWidth / 2f, (p.y - c.y) * pixelsPerUnit + pixelHeight / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 s) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (s.x - pixelWidth / 2f) / pixelsPerUnit, c.y + (s.y - pixelHeight / 2f) / pixelsPerUnit, c.z + s.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 v) => ScreenToWorldPoint (new Vector3 (v.x * pixelWidth, v.y * pixelHeight, v.z));
	}

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name) { Host.nextLevel = name; }

		// No browser here: the host reads the address.
		public static void OpenURL (string url) { Host.openedURL = url; }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}
}
