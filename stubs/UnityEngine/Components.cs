// Stand-in for Unity's engine: the components and assets the game's scripts use. Nothing is drawn
// and no sound is played; each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Camera c in Object.FindObjectsOfType<Camera>()) if (c.enabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		bool paused;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; paused = false; }
		public void Stop() { isPlaying = false; paused = false; }
		public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
		public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
	}

	public class Rigidbody : Component { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
	}

	public struct LayerMask { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Coordinates outside the texture are not checked: an x past the edge lands on a
		/// neighbouring row and a y past the edge throws, unlike Unity, which clamps or repeats
		/// them by the texture's wrap mode.
		/// </summary>
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }

		/// <summary>A PNG file of the pixels: 8-bit RGBA, rows from the top, zlib-compressed.</summary>
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = GetPixel(x, y);
					foreach (float channel in new[] { c.r, c.g, c.b, c.a }) raw.WriteByte((byte)Math.Round(Mathf.Clamp(channel, 0f, 1f) * 255f));
				}
			}
			var packed = new MemoryStream();
			using (var z = new ZLibStream(packed, CompressionLevel.Optimal, true)) z.Write(raw.ToArray());
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new byte[13];
			BigEndian(header, 0, (uint)width);
			BigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 6;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", packed.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] buffer, int offset, uint value)
		{
			for (int i = 0; i < 4; i++) buffer[offset + i] = (byte)(value >> (24 - 8 * i));
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			var word = new byte[4];
			BigEndian(word, 0, (uint)data.Length);
			png.Write(word);
			byte[] typed = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) typed[i] = (byte)type[i];
			data.CopyTo(typed, 4);
			png.Write(typed);
			BigEndian(word, 0, Crc(typed));
			png.Write(word);
		}

		static uint Crc(byte[] bytes)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		Material ownMaterial;

		/// <summary>
		/// Each graphic makes and keeps a new Material of its own the first time this is read,
		/// unlike Unity, where a graphic with no material set returns the shared default material.
		/// </summary>
		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } set { ownMaterial = value; } }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick { get; } = new UnityEvent();
	}
}

namespace UnityEngine.Events
{
	/// <summary>A button's On Click list as the scene file holds it: each entry a target, its method's name and at most one argument.</summary>
	public class UnityEvent
	{
		readonly List<(Object target, string method, Object argument)> calls = new List<(Object, string, Object)>();

		/// <summary>Scene building only: one entry of the list, as the editor writes it into the scene file.</summary>
		public void AddPersistentListener(Object target, string methodName, Object argument = null) { calls.Add((target, methodName, argument)); }

		public int GetPersistentEventCount() { return calls.Count; }
		public Object GetPersistentTarget(int index) { return calls[index].target; }
		public string GetPersistentMethodName(int index) { return calls[index].method; }

		/// <summary>Each entry in turn; an exception is logged and the next goes on.</summary>
		public void Invoke()
		{
			// Only entries aimed at a live MonoBehaviour are called, unlike Unity, which also
			// calls entries aimed at other objects, such as a GameObject's SetActive.
			foreach (var call in calls.ToArray())
				if (call.target is MonoBehaviour mb && mb) Engine.Call(mb, call.method, call.argument);
		}
	}
}
