// Stand-in for Unity's engine (not Unity): values, sound, cameras, physics bodies, animation and
// the inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in space.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// A colour; white and gray print by name.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color gray
		{
			get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
		}

		public override string ToString()
		{
			if (Equals(white))
			{
				return "white";
			}
			if (Equals(gray))
			{
				return "gray";
			}
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	/// <summary>
	/// A picture; only its name.
	/// </summary>
	public class Sprite : Object
	{
	}

	/// <summary>
	/// A sound; only its name.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// The listener's volume.
	/// </summary>
	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>
	/// Plays clips: what plays is printed.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			if (!isPlaying)
			{
				Console.WriteLine("sound: " + clip.name);
			}
			isPlaying = true;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				Console.WriteLine("sound: " + clip.name + " paused");
			}
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volume)
		{
			Console.WriteLine("sound: " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	/// <summary>
	/// A view of the scene; only whether it is enabled.
	/// </summary>
	public class Camera : Behaviour
	{
	}

	/// <summary>
	/// A physics body: torque adds to its angular velocity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 angularVelocity;

		public void AddTorque(Vector3 torque)
		{
			angularVelocity = angularVelocity + torque;
		}
	}

	/// <summary>
	/// A trigger volume; the player reports what enters it.
	/// </summary>
	public class Collider : Component
	{
	}

	/// <summary>
	/// Plays a car's animation; only its presence.
	/// </summary>
	public class Animator : Behaviour
	{
	}

	/// <summary>
	/// Legacy animation with its clips' states by name.
	/// </summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clipName]
		{
			get
			{
				if (!states.ContainsKey(clipName))
				{
					states[clipName] = new AnimationState();
				}
				return states[clipName];
			}
		}

		public void Play(string clipName)
		{
			Console.WriteLine("animation: " + name + " " + clipName);
		}
	}

	/// <summary>
	/// Speed, time and length of one clip.
	/// </summary>
	public class AnimationState
	{
		public float speed = 1f;
		public float time;
		public float length = 1f;
	}

	/// <summary>
	/// Resumes a coroutine once that many seconds of scaled time have passed.
	/// </summary>
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A started coroutine.
	/// </summary>
	public class Coroutine
	{
	}

	/// <summary>
	/// Hides a field in the inspector.
	/// </summary>
	public class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// Shows a private field in the inspector.
	/// </summary>
	public class SerializeField : Attribute
	{
	}

	/// <summary>
	/// Bounds of a number field in the inspector.
	/// </summary>
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}
}
