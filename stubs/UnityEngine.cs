// Stand-in for the Unity engine (UnityEngine): game objects, their components and the messages
// Unity sends them. Host runs the frames that the Unity player would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; Unity also clones from a component and returns
			// the copy's component.
			var source = (GameObject)original;
			var copy = GameObject.Copy(source, source.name + "(Clone)");
			copy.SetActive(source.activeSelf);
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed here; Unity also destroys a single component.
			Host.dying.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var t = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (t.parent != null) t = t.parent;
			Host.kept.Add(t.gameObject);
		}

		// Calls the named method, public or not, with the argument where it takes one.
		internal static bool Call(object target, string method, object arg)
		{
			var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method);
			if (m == null) return false;
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
			return true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject gameObject => this;
		public Collider collider => GetComponent<Collider>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			roots.Add(transform);
		}

		internal static GameObject Copy(GameObject source, string name)
		{
			var copy = new GameObject(name) { activeSelf = false };
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var k = c.CloneFor(copy);
				if (k is Behaviour b) b.awoken = b.started = false;
				copy.components.Add(k);
			}
			foreach (var child in source.transform.children)
			{
				var part = Copy(child.gameObject, child.gameObject.name);
				part.transform.parent = copy.transform;
				part.activeSelf = child.gameObject.activeSelf;
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			return copy;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Activate(value);
		}

		internal void Activate(bool on)
		{
			foreach (var b in components.OfType<Behaviour>().ToList())
			{
				if (on) b.Wake();
				else if (b.awoken && b.enabled) Call(b, "OnDisable", null);
			}
			foreach (var t in transform.children.ToList())
				if (t.gameObject.activeSelf) t.gameObject.Activate(on);
		}

		internal void Die()
		{
			if (destroyed) return;
			if (activeInHierarchy) Activate(false);
			foreach (var g in transform.children.ToList()) g.gameObject.Die();
			// No OnDestroy is sent; Unity sends it after OnDisable.
			destroyed = true;
			(transform.parent == null ? roots : transform.parent.children).Remove(transform);
		}

		// Itself and its active descendants; nothing when it is inactive.
		internal IEnumerable<GameObject> Tree()
		{
			if (!activeInHierarchy) yield break;
			yield return this;
			foreach (var t in transform.children.ToList())
				foreach (var g in t.gameObject.Tree()) yield return g;
		}

		internal static IEnumerable<GameObject> All() => roots.ToList().SelectMany(t => t.gameObject.Tree());

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeInHierarchy && c is Behaviour b) b.Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() where T : Component => Tree().SelectMany(g => g.components.OfType<T>()).ToArray();
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool found = false;
			foreach (var c in components.ToList()) found |= Call(c, methodName, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => All().FirstOrDefault(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();

		internal Component CloneFor(GameObject owner)
		{
			// The copy is shallow, so fields still point at the original's objects; Unity repoints
			// references within the cloned hierarchy to the copies.
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		internal bool awoken, started;
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy) Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}

		internal void Wake()
		{
			if (!awoken) { awoken = true; Call(this, "Awake", null); }
			if (enabled) Call(this, "OnEnable", null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Host.timers.Add(new Host.Timer { owner = this, method = methodName, at = Host.time + time });
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.timers.Add(new Host.Timer { owner = this, method = methodName, at = Host.time + time, repeat = repeatRate });
		public void CancelInvoke(string methodName) => Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Adds only the parents' positions; Unity also applies their rotation and scale.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		// Setting it keeps the world position.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				(parentTransform == null ? GameObject.roots : parentTransform.children).Remove(this);
				parentTransform = value;
				(value == null ? GameObject.roots : value.children).Add(this);
				position = world;
			}
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 d = transform.position - other.transform.position, s = size + other.size;
			return Math.Abs(d.x) * 2 <= s.x && Math.Abs(d.y) * 2 <= s.y && Math.Abs(d.z) * 2 <= s.z;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>
		/// Playing never ends here; in Unity, isPlaying turns false when the clip finishes.
		/// </summary>
		public void Play(ulong delay = 0) { isPlaying = true; }
	}

	public class ParticleAnimator : Component
	{
		Color[] colors = new Color[5];
		public Color[] colorAnimation { get => (Color[])colors.Clone(); set => colors = (Color[])value.Clone(); }
	}

	public class HideInInspector : Attribute { }
}
