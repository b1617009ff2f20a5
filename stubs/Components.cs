/*
 * Stand-in for the Unity engine's built-in components (UnityEngine.Camera, SphereCollider,
 * Physics, Animation, AudioSource, Light, ParticleSystem). Physics knows spheres only; Camera is a
 * pinhole camera; sound, light and animation keep their state without playing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float aspect { get { return Screen.width / (float)Screen.height; } }

		float tanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * tanHalf * aspect, (p.y / Screen.height * 2 - 1) * tanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((l.x / (l.z * tanHalf * aspect) + 1) / 2 * Screen.width, (l.y / (l.z * tanHalf) + 1) / 2 * Screen.height, l.z);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct ContactPoint
	{
		public Collider otherCollider;
	}

	public class Collision
	{
		public readonly ContactPoint[] contacts;
		public Collision(Collider other) { contacts = new[] { new ContactPoint { otherCollider = other } }; }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			RaycastHit[] hits = RaycastAll(new Ray(origin, direction), float.PositiveInfinity);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
		{
			var hits = new List<RaycastHit>();
			foreach (SphereCollider c in PlayerLoop.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<SphereCollider>())) {
				// Only sphere colliders on active objects count, and triggers are always skipped.
				// Unity, by default, lets raycasts hit triggers.
				if (c.isTrigger) continue;
				Vector3 centre = c.transform.position, oc = ray.origin - centre;
				float b = Vector3.Dot(oc, ray.direction), disc = b * b - (Vector3.Dot(oc, oc) - c.radius * c.radius);
				if (disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0 || t > maxDistance) continue;
				Vector3 point = ray.origin + ray.direction * t;
				hits.Add(new RaycastHit { point = point, normal = (point - centre).normalized, distance = t, collider = c });
			}
			// Hits come sorted nearest first. Unity's RaycastAll promises no order.
			return hits.OrderBy(h => h.distance).ToArray();
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public AnimationClip clip;
		internal AnimationState Clone() { return (AnimationState)MemberwiseClone(); }
	}

	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();
		/// <summary>The clip last played, or null.</summary>
		public string playing;

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName, clip = clip });
		}

		public bool Play(string name)
		{
			if (this[name] == null) { Debug.LogError("Animation " + name + " not found on " + gameObject.name); return false; }
			playing = name;
			return true;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour { }

	public class ParticleSystem : Component
	{
		public float duration = 1;
		[NonSerialized] float enabledAt;

		internal override void Enable() { enabledAt = Time.time; }

		public bool IsAlive(bool withChildren)
		{
			// A particle system here counts as alive only for duration seconds after it was
			// enabled, counting no particles. Unity also counts particles that are still alive.
			return Time.time - enabledAt < duration
				|| withChildren && GetComponentsInChildren<ParticleSystem>().Any(p => p != this && p.IsAlive(false));
		}
	}
}
