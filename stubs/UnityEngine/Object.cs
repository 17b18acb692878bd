// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. Unity can't run here; these keep the objects of one scene and call the scripts' messages
// by name, as the engine does. Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Gone => destroyed;

		public static void Destroy(Object obj)
		{
			if (obj) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			if (obj is Component c) obj = c.gameObject;
			((GameObject)obj).kept = true;
		}

		/// <summary>Copies the object with its children and components; references into the original point at the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject root = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			foreach (GameObject go in root.Tree()) {
				var copy = new GameObject(go.name) { tag = go.tag, layer = go.layer, active = go.active };
				copy.components.Clear();
				map[go] = copy;
				foreach (Component c in go.components) {
					var k = (Component)c.MemberwiseClone();
					k.Copied();
					map[c] = k;
					copy.components.Add(k);
				}
			}
			foreach (Object k in map.Values.Where(v => v is Component).ToList())
				for (Type t = k.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(k, Remap(f.GetValue(k), map));
			var top = (GameObject)map[root];
			top.transform.parent = null;
			foreach (Transform t in map.Values.OfType<Transform>()) t.parent?.children.Add(t);
			top.name += "(Clone)";
			top.transform.position = position;
			top.transform.rotation = rotation;
			top.Wake();
			return map[original];
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
			if (value is not Array a) return value;
			var b = (Array)a.Clone();
			for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
			return b;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool nullA = a is null || a.Gone, nullB = b is null || b.Gone;
			return nullA || nullB ? nullA && nullB : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, prefab, kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		internal bool Live => !destroyed && active && !prefab && (transform.parent == null || transform.parent.gameObject.Live);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Wake();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			active = value;
			Wake();
		}

		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));

		internal void Wake()
		{
			if (!Live) return;
			foreach (GameObject go in Tree().Where(g => g.Live).ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) {
					b.awoken = true;
					Engine.Call(b, "Awake");
				}
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.Live && g.name == name);

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (Live)
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
					received |= Engine.Call(b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		internal override bool Gone => destroyed || gameObject.destroyed;
		internal virtual void Copied() { }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void Copied() => awoken = started = false;

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + Math.Max(time, 0)));

		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
	}

	public class Transform : Component
	{
		internal Transform parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal override void Copied() => children = new List<Transform>();

		/// <summary>
		/// Adds localPosition to the parent's position only, unlike Unity, which also scales and
		/// turns the offset by the parent's scale and rotation: a child at local (0.2, -0.6) under
		/// a parent at (1, 0) is at (1.2, -0.6) here whatever the parent's scale or angles.
		/// </summary>
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		/// <summary>
		/// Turns (0, 1, 0) by the z angle only, so z = 90 gives (-1, 0, 0) as in Unity, but a turn
		/// about x leaves it unchanged here, unlike Unity.
		/// </summary>
		public Vector3 up => new Vector3(-MathF.Sin(eulerAngles.z * MathF.PI / 180), MathF.Cos(eulerAngles.z * MathF.PI / 180), 0);
		public int childCount => children.Count;

		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

		/// <summary>
		/// Keeps localPosition, so the world position moves with the new parent, unlike Unity's
		/// SetParent, which by default keeps the world position and works out a new local one.
		/// </summary>
		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
	}
}
