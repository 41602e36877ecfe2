// Stand-in for the Unity engine: objects, components, the messages the engine sends to scripts,
// and the frame loop that sends them. Written from what the game's scripts call; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as false, so a reference left from an earlier scene reads as missing.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>
		/// Destroy takes effect at once here and sends a script neither OnDisable nor OnDestroy,
		/// whereas Unity waits until the end of the current frame and calls both.
		/// </summary>
		public static void Destroy(Object o)
		{
			Component component = o as Component;
			if (component != null) {
				component.gameObject.components.Remove(component);
				Engine.Forget(component);
			}
			// Only this object's own flag is set, so destroying a GameObject leaves its components
			// and children unmarked here, whereas Unity destroys them with it.
			o.destroyed = true;
		}

		/// <summary>
		/// This gives the bare name, whereas Unity adds the object's type in brackets after it.
		/// </summary>
		public override string ToString() { return name; }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, live, started;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				Engine.Refresh(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;
		bool activeSelfValue = true;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy { get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		// The old property, kept by the scripts; it reads whether the object is active in the scene.
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			Engine.ActivationChanged(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.owner = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components) if (component is T) return (T)(object)component;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in components) if (component.GetType().Name == type) return component;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components) if (component is T) found.Add((T)(object)component);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectComponents(this, includeInactive, found);
			return found.ToArray();
		}

		static void CollectComponents<T>(GameObject gameObject, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !gameObject.activeInHierarchy) return;
			foreach (Component component in gameObject.components) if (component is T) found.Add((T)(object)component);
			foreach (Transform child in gameObject.transform.children) CollectComponents(child.gameObject, includeInactive, found);
		}

		public void SendMessage(string methodName) { Engine.SendToObject(this, methodName); }

		public static GameObject Find(string name)
		{
			// Only the exact name is compared here, whereas Unity also reads a name that contains
			// slashes as a path down through parents.
			foreach (GameObject gameObject in Engine.objects) if (gameObject.name == name && gameObject.activeInHierarchy) return gameObject;
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// The frame loop and the host's calls (not Unity's API): RunFrame, RunSeconds and ClearScene.
	/// </summary>
	public static class Engine
	{
		public const float FrameSeconds = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static double fixedTime;
		internal static double now;
		internal static int frame;

		/// <summary>Every object of the scene, inactive ones included.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public string methodName;
			public double due;
			public float repeat;
		}

		internal static void Added(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) behaviours.Add(behaviour);
			Physics.Added(component);
			if (component is Behaviour) Refresh((Behaviour)component);
		}

		internal static void Forget(Component component)
		{
			behaviours.Remove(component as MonoBehaviour);
			Physics.Forget(component);
		}

		/// <summary>Sends Awake, OnEnable and OnDisable as the behaviour's object and flag now stand.</summary>
		internal static void Refresh(Behaviour behaviour)
		{
			bool active = behaviour.gameObject.activeInHierarchy && !behaviour.destroyed;
			MonoBehaviour script = behaviour as MonoBehaviour;
			if (active && !behaviour.awoken) {
				behaviour.awoken = true;
				if (script != null) Send(script, "Awake");
			}
			bool shouldLive = behaviour.gameObject.activeInHierarchy && behaviour.enabled && behaviour.awoken;
			if (shouldLive && !behaviour.live) {
				behaviour.live = true;
				if (script != null) Send(script, "OnEnable");
			} else if (!shouldLive && behaviour.live) {
				behaviour.live = false;
				if (script != null) Send(script, "OnDisable");
			}
		}

		internal static void ActivationChanged(GameObject gameObject)
		{
			List<Behaviour> found = new List<Behaviour>();
			CollectBehaviours(gameObject, found);
			foreach (Behaviour behaviour in found) Refresh(behaviour);
			if (!gameObject.activeInHierarchy) {
				foreach (Coroutine coroutine in coroutines) if (!coroutine.owner.gameObject.activeInHierarchy) coroutine.done = true;
			}
		}

		static void CollectBehaviours(GameObject gameObject, List<Behaviour> found)
		{
			foreach (Component component in gameObject.components) if (component is Behaviour) found.Add((Behaviour)component);
			foreach (Transform child in gameObject.transform.children) CollectBehaviours(child.gameObject, found);
		}

		static MethodInfo FindMethod(Type type, string methodName, int parameterCount)
		{
			string key = type.FullName + ":" + methodName + ":" + parameterCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (method.Name == methodName && method.GetParameters().Length == parameterCount) found = method;
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a script's method by name, whatever its access; an exception is logged and play goes on.</summary>
		internal static void Send(MonoBehaviour behaviour, string methodName, params object[] arguments)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), methodName, arguments.Length);
			if (method == null) return;
			try {
				object result = method.Invoke(behaviour, arguments);
				IEnumerator routine = result as IEnumerator;
				if (routine != null) StartCoroutine(behaviour, routine);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}

		internal static void SendToObject(GameObject gameObject, string methodName, params object[] arguments)
		{
			foreach (Component component in gameObject.components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				// A method name that no script on the object has is skipped silently here, whereas
				// Unity's SendMessage by default logs an error when no component receives it.
				if (behaviour != null && behaviour.gameObject.activeInHierarchy) Send(behaviour, methodName, arguments);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeat)
		{
			invocations.Add(new Invocation { owner = owner, methodName = methodName, due = now + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string methodName)
		{
			invocations.RemoveAll(i => i.owner == owner && (methodName == null || i.methodName == methodName));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			return invocations.Exists(i => i.owner == owner && i.methodName == methodName);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine coroutine in coroutines) if (coroutine.owner == owner) coroutine.done = true;
		}

		static void Advance(Coroutine coroutine)
		{
			try {
				if (!coroutine.routine.MoveNext()) {
					coroutine.done = true;
					return;
				}
			} catch (Exception e) {
				Debug.Log(e);
				coroutine.done = true;
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds resumes on the next frame here, so yielding a
			// Coroutine or WaitForEndOfFrame does not wait the way it does in Unity.
			coroutine.resumeAt = wait != null ? now + wait.seconds : now;
			coroutine.resumeFrame = frame + 1;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray()) if (behaviour.live && !behaviour.destroyed) yield return behaviour;
		}

		/// <summary>Runs one frame of 1/60 s real time.</summary>
		public static void RunFrame()
		{
			frame++;
			// Every frame lasts exactly 1/60 s scaled by timeScale, whereas Unity measures the
			// real time since the last frame.
			Time.deltaTime = FrameSeconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;

			foreach (MonoBehaviour behaviour in Live()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			fixedTime += Time.deltaTime;
			while (fixedTime >= 0.02) {
				fixedTime -= 0.02;
				foreach (MonoBehaviour behaviour in Live()) if (behaviour.started) Send(behaviour, "FixedUpdate");
			}
			foreach (MonoBehaviour behaviour in Live()) if (behaviour.started) Send(behaviour, "Update");

			foreach (Invocation invocation in invocations.ToArray()) {
				if (invocation.due > now || !invocations.Contains(invocation)) continue;
				if (invocation.repeat > 0f) invocation.due += invocation.repeat;
				else invocations.Remove(invocation);
				if (!invocation.owner.gameObject.activeInHierarchy || invocation.owner.destroyed) {
					invocations.Remove(invocation);
					continue;
				}
				Send(invocation.owner, invocation.methodName);
			}
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (!coroutine.done && frame >= coroutine.resumeFrame && now >= coroutine.resumeAt) Advance(coroutine);
			}
			coroutines.RemoveAll(c => c.done);

			foreach (MonoBehaviour behaviour in Live()) if (behaviour.started) Send(behaviour, "LateUpdate");

			Physics.SendContacts();
			Camera.SendVisibility();
			Input.EndFrame();
		}

		/// <summary>Runs the frames of that many seconds of real time.</summary>
		public static void RunSeconds(float seconds)
		{
			for (int i = 0; i < Mathf.RoundToInt(seconds / FrameSeconds); i++) RunFrame();
		}

		/// <summary>Destroys every object and clears time, input and timers, for a fresh start.</summary>
		public static void ClearScene()
		{
			foreach (GameObject gameObject in objects) {
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components) component.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			invocations.Clear();
			coroutines.Clear();
			Physics.Clear();
			Camera.Clear();
			now = 0;
			fixedTime = 0;
			frame = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.EndFrame();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}
}
