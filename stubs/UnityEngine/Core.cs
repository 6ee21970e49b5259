// Part of the plain stand-in for the Unity engine (see README): objects, components, the hierarchy and the frame loop.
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

		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Engine.Clone(original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform trans;
		public string tag = "Untagged";
		public int layer;
		public bool isPrefab;

		public GameObject(string name)
		{
			this.name = name;
			trans = new Transform();
			Attach(trans);
			Engine.Objects.Add(this);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }
		public Transform transform { get { return trans; } }
		public bool inScene { get { return !destroyed && !transform.root.gameObject.isPrefab; } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			Attach(c);
			if (!Engine.building && inScene) Engine.Awake(c);
			return c;
		}

		public Component GetComponent(Type type) { foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null && !c.destroyed; t = t.BaseType) if (t.Name == type) return c;
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>
		/// The stub has no active flag, so this returns any non-destroyed object outside a prefab
		/// tree, while Unity's Find skips inactive objects.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.Objects) if (g.name == name && g.inScene) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.FindAll(g => g.tag == tag && g.inScene).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		internal virtual Component CloneTo(GameObject target)
		{
			Component c = (Component)MemberwiseClone();
			c.destroyed = false;
			target.Attach(c);
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		/// <summary>
		/// Setting enabled here only stores the flag. Unity also calls OnEnable or OnDisable when
		/// it changes, and this stub never calls either.
		/// </summary>
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, body = routine };
			if (Engine.Step(r)) Engine.routines.Add(r);
			// Only WaitForSeconds delays a routine in this stub. Any other yielded value,
			// including the Coroutine returned here, resumes it on the next frame, whereas Unity
			// waits for a yielded Coroutine to finish.
			return new Coroutine();
		}

		internal override Component CloneTo(GameObject target)
		{
			MonoBehaviour m = (MonoBehaviour)base.CloneTo(target);
			m.awoken = m.started = false;
			return m;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 lp;
		Quaternion lr = Quaternion.identity;
		Vector3 ls = Vector3.one;
		Transform p;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return p; }
			set
			{
				Vector3 wp = position; Quaternion wr = rotation;
				if (p != null) p.children.Remove(this);
				p = value;
				if (p != null) p.children.Add(this);
				position = wp; rotation = wr;
			}
		}
		internal void Hang(Transform under) { p = under; under.children.Add(this); }
		public Transform root { get { return p == null ? this : p.root; } }
		public int childCount { get { return children.Count; } }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = Quaternion.Normalize(value); } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
		public Vector3 position { get { return p == null ? lp : p.TransformPoint(lp); } set { lp = p == null ? value : p.InverseTransformPoint(value); } }
		public Quaternion rotation
		{
			get { return p == null ? lr : p.rotation * lr; }
			set { lr = Quaternion.Normalize(p == null ? value : Quaternion.Inverse(p.rotation) * value); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 v)
		{
			Vector3 local = lp + lr * Vector3.Scale(ls, v);
			return p == null ? local : p.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 w)
		{
			Vector3 v = Quaternion.Inverse(lr) * ((p == null ? w : p.InverseTransformPoint(w)) - lp);
			return new Vector3(v.x / ls.x, v.y / ls.y, v.z / ls.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 v) { position = position + rotation * v; }
		public void Rotate(Vector3 eulers) { localRotation = lr * Quaternion.Euler(eulers); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children) if (c.name == part && !c.destroyed) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }
		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

		internal override Component CloneTo(GameObject target)
		{
			Transform t = target.transform;
			t.lp = lp; t.lr = lr; t.ls = ls;
			return t;
		}
	}

	// The frame loop that the host drives: one call a frame, and the scene loads.
	public static class Engine
	{
		public static Action<int> SceneLoader;
		public static bool building;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<GUI.Drawn> Drawn = new List<GUI.Drawn>();
		public static readonly List<string> Events = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		internal static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static float realTime;
		static float fixedTime;
		static int pendingLevel = -1;
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; }

		public static void Reset()
		{
			Clear();
			Drawn.Clear(); Events.Clear(); Errors.Clear(); Input.Clear();
			Time.time = Time.deltaTime = fixedTime = realTime = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
		}

		internal static void RequestLoad(int level) { pendingLevel = level; }

		static void Clear()
		{
			foreach (GameObject g in Objects) Bury(g);
			Objects.Clear(); doomed.Clear(); routines.Clear(); Physics.Clear();
			pendingLevel = -1;
		}

		public static void Load(int level)
		{
			Clear();
			Application.loadedLevel = level;
			Events.Add("load " + level);
			building = true;
			try { if (SceneLoader != null) SceneLoader(level); }
			finally { building = false; }
			foreach (GameObject g in Objects.ToArray())
				if (g.inScene) foreach (Component c in g.components.ToArray()) Awake(c);
		}

		public static void Frame(float dt)
		{
			realTime += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPending();
			while (fixedTime + Physics.step <= Time.time)
			{
				fixedTime += Physics.step;
				Time.deltaTime = Physics.step;
				Call("FixedUpdate");
				Physics.Step();
			}
			Time.deltaTime = dt * Time.timeScale;
			StartPending();
			Call("Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner.destroyed || r.owner.go.destroyed || !Step(r)) routines.Remove(r);
			GUI.Begin();
			Call("OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Time.time) { doomed.Remove(d); Remove(d.Key); }
			Objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		// Runs a coroutine up to its next wait; false when it has ended.
		internal static bool Step(Routine r)
		{
			if (Time.time < r.until) return true;
			if (!r.body.MoveNext()) return false;
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.until = w != null ? Time.time + w.seconds : 0;
			return true;
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null) { o.destroyed = true; ((Component)o).go.components.Remove((Component)o); return; }
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			Bury(g);
		}
		static void Bury(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children) Bury(child.gameObject);
		}

		internal static bool Dying(GameObject g)
		{
			for (Transform t = g.transform; t != null; t = t.parent)
				foreach (KeyValuePair<Object, float> d in doomed)
					if ((object)d.Key == t.gameObject && d.Value <= Time.time) return true;
			return false;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject g in Objects.ToArray())
				if (g.inScene)
					foreach (Component c in g.components.ToArray())
					{
						MonoBehaviour m = c as MonoBehaviour;
						if (m != null && !m.destroyed && !g.destroyed) yield return m;
					}
		}

		static void StartPending()
		{
			foreach (MonoBehaviour m in Behaviours())
				if (m.enabled && m.awoken && !m.started) { m.started = true; Invoke(m, "Start"); }
		}

		static void Call(string method)
		{
			foreach (MonoBehaviour m in Behaviours())
				if (m.enabled && m.started) Invoke(m, method);
		}

		internal static void Awake(Component c)
		{
			AudioSource a = c as AudioSource;
			if (a != null && a.playOnAwake) a.Play();
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.awoken) return;
			m.awoken = true;
			Invoke(m, "Awake");
		}

		internal static void Invoke(MonoBehaviour m, string method, params object[] args)
		{
			MethodInfo mi = Method(m.GetType(), method);
			if (mi == null || m.destroyed) return;
			try { mi.Invoke(m, mi.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Errors.Add(e.InnerException); Events.Add("error " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + m.GetType().Name + "." + method); }
		}

		static MethodInfo Method(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo mi;
			if (methods.TryGetValue(key, out mi)) return mi;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && mi == null; t = t.BaseType)
				mi = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			methods[key] = mi;
			return mi;
		}

		internal static T Clone<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (object c in new List<object>(map.Values)) if (c is Component) Remap(c, map);
			if (!building)
				foreach (object c in new List<object>(map.Values)) if (c is Component) Awake((Component)c);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			map[source] = copy;
			foreach (Component c in source.components) if (!c.destroyed) map[c] = c.CloneTo(copy);
			foreach (Transform child in source.transform.children)
				if (!child.destroyed) CloneTree(child.gameObject, map).transform.Hang(copy.transform);
			return copy;
		}

		// Arrays are copied for each clone; references into the cloned tree point at the clones.
		static void Remap(object c, Dictionary<object, object> map)
		{
			if (c is Transform) return;
			for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c), mapped;
					Array a = v as Array;
					if (a != null)
					{
						a = (Array)a.Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out mapped)) a.SetValue(mapped, i); }
						f.SetValue(c, a);
					}
					else if (v is Object && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
				}
		}
	}
}

namespace UnityEngine.Serialization
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class FormerlySerializedAsAttribute : System.Attribute
	{
		/// <summary>
		/// The old name is dropped. Unity uses it to load values saved under a field's former name,
		/// which this stub never does.
		/// </summary>
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}
