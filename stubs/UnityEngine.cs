// Plain stand-in for the Unity engine (Unity 4 API, namespaces UnityEngine and UnityEngine.UI).
// It is not Unity: nothing is drawn, heard or simulated. It holds the members the game's scripts
// call, with the behaviour they rely on (object lifecycle, messages, game time, pointer, triggers,
// level loads), and the host controls in UnityEngine.Engine, with which a host plays the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None, Escape }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object other) { return other is Object o ? this == o : other == null && this == null; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object obj) { Engine.toDestroy.Add (obj); }
		public static void DontDestroyOnLoad (Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}
		public static Object Instantiate (Object original)
		{
			// Takes only a GameObject, so a Component argument throws here, and it copies that
			// object's own components shallowly and without its children. Unity also clones
			// components and copies the whole hierarchy.
			GameObject o = (GameObject)original, c = new GameObject (o.name + "(Clone)");
			c.active = o.active;
			c.tag = o.tag;
			c.transform.position = o.transform.position;
			c.transform.localScale = o.transform.localScale;
			c.transform.rotation = o.transform.rotation;
			foreach (Component k in o.components.Where (k => !(k is Transform)))
				c.components.Add (k.CloneTo (c));
			Engine.Wake ();
			return c;
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject c = (GameObject)Instantiate (original);
			c.transform.position = position;
			c.transform.rotation = rotation;
			return c;
		}
		public static Object[] FindObjectsOfType (Type type)
		{
			// Searches only components, including those on inactive objects, so it never returns
			// GameObjects. Unity skips inactive objects and can also find GameObjects.
			Component[] found = Engine.Live ().SelectMany (g => g.components).Where (type.IsInstanceOfType).ToArray ();
			Array result = Array.CreateInstance (type, found.Length);
			Array.Copy (found, result, found.Length);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, keep;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value)
		{
			// Only sets the flag: no OnEnable or OnDisable is ever sent, here or when a
			// behaviour's enabled changes, unlike Unity.
			active = value;
			if (value)
				Engine.Wake ();
		}

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Activator.CreateInstance (typeof(T), true);
			c.gameObject = this;
			components.Add (c);
			Engine.Wake ();
			return c;
		}
		public T GetComponent<T> () { return components.Where (c => !c.destroyed).OfType<T> ().FirstOrDefault (); }
		public T GetComponentInChildren<T> ()
		{
			T own = GetComponent<T> ();
			if (own != null)
				return own;
			return Engine.Live ().Where (g => g.transform.parent == transform && g.activeInHierarchy)
				.Select (g => g.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			if (!Engine.Send (this, methodName, value) && activeInHierarchy && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches the whole name only; Unity also takes paths with slashes.
		/// </summary>
		public static GameObject Find (string name) { return Engine.Live ().FirstOrDefault (g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Live ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }

		internal Component CloneTo (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			if (c is MonoBehaviour m)
				m.awoken = m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke (string methodName, float time) { Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, due = Engine.time + time }); }
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}
		public void CancelInvoke () { Engine.invokes.RemoveAll (i => i.target == this); }
	}

	public sealed class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;
		/// <summary>
		/// A parent only offsets position here: its rotation and scale do not move or scale the
		/// child, and rotation and localScale are not inherited, unlike Unity.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 p = position; parentTransform = value; position = p; }
		}
		public void Translate (Vector3 translation) { position += translation; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		// As in Unity, vectors closer than 1e-5 count as equal.
		public static bool operator == (Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			return a + (b - a) * t;
		}
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	/// <summary>Holds its rotation as euler angles, which is all the game reads or tweens.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object
	{
		/// <summary>Seconds; a host sets it when it makes a clip.</summary>
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		bool playing;
		double startTime;
		/// <summary>A source with no clip plays nothing, as in Unity.</summary>
		public bool isPlaying { get { return playing && clip != null && (loop || Engine.time - startTime < clip.length); } }
		public void Play () { playing = true; startTime = Engine.time; }
		public void Stop () { playing = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>Keeps the parameters the game sets; clips and their events are not played.</summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		Dictionary<string, int> ints = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { ints[name] = value; }
		public int GetInteger (string name) { return ints.TryGetValue (name, out int v) ? v : 0; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
	}

	/// <summary>A box of size times the object's localScale, centred on its position; a disabled one overlaps no point.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2 (1, 1);
		internal float HalfWidth { get { return size.x * transform.localScale.x / 2; } }
		internal float HalfHeight { get { return size.y * transform.localScale.y / 2; } }
		public bool OverlapPoint (Vector2 point)
		{
			Vector3 p = transform.position;
			return enabled && Math.Abs (point.x - p.x) <= HalfWidth && Math.Abs (point.y - p.y) <= HalfHeight;
		}
		internal bool Overlaps (Collider2D other)
		{
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs (d.x) < HalfWidth + other.HalfWidth && Math.Abs (d.y) < HalfHeight + other.HalfHeight;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>
		/// Ignores direction and returns the front collider that contains origin, whereas Unity
		/// casts along the direction.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) { return new RaycastHit2D { collider = Engine.FrontCollider (origin) }; }
	}

	public class Camera : Behaviour
	{
		public float aspect = 1;
		public static Camera main
		{
			get { return Engine.Live ().Where (g => g.tag == "MainCamera" && g.activeInHierarchy).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}
		/// <summary>The stand-in's screen is the world plane.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button ever reports, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && Engine.down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && Engine.up; }
		public static bool GetKeyDown (KeyCode key) { return key != KeyCode.None && key == Engine.key; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Always false here.
		/// </summary>
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// Stays NotReachable unless the host sets Engine.Reachability, instead of reporting a real
		/// network.
		/// </summary>
		public static NetworkReachability internetReachability { get { return Engine.Reachability; } }
		public static void LoadLevel (string name)
		{
			// The name changes at once here, while Unity changes loadedLevelName only when the
			// load is done, after this frame.
			loadedLevelName = name;
			Engine.levelToLoad = name;
		}
		public static void OpenURL (string url) { Engine.LastURL = url; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Holds ints only, in memory, lost when the process ends, whereas Unity saves prefs
		/// between runs.
		/// </summary>
		public static int GetInt (string key) { return ints.TryGetValue (key, out int v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.Error.WriteLine (message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
		/// <summary>
		/// Never returns max, whereas Unity's float Range can.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	/// <summary>
	/// The host's controls (Unity has no such class): frames, pointer, keys, level building and a
	/// fresh world.
	/// </summary>
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate = -1;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static List<Object> toDestroy = new List<Object> ();
		internal static double time;
		internal static bool down, up;
		internal static KeyCode key;
		internal static string levelToLoad;
		static Vector3 pointer;
		static bool held, heldNext;
		static KeyCode keyNext;
		static Collider2D hover, pressed;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>Builds a level by name when the game loads it.</summary>
		public static Action<string> LevelLoader;
		/// <summary>What Application.OpenURL was last given.</summary>
		public static string LastURL;
		/// <summary>What Application.internetReachability reports.</summary>
		public static NetworkReachability Reachability;

		/// <summary>Where the pointer is, and whether its button is held, from the next frame on.</summary>
		public static void Pointer (Vector3 point, bool held) { pointer = point; heldNext = held; }

		/// <summary>The key goes down in the next frame.</summary>
		public static void Key (KeyCode key) { keyNext = key; }

		/// <summary>Frames of 0.02 s for that many seconds.</summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / 0.02f); i++)
				Step ();
		}

		/// <summary>One frame: Start, triggers, pointer messages, Update, due Invokes, end of frame.</summary>
		public static void Step (float seconds = 0.02f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Input.mousePosition = pointer;
			down = heldNext && !held;
			up = !heldNext && held;
			held = heldNext;
			key = keyNext;
			keyNext = KeyCode.None;

			for (bool any = true; any;) {
				any = false;
				foreach (MonoBehaviour b in Behaviours ().Where (b => b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)) {
					b.started = any = true;
					Call (b, "Start", null);
				}
			}
			Triggers ();
			Mouse ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed))
				Call (b, "Update", null);
			for (Invocation due; (due = invokes.Where (i => i.due <= time + 1e-6).OrderBy (i => i.due).FirstOrDefault ()) != null;) {
				if (due.rate < 0)
					invokes.Remove (due);
				else
					due.due += due.rate;
				if (due.target != null)
					Call (due.target, due.method, null);
			}
			EndOfFrame ();
		}

		/// <summary>An empty world: no objects, prefs, invokes or tweens; time and input at rest.</summary>
		public static void Reset ()
		{
			foreach (GameObject g in objects)
				Kill (g);
			objects.Clear ();
			invokes.Clear ();
			toDestroy.Clear ();
			PlayerPrefs.ints.Clear ();
			touching.Clear ();
			time = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			AudioListener.pause = false;
			Application.loadedLevelName = "";
			levelToLoad = null;
			LevelLoader = null;
			LastURL = null;
			Reachability = NetworkReachability.NotReachable;
			pointer = Input.mousePosition = Vector3.zero;
			held = heldNext = down = up = false;
			key = keyNext = KeyCode.None;
			hover = pressed = null;
		}

		internal static IEnumerable<GameObject> Live () { return objects.Where (g => !g.destroyed).ToArray (); }

		static MonoBehaviour[] Behaviours () { return Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray (); }

		/// <summary>Awake for every behaviour whose object is now active in the hierarchy.</summary>
		internal static void Wake ()
		{
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.awoken && b.gameObject.activeInHierarchy)) {
				b.awoken = true;
				Call (b, "Awake", null);
			}
		}

		/// <summary>Calls a method by name, with 0 or 1 argument; false when the behaviour has none.</summary>
		static bool Call (MonoBehaviour b, string name, object arg)
		{
			Type type = b.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null)
				return false;
			try {
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		/// <summary>A message to every behaviour of an active object; false when none receives it.</summary>
		internal static bool Send (GameObject g, string name, object arg)
		{
			bool received = false;
			if (g.activeInHierarchy)
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToArray ())
					received |= Call (b, name, arg);
			return received;
		}

		static Collider2D[] Colliders ()
		{
			return Live ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider2D> ()).Where (c => c.enabled && !c.destroyed).ToArray ();
		}

		/// <summary>The enabled collider under the point nearest the camera (smallest z).</summary>
		internal static Collider2D FrontCollider (Vector2 point)
		{
			return Colliders ().Where (c => c.OverlapPoint (point)).OrderBy (c => c.transform.position.z).FirstOrDefault ();
		}

		/// <summary>
		/// Every overlapping pair of enabled colliders gets OnTriggerEnter2D, then OnTriggerStay2D,
		/// with no isTrigger or Rigidbody2D needed, and OnTriggerExit2D is never sent. Unity needs
		/// a trigger collider and a Rigidbody2D, and sends the exit.
		/// </summary>
		static void Triggers ()
		{
			Collider2D[] all = Colliders ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++) {
					if (!all[i].Overlaps (all[j]))
						continue;
					string message = touching.Contains ((all[i], all[j])) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					now.Add ((all[i], all[j]));
					Send (all[i].gameObject, message, all[j]);
					Send (all[j].gameObject, message, all[i]);
				}
			touching = now;
		}

		/// <summary>
		/// Sends enter, exit, down, up and up-as-button only; Unity's OnMouseOver and OnMouseDrag
		/// are never sent.
		/// </summary>
		static void Mouse ()
		{
			Collider2D hit = FrontCollider (pointer);
			if (hit != hover) {
				if (hover != null)
					Send (hover.gameObject, "OnMouseExit", null);
				if (hit != null)
					Send (hit.gameObject, "OnMouseEnter", null);
				hover = hit;
			}
			if (down && hit != null) {
				pressed = hit;
				Send (hit.gameObject, "OnMouseDown", null);
			}
			if (up && pressed != null) {
				Send (pressed.gameObject, "OnMouseUp", null);
				if (hit == pressed)
					Send (pressed.gameObject, "OnMouseUpAsButton", null);
			}
			if (up)
				pressed = null;
		}

		static void EndOfFrame ()
		{
			while (toDestroy.Count > 0) {
				Object o = toDestroy[0];
				toDestroy.RemoveAt (0);
				if (o is GameObject g)
					Kill (g);
				else if (o is Component c && !c.destroyed) {
					if (c is MonoBehaviour b && b.awoken)
						Call (b, "OnDestroy", null);
					c.destroyed = true;
				}
			}
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				foreach (GameObject g in Live ().Where (g => g.transform.parent == null && !g.keep))
					Kill (g);
				LevelLoader?.Invoke (level);
			}
			objects.RemoveAll (g => g.destroyed);
			invokes.RemoveAll (i => i.target == null);
		}

		/// <summary>Destroys an object with its components and children.</summary>
		static void Kill (GameObject g)
		{
			if (g.destroyed)
				return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().Where (b => b.awoken && !b.destroyed))
				Call (b, "OnDestroy", null);
			GameObject[] children = objects.Where (o => o.transform.parent == g.transform).ToArray ();
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (GameObject child in children)
				Kill (child);
		}
	}
}

namespace UnityEngine.UI
{
	public class GraphicRaycaster : MonoBehaviour
	{
		public enum BlockingObjects { None, TwoD, ThreeD, All }
		public BlockingObjects blockingObjects = BlockingObjects.None;
	}
}
