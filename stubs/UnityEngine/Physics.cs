// Stand-in for the Unity engine's physics and navigation: box colliders and triggers, Raycast,
// Rigidbody velocity without gravity, and a NavMeshAgent that moves straight at its speed.
// AudioSource only keeps mute, as nothing is played here.
using System;

namespace UnityEngine
{
	// A box of the given size, centred on its transform.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		Vector3 min { get { return transform.position - size * 0.5f; } }
		Vector3 max { get { return transform.position + size * 0.5f; } }

		internal bool Overlaps(Collider o)
		{
			for (int i = 0; i < 3; i++)
				if (min[i] >= o.max[i] || o.min[i] >= max[i])
					return false;
			return true;
		}

		// How far along the ray the box lies, or -1 when the ray misses it or starts inside it.
		internal float Distance(Ray ray)
		{
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i];
				if (d == 0)
				{
					if (o < min[i] || o > max[i])
						return -1;
					continue;
				}
				float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near > 0 && near <= far ? near : -1;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest collider that the ray meets, triggers included.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (var c in Engine.Live<Collider>())
			{
				float t = c.Distance(ray);
				if (t >= 0 && t < best)
				{
					best = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		// As one 0.02 s physics step on a mass of 1.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
	}

	public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

	public class NavMeshPath
	{
		public NavMeshPathStatus status = NavMeshPathStatus.PathInvalid;
		internal Vector3 end;
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed;
		public float angularSpeed;
		Vector3? destination;

		public bool CalculatePath(Vector3 target, NavMeshPath path)
		{
			path.end = target;
			path.status = NavMeshPathStatus.PathComplete;
			return true;
		}

		public bool SetPath(NavMeshPath path) { return SetDestination(path.end); }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		// Straight towards the destination at speed, stopping on it.
		internal void Move(float seconds)
		{
			if (destination == null)
				return;
			var to = destination.Value - transform.position;
			float left = Vector3.Distance(destination.Value, transform.position), step = Math.Max(speed * seconds, 0);
			transform.position = step >= left ? destination.Value : transform.position + to * (step / left);
		}
	}
}
