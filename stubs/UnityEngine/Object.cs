// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour, Transform):
// only what the game's scripts and their host call. The objects of the loaded scene live in one list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		static readonly List<Object> doomed = new List<Object>();

		// Unity's bool conversion: false for null and for a destroyed object.
		public static implicit operator bool (Object o) => o is not null && !o.destroyed;

		/// <summary>Carried out at the end of the frame; null is ignored.</summary>
		public static void Destroy (Object obj)
		{
			if (obj is not null) doomed.Add(obj);
		}

		/// <summary>A scene object named "(name)(Clone)". The prefabs here are blank, so no component is copied.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static T[] FindObjectsOfType<T> () where T : Object =>
			GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();

		internal virtual void Remove () { destroyed = true; }

		internal static void DestroyPending ()
		{
			foreach (Object obj in doomed) obj.Remove();
			doomed.Clear();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<MonoBehaviour> all = new List<MonoBehaviour>();
		internal bool started;

		public static void print (object message) => Debug.Log(message);

		// Unity calls the message methods by name, whatever their access; an exception is logged and play goes on.
		internal void Call (string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		bool active = true;
		bool inScene;

		public Transform transform { get; }
		public bool activeInHierarchy => inScene && active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject (string name = "New Game Object") : this(name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = AddComponent<Transform>();
			if (inScene) scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour) MonoBehaviour.all.Add(behaviour);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public void SetActive (bool value) { active = value; }

		/// <summary>How the host delivers OnMouseDown, OnMouseUp and OnCollisionEnter to the object's scripts.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
		}

		/// <summary>Active objects only; "/Name" matches a root object only.</summary>
		public static GameObject Find (string name)
		{
			bool root = name.StartsWith("/");
			if (root) name = name.Substring(1);
			return scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name && (!root || o.transform.parent == null));
		}

		public static GameObject FindGameObjectWithTag (string tag) => scene.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

		public static GameObject CreatePrimitive (PrimitiveType type)
		{
			GameObject primitive = new GameObject(type.ToString());
			primitive.AddComponent<Collider>();
			primitive.AddComponent<Renderer>();
			return primitive;
		}

		internal override void Remove ()
		{
			destroyed = true;
			scene.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
				if (component is MonoBehaviour behaviour) MonoBehaviour.all.Remove(behaviour);
			}
			foreach (Transform child in transform) child.gameObject.Remove();
		}
	}

	/// <summary>
	/// Positions and rotations are kept in world space. A parent groups its children (foreach, SetActive,
	/// Destroy) but does not carry them along when it moves.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Translate (Vector3 translation) { position = position + rotation * translation; }

		public void Translate (float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		public IEnumerator GetEnumerator () =>
			GameObject.scene.Where(o => o.transform.parent == this).Select(o => o.transform).ToList().GetEnumerator();
	}
}
