// Stand-in for the Unity engine's built-in components and assets: only what the game's scripts and
// their host call. There is no physics engine and no renderer: bodies move only when the host moves them.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum PrimitiveType { Sphere, Cube }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class PhysicMaterial : Object
	{
		public PhysicMaterial (string name) { this.name = name; }
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;

		/// <summary>One fixed step (0.02 s) of the force.</summary>
		public void AddForce (Vector3 force) { velocity = velocity + force / mass * 0.02f; }
	}

	public class Collider : Component
	{
		public PhysicMaterial material;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class FixedJoint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = float.PositiveInfinity;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	/// <summary>Made by the host for OnCollisionEnter: the other object and where they touched.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		public Collision (GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active object tagged "MainCamera" that has a Camera.</summary>
		public static Camera main =>
			GameObject.scene.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c is not null);

		/// <summary>A screen point at depth 0, the only depth the game asks for, is the camera's own position.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) => transform.position;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public void PlayOneShot (AudioClip clip) { Console.WriteLine("plays " + clip?.name); }
	}

	/// <summary>A clip plays until it is stopped.</summary>
	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play (string animation) { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}
}
