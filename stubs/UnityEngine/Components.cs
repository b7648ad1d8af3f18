// Stand-in for the Unity engine's components: audio without a device (sources keep their state,
// one-shot clips print their name), animation without a renderer, and rigid bodies that keep a
// velocity. Collisions come from the host through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volumeScale) { Debug.Log ("Sound: " + clip.name); }

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) { Debug.Log ("Sound: " + clip.name); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour { }

	public class Animator : Behaviour { }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1f, time, length;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this[string name] { get { return states.GetValueOrDefault (name); } }

		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip.length }; }

		public void Play (string animation) { }
	}

	[System.Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce (Vector3 force) { velocity = velocity + force * 0.02f; }

		internal void Step (float dt)
		{
			if (useGravity) {
				velocity.y -= 9.81f * dt;
			}
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0f;
			transform.position = transform.position + velocity * dt;
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}
}
