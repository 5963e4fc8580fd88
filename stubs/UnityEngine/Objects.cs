// Stand-in for the game engine's object model (UnityEngine): objects, components, behaviours, transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		internal bool destroyed;

		// False for null and for a destroyed object.
		public static implicit operator bool(Object o)
		{
			return o != null && o.Alive;
		}

		internal virtual bool Alive
		{
			get { return !destroyed; }
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// Done at the end of the frame in which the delay runs out.
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
			{
				Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Transform t = ((target as GameObject) ?? ((Component)target).gameObject).transform;
			while (t.parent != null)
			{
				t = t.parent;
			}
			t.gameObject.kept = true;
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Copy(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy(original, position, rotation);
		}

		public static Object[] FindSceneObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.active && type.IsInstanceOfType(go))
				{
					found.Add(go);
				}
				foreach (Component c in go.components)
				{
					if (go.active && type.IsInstanceOfType(c))
					{
						found.Add(c);
					}
				}
			}
			return found.ToArray();
		}

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool prefab;
		internal bool kept;
		private bool isActive = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		// Host-only: a prefab, kept outside the level; its children are set under it.
		public static GameObject CreatePrefab(string name)
		{
			GameObject go = new GameObject(name);
			Engine.objects.Remove(go);
			go.prefab = true;
			return go;
		}

		// Host-only: finds an active object of the level by name.
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.active && go.name == name);
		}

		public bool active
		{
			get { return isActive; }
			set
			{
				isActive = value;
				if (value && !Engine.loading)
				{
					Engine.Wake(this);
				}
			}
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
		}

		// Host-only in the level builders; the engine sends Awake as the game's editor would.
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!Engine.loading)
			{
				Engine.Wake(this);
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>
		/// options is ignored in this stub; Unity logs an error when RequireReceiver finds no
		/// receiver.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Engine.Send(this, methodName, value, false);
		}

		/// <summary>
		/// Any tag string is accepted here and an unknown one gives null, unlike Unity, which
		/// throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(go => go.active && go.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken;

		internal override bool Alive
		{
			get { return !destroyed && gameObject != null && gameObject.Alive; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUIElement guiElement { get { return GetComponent<GUIElement>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)gameObject.GetComponent(typeof(T));
		}

		public void BroadcastMessage(string methodName)
		{
			Engine.Send(gameObject, methodName, null, false);
			foreach (Transform child in transform.children.ToArray())
			{
				child.BroadcastMessage(methodName);
			}
		}

		// Host-only: advances a clip by one frame.
		internal virtual void Tick()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName, value));
		}

		// Runs to the first yield now; the engine resumes it as the yielded value says.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, routine = routine };
			if (routine != null && Engine.Step(r))
			{
				Engine.routines.Add(r);
			}
			return new Coroutine();
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Routine { owner = this, routine = null, name = methodName, at = Time.time + time });
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// World values, kept relative to the parent.
		public Vector3 position
		{
			// Scale is ignored in this stub: unlike Unity, the parent's localScale never
			// multiplies the child's localPosition.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.Inverse() * value; }
		}

		// Keeps the world position and rotation; under a prefab the object leaves the level.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
					if (value.gameObject.prefab)
					{
						gameObject.prefab = true;
						Engine.objects.Remove(gameObject);
					}
				}
				position = p;
				rotation = r;
			}
		}

		internal void Reparent(Transform copyParent)
		{
			parentTransform = copyParent;
			children = new List<Transform>();
			if (copyParent != null)
			{
				copyParent.children.Add(this);
			}
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(xAngle, yAngle, zAngle, Space.Self);
		}

		/// <summary>
		/// relativeTo is ignored: the turn is always applied in local space, whereas Unity turns
		/// about world axes for Space.World.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		}
	}
}
