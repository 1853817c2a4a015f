// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts call,
// and Engine, the part that the host plays (frames, Start and Update, coroutines, loading a new scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		// One frame: time advances, Start (once) and Update of each enabled behaviour on an active object, then the coroutines.
		public static void Update(float deltaTime){
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Routine[] waiting = routines.ToArray ();
			foreach (GameObject gameObject in objects.ToArray ())
				foreach (Component component in gameObject.components.ToArray ()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null || !behaviour.enabled || !gameObject.activeInHierarchy)
						continue;
					if (started.Add (behaviour))
						Call (behaviour, "Start");
					Call (behaviour, "Update");
				}
			foreach (Routine routine in waiting)
				if (routines.Contains (routine) && Time.time + 0.0001f >= routine.wakeAt)
					routine.Step ();
		}

		// Drops every object, as loading a new scene does.
		public static void Clear(){
			foreach (GameObject gameObject in objects)
				gameObject.destroyed = true;
			objects.Clear ();
			routines.Clear ();
			started.Clear ();
		}

		internal static void StopInactive(){
			routines.RemoveAll (routine => !routine.owner.gameObject.activeInHierarchy);
		}

		internal static object Call(object target, string method){
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				return info == null ? null : info.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
				return null;
			}
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public string name;
		public IEnumerator enumerator;
		public float wakeAt;

		public void Step(){
			try {
				if (enumerator.MoveNext ()) {
					WaitForSeconds wait = enumerator.Current as WaitForSeconds;
					wakeAt = Time.time + (wait == null ? 0f : wait.seconds);
					return;
				}
			} catch (Exception e) {
				Debug.Log (e);
			}
			Engine.routines.Remove (this);
		}
	}

	public class Object {
		public string name;

		/// <summary>
		/// Awake runs here on every copied component, even when the copy is inactive; Unity holds
		/// Awake back until the object is first active.
		/// </summary>
		public static GameObject Instantiate(GameObject original){
			Dictionary<object, object> copies = new Dictionary<object, object> ();
			GameObject copy = original.Copy (copies);
			copy.name = original.name + "(Clone)";
			foreach (object part in copies.Values)
				if (part is Component) {
					foreach (FieldInfo field in Fields (part.GetType ())) {
						object value = field.GetValue (part);
						if (value != null && copies.ContainsKey (value))
							field.SetValue (part, copies [value]);
					}
					Engine.Call (part, "Awake");
				}
			return copy;
		}

		/// <summary>
		/// Takes only a GameObject and removes it at once; Unity's Destroy also accepts components
		/// and takes effect after the current frame's Update.
		/// </summary>
		public static void Destroy(Object obj){
			GameObject gameObject = obj as GameObject;
			gameObject.transform.SetParent (null);
			gameObject.Drop ();
			Engine.StopInactive ();
		}

		internal static IEnumerable<FieldInfo> Fields(Type type){
			for (; type != typeof (Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsDefined (typeof (NonSerializedAttribute), false))
						yield return field;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name){
			this.name = name;
			Engine.objects.Add (this);
			transform = (Transform)AddComponent (typeof (Transform));
		}

		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only stops coroutines; Unity also calls OnEnable or OnDisable, which are never called
		/// here.
		/// </summary>
		public void SetActive(bool value){
			activeSelf = value;
			Engine.StopInactive ();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// Awake runs at once, even on an object in an inactive hierarchy, where Unity would wait
		/// until it becomes active.
		/// </summary>
		public Component AddComponent(Type type){
			Component component = Attach (type);
			Engine.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T>(){
			return components.OfType<T> ().FirstOrDefault ();
		}

		Component Attach(Type type){
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		internal GameObject Copy(Dictionary<object, object> copies){
			GameObject copy = new GameObject (name);
			copy.activeSelf = activeSelf;
			copies [this] = copy;
			foreach (Component component in components) {
				Component part = component is Transform ? copy.transform : copy.Attach (component.GetType ());
				foreach (FieldInfo field in Fields (component.GetType ()))
					field.SetValue (part, field.GetValue (component));
				copies [component] = part;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copies).transform.SetParent (copy.transform);
			return copy;
		}

		internal void Drop(){
			destroyed = true;
			Engine.objects.Remove (this);
			foreach (Transform child in transform.children)
				child.gameObject.Drop ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>(){
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;
		[NonSerialized] public Transform parent;
		[NonSerialized] internal List<Transform> children = new List<Transform> ();

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index){
			return children [index];
		}

		/// <summary>
		/// Local position, rotation and scale stay as they were; Unity's one-argument SetParent
		/// keeps the world position instead.
		/// </summary>
		public void SetParent(Transform p){
			if (parent != null)
				parent.children.Remove (this);
			parent = p;
			if (p != null)
				p.children.Add (this);
		}

		/// <summary>
		/// A root transform has no parent here, so this throws; Unity reorders root objects too.
		/// </summary>
		public void SetAsFirstSibling(){
			parent.children.Remove (this);
			parent.children.Insert (0, this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		/// <summary>
		/// Both overloads start a coroutine even on an inactive object; Unity refuses and logs an
		/// error.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			Run (routine, null);
		}

		public void StartCoroutine(string methodName){
			Run ((IEnumerator)Engine.Call (this, methodName), methodName);
		}

		public void StopCoroutine(string methodName){
			Engine.routines.RemoveAll (routine => routine.owner == this && routine.name == methodName);
		}

		void Run(IEnumerator enumerator, string methodName){
			Routine routine = new Routine { owner = this, name = methodName, enumerator = enumerator };
			Engine.routines.Add (routine);
			routine.Step ();
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 zero = new Vector3 ();
		public static readonly Vector3 one = new Vector3 (1f, 1f, 1f);

		public override string ToString(){
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static readonly Color white = new Color { r = 1f, g = 1f, b = 1f, a = 1f };
		public static readonly Color red = new Color { r = 1f, a = 1f };

		public override string ToString(){
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public class Sprite : Object {
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header){
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine (message);
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public class WWWForm {
		StringBuilder body = new StringBuilder ();

		public void AddField(string fieldName, string value){
			body.Append ((body.Length > 0 ? "&" : "") + Uri.EscapeDataString (fieldName) + "=" + Uri.EscapeDataString (value));
		}

		public byte[] data {
			get { return Encoding.UTF8.GetBytes (body.ToString ()); }
		}
	}

	// Answered at once by a real ICMP echo; time -1 where no echo came.
	public class Ping {
		public bool isDone = true;
		public int time = -1;

		public Ping(string address){
			System.Net.NetworkInformation.PingReply reply = new System.Net.NetworkInformation.Ping ().Send (address, 1000);
			if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
				time = (int)reply.RoundtripTime;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			List<Action> listeners = new List<Action> ();

			public void AddListener(Action call){
				listeners.Add (call);
			}

			public void Invoke(){
				foreach (Action call in listeners.ToArray ())
					call ();
			}
		}
	}

	public class InputField : Behaviour {
		public string text = "";
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}
}

namespace UnityEngine.EventSystems {

	public class EventSystem : MonoBehaviour {
		public static EventSystem current;
		public GameObject currentSelectedGameObject;

		void Awake(){
			current = this;
		}

		public void SetSelectedGameObject(GameObject selected, object pointer){
			currentSelectedGameObject = selected;
		}
	}
}
