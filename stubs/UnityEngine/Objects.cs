// Stand-in for the Unity engine, which can't run here: its objects, components and values, with the
// members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		internal float destroyAt = float.PositiveInfinity;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Removes the object t seconds from now, at the end of that frame. A later call does not put it off.
		/// </summary>
		public static void Destroy(Object obj, float t) => obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);

		/// <summary>
		/// Copies the object and its components, with their field values, to the position; the copy
		/// joins the scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component c in source.components.Skip(1))
			{
				Component component = (Component)c.MemberwiseClone();
				component.gameObject = copy;
				component.started = false;
				copy.components.Add(component);
			}
			copy.transform.position = position;
			Engine.Scene.Add(copy);
			Engine.Report("copy " + copy.name + " at " + position);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal bool started;

		public Transform transform => gameObject.transform;

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		public ParticleSystem particleSystem => (ParticleSystem)GetComponent(typeof(ParticleSystem));

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the coroutine to its first yield at once; the engine goes on with it each time its wait is over.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public static void print(object message) => Engine.Report("log " + message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Report("sound " + clip.name + " at " + volume * volumeScale);
	}

	public class GUIStyle
	{
		public int fontSize;

		public static implicit operator GUIStyle(string styleName) => new GUIStyle();
	}

	public class BoxCollider : Component
	{
		public Vector3 center;

		public Vector3 size;

		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// All the force added so far, which the host reads.
		/// </summary>
		public Vector3 force;

		public void AddForce(Vector3 force) => this.force = new Vector3(this.force.x + force.x, this.force.y + force.y, this.force.z + force.z);
	}

	public class ParticleSystem : Component
	{
		public struct CollisionEvent
		{
			public Vector3 velocity;
		}

		GameObject hit;

		CollisionEvent[] events = new CollisionEvent[0];

		public int safeCollisionEventSize => events.Length;

		public int GetCollisionEvents(GameObject other, CollisionEvent[] collisionEvents)
		{
			if (other != hit)
				return 0;
			int count = Math.Min(events.Length, collisionEvents.Length);
			Array.Copy(events, collisionEvents, count);
			return count;
		}

		/// <summary>
		/// The host reports that the particles struck other: the object's scripts get OnParticleCollision.
		/// </summary>
		public void Collide(GameObject other, params CollisionEvent[] events)
		{
			hit = other;
			this.events = events;
			Engine.Send(gameObject, "OnParticleCollision", other);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float pointX, float pointY) => pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;

		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}
}
