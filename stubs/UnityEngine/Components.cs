// Stand-in for the game engine's components (UnityEngine): plain physics, camera, renderers, GUI, audio, web requests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public enum FilterMode { Point, Bilinear }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public Vector3 centerOfMass;

		public void AddForce(float x, float y, float z)
		{
			AddForceAtPosition(new Vector3(x, y, z), transform.position, ForceMode.Force);
		}

		// Plain: the force changes the velocity as its mode says; the position gives no torque.
		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			AddForceAtPosition(force, position, ForceMode.Force);
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			float scale = mode == ForceMode.Force ? Time.deltaTime / mass : mode == ForceMode.Acceleration ? Time.deltaTime
				: mode == ForceMode.Impulse ? 1 / mass : 1;
			velocity = velocity + force * scale;
		}

		public void AddRelativeTorque(float x, float y, float z)
		{
			// Torque here is scaled by mass alone, where Unity divides it by the body's inertia
			// tensor.
			angularVelocity = angularVelocity + transform.TransformDirection(new Vector3(x, y, z)) * (Time.deltaTime / mass);
		}
	}

	// A box of the given size centred on its object, or a trigger.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					if (t.rigidbody)
					{
						return t.rigidbody;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The box follows only the object's position, never its rotation or scale, unlike Unity's
		/// BoxCollider, which turns and scales with its object.
		/// </summary>
		internal Vector3 Min { get { return transform.position - size * 0.5f; } }
		internal Vector3 Max { get { return transform.position + size * 0.5f; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider thisCollider;
		public Collider otherCollider;
	}

	public class Collision
	{
		public Component other;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		private static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		private static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (Object o in Object.FindSceneObjectsOfType(typeof(Collider)))
			{
				all.Add((Collider)o);
			}
			return all;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo);
		}

		// The nearest box hit; a box around the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			float best = float.MaxValue;
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders())
			{
				float near = 0, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
				float[] lo = { c.Min.x, c.Min.y, c.Min.z }, hi = { c.Max.x, c.Max.y, c.Max.z };
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					inside &= o[i] > lo[i] && o[i] < hi[i];
					if (Math.Abs(dir[i]) < 1e-9f)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
						{
							near = float.MaxValue;
						}
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far && near < best)
				{
					best = near;
				}
			}
			hitInfo = new RaycastHit { point = origin + d * best };
			return best < float.MaxValue;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().FindAll(c =>
			{
				Vector3 lo = c.Min, hi = c.Max;
				Vector3 near = new Vector3(Math.Clamp(position.x, lo.x, hi.x), Math.Clamp(position.y, lo.y, hi.y), Math.Clamp(position.z, lo.z, hi.z));
				return (near - position).magnitude <= radius;
			}).ToArray();
		}

		// Moves the bodies by their velocities, then sends the messages of the boxes that touch.
		internal static void Step()
		{
			foreach (Object o in Object.FindSceneObjectsOfType(typeof(Rigidbody)))
			{
				Rigidbody body = (Rigidbody)o;
				// Unlike Unity, no gravity, drag or contact response acts here: a body moves only
				// by its velocity, and touching boxes pass through each other.
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
				Vector3 w = body.angularVelocity * (Time.deltaTime / Mathf.Deg2Rad);
				if (w.magnitude > 0)
				{
					body.transform.rotation = Quaternion.Axis(w, w.magnitude) * body.transform.rotation;
				}
			}
			List<Collider> all = Colliders();
			Vector3[] lo = all.Select(c => c.Min).ToArray(), hi = all.Select(c => c.Max).ToArray();
			Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					if (bodies[i] == bodies[j] || !(lo[i].x < hi[j].x && lo[j].x < hi[i].x && lo[i].y < hi[j].y && lo[j].y < hi[i].y && lo[i].z < hi[j].z && lo[j].z < hi[i].z))
					{
						continue;
					}
					Collider a = all[i], b = all[j];
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					bool before = touching.Contains(pair);
					if (a.isTrigger || b.isTrigger)
					{
						if (!before)
						{
							Deliver(a, "OnTriggerEnter", b);
							Deliver(b, "OnTriggerEnter", a);
						}
					}
					else
					{
						string message = before ? "OnCollisionStay" : "OnCollisionEnter";
						Deliver(a, message, Hit(a, b));
						Deliver(b, message, Hit(b, a));
					}
				}
			}
			// Only trigger pairs get an exit message here; Unity also sends OnCollisionExit when
			// solid boxes part, and OnTriggerStay on each frame that a trigger overlap lasts.
			foreach (Tuple<Collider, Collider> pair in touching)
			{
				if (!now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger) && pair.Item1 && pair.Item2)
				{
					Deliver(pair.Item1, "OnTriggerExit", pair.Item2);
					Deliver(pair.Item2, "OnTriggerExit", pair.Item1);
				}
			}
			touching = now;
		}

		// To the collider's object, and to the object of its body when that is a parent.
		private static void Deliver(Collider c, string message, object value)
		{
			if (!c)
			{
				return;
			}
			Engine.Send(c.gameObject, message, value, true);
			Rigidbody body = c.attachedRigidbody;
			if (body && body.gameObject != c.gameObject)
			{
				Engine.Send(body.gameObject, message, value, true);
			}
		}

		private static Collision Hit(Collider self, Collider other)
		{
			Rigidbody a = self.attachedRigidbody, b = other.attachedRigidbody;
			Vector3 lo = new Vector3(Math.Max(self.Min.x, other.Min.x), Math.Max(self.Min.y, other.Min.y), Math.Max(self.Min.z, other.Min.z));
			Vector3 hi = new Vector3(Math.Min(self.Max.x, other.Max.x), Math.Min(self.Max.y, other.Max.y), Math.Min(self.Max.z, other.Max.z));
			Vector3 depth = hi - lo, away = self.transform.position - other.transform.position;
			Vector3 normal = depth.x <= depth.y && depth.x <= depth.z ? new Vector3(Mathf.Sign(away.x), 0, 0)
				: depth.y <= depth.z ? new Vector3(0, Mathf.Sign(away.y), 0) : new Vector3(0, 0, Mathf.Sign(away.z));
			ContactPoint contact = new ContactPoint { point = (lo + hi) * 0.5f, normal = normal, thisCollider = self, otherCollider = other };
			return new Collision
			{
				other = b != null ? (Component)b : other,
				relativeVelocity = (a != null ? a.velocity : Vector3.zero) - (b != null ? b.velocity : Vector3.zero),
				contacts = new ContactPoint[] { contact }
			};
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go != null ? (Camera)go.GetComponent(typeof(Camera)) : null;
			}
		}

		private float Tan
		{
			get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); }
		}

		// Screen pixels from the bottom left.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * Tan * aspect, (2 * position.y / Screen.height - 1) * Tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		// Screen pixels, with z the depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.rotation.Inverse() * (position - transform.position);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((local.x / local.z / (Tan * aspect) + 1) * Screen.width / 2, (local.y / local.z / Tan + 1) * Screen.height / 2, local.z);
		}

		internal bool Sees(Vector3 position)
		{
			Vector3 p = WorldToScreenPoint(position);
			return p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
		}

		internal static void Visibility()
		{
			Camera camera = main;
			foreach (Object o in Object.FindSceneObjectsOfType(typeof(Renderer)))
			{
				Renderer r = (Renderer)o;
				// Only the main camera and the object's position count here, where Unity tests the
				// renderer's bounds against every camera.
				bool sees = camera != null && r.Alive && camera.Sees(r.transform.position);
				if (sees != r.isVisible)
				{
					r.isVisible = sees;
					Engine.Send(r.gameObject, sees ? "OnBecameVisible" : "OnBecameInvisible", null, true);
				}
			}
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool isVisible;
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
	}

	public class Texture
	{
		public FilterMode filterMode;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture = new Texture();
		public Rect pixelInset;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	// Plays a clip of the given length (0: without end); it stops when the clip ends.
	public class AudioSource : Behaviour
	{
		public float length;
		private float played;
		private bool playing;

		public bool isPlaying
		{
			get { return playing; }
		}

		public void Play()
		{
			playing = true;
		}

		public void Pause()
		{
			playing = false;
		}

		public void Stop()
		{
			playing = false;
			played = 0;
		}

		internal override void Tick()
		{
			if (playing && length > 0 && (played += Time.deltaTime) >= length)
			{
				Stop();
			}
		}
	}

	// One named clip with a length, playing until it ends.
	public class Animation : Behaviour
	{
		public string clip;
		public float length;
		private float played;

		public bool IsPlaying(string name)
		{
			return name == clip && played < length;
		}

		internal override void Tick()
		{
			played += Time.deltaTime;
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForFixedUpdate : YieldInstruction
	{
	}

	// A real HTTP GET, started at once; text and data are "" until it is done.
	public class WWW
	{
		private static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		private Task<string> request;

		public WWW(string url)
		{
			request = client.GetStringAsync(url);
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string text
		{
			get { return request.IsCompletedSuccessfully ? request.Result : ""; }
		}

		public string data
		{
			get { return text; }
		}

		// Waits until the request is done, as the engine documents: null, or what went wrong.
		public string error
		{
			get
			{
				Wait();
				return request.IsCompletedSuccessfully ? null : request.Exception.InnerException.Message;
			}
		}

		internal void Wait()
		{
			((IAsyncResult)request).AsyncWaitHandle.WaitOne();
		}
	}
}
