// Stand-in for the Unity player's side of the engine: it runs the frames (triggers, Start and
// Update, Invoke timers, destruction, scene loads), takes key presses and clears the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer { public MonoBehaviour owner; public string method; public float at, repeat; }

		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<GameObject> dying = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static KeyCode? pressed, down;
		internal static int? loading;
		internal static float time;

		/// <summary>Builds the scene of a level; called on Application.LoadLevel.</summary>
		public static Action<int> SceneLoader;
		public static bool quit;
		public static IEnumerable<Transform> Roots => GameObject.roots.ToList();

		public static void Press(KeyCode key) => pressed = key;

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			down = pressed;
			pressed = null;

			// Any two enabled touching box colliders count as a trigger pair here. Unity also
			// needs isTrigger and a Rigidbody, and it sends OnTriggerStay and OnTriggerExit too.
			var colliders = GameObject.All().SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
			foreach (var (a, b) in now.Where(p => !touching.Contains(p)))
			{
				a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
				b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
			}
			touching = now;

			foreach (var b in GameObject.All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (!b.enabled || !b.gameObject.activeInHierarchy) continue;
				if (!b.started) { b.started = true; Object.Call(b, "Start", null); }
				Object.Call(b, "Update", null);
			}

			time += Time.deltaTime;
			Timer due;
			while ((due = timers.Where(t => t.at <= time + 1e-4f).OrderBy(t => t.at).FirstOrDefault()) != null)
			{
				if (due.repeat > 0) due.at += due.repeat; else timers.Remove(due);
				if (due.owner.gameObject?.destroyed == true) timers.Remove(due);
				else Object.Call(due.owner, due.method, null);
			}

			foreach (var g in dying.ToList()) g.Die();
			dying.Clear();
			if (loading is int level)
			{
				loading = null;
				foreach (var t in Roots.Where(t => !kept.Contains(t.gameObject))) t.gameObject.Die();
				Application.loadedLevel = level;
				SceneLoader?.Invoke(level);
			}
		}

		/// <summary>Destroys every object, kept ones too, and resets the timers, keys and clock.</summary>
		public static void Clear()
		{
			foreach (var t in Roots) t.gameObject.Die();
			timers.Clear(); dying.Clear(); kept.Clear(); touching.Clear();
			pressed = down = null;
			loading = null;
			time = 0;
			quit = false;
		}
	}
}
