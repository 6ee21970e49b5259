// Part of the plain stand-in for the Unity engine (see README): cameras, sound, looks and effects. Nothing is painted or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { public Texture2D(int width, int height) { this.width = width; this.height = height; } }

	public class Material : Object
	{
		public Color color = Color.white;
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; textures = new Dictionary<string, Texture>(source.textures); offsets = new Dictionary<string, Vector2>(source.offsets); }
		public void SetTexture(string property, Texture texture) { textures[property] = texture; }
		public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public Vector2 GetTextureOffset(string property) { Vector2 v; offsets.TryGetValue(property, out v); return v; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field, so whoever reads it shares the one object, whereas Unity's
		/// renderer.material gives this renderer its own copy on first read; only CloneTo makes a
		/// copy here.
		/// </summary>
		public Material material = new Material();
		internal override Component CloneTo(GameObject target)
		{
			Renderer r = (Renderer)base.CloneTo(target);
			if (material != null) r.material = new Material(material);
			return r;
		}
	}

	public class AudioClip : Object
	{
		public float length;
		/// <summary>
		/// Only the name and length are kept; channels and stream are ignored and no samples are
		/// held.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	// Plays in real time, as Unity's sound does whatever the time scale.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, loop, playOnAwake;
		float startedAt = -1;
		public bool isPlaying { get { return clip != null && startedAt >= 0 && (loop || Engine.realTime - startedAt < clip.length); } }
		public void Play() { startedAt = Engine.realTime; }
		public void Pause() { startedAt = -1; }
		public void Stop() { startedAt = -1; }
	}

	public class AnimationState { public float speed = 1; }

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			// An unknown name makes and keeps a new state, where Unity gives null.
			get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; }
		}
		internal override Component CloneTo(GameObject target)
		{
			Animation a = (Animation)base.CloneTo(target);
			a.states = new Dictionary<string, AnimationState>();
			return a;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minEmission, maxEmission;
	}

	// A perspective view from its transform.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Objects)
				{
					Camera c = g.inScene && g.tag == "MainCamera" ? g.camera : null;
					if (c && c.enabled) return c;
				}
				return null;
			}
		}

		float tanHalf { get { return Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * tanHalf * aspect, (p.y / Screen.height * 2 - 1) * tanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (v.z == 0) return new Vector3(0.5f, 0.5f, 0);
			return new Vector3((v.x / (v.z * tanHalf * aspect) + 1) / 2, (v.y / (v.z * tanHalf) + 1) / 2, v.z);
		}
	}
}
