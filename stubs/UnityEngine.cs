// A plain stand-in for the Unity engine, which this machine lacks: only the members that src/ and
// Program.cs call, each doing the plain work. It is not Unity and renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageSharp;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Copies a GameObject with copies of its components, placed at position, into the scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			foreach (Component component in source.components) {
				// Clones are shallow copies with a new transform, so parent and scale are not
				// copied, and the clone gets no Awake; Unity copies the transform and calls Awake
				// on the clone.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			// Removes the object at once and ignores components; Unity destroys either kind, after
			// the current frame's updates.
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// The scene: every live object.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject>();
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls methodName, public or not, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName) {
			// A component without the method is skipped silently; Unity logs an error when no
			// receiver is found.
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform {
		public Vector3 position, localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
		public bool enabled = true;
	}

	public class Camera : Component {
		public float orthographicSize, aspect;
		/// <summary>
		/// Takes the first object with any Camera; Unity returns the first enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class Sprite : Object {
		public Rect rect;
		public Texture2D texture;
	}

	public struct Rect {
		public float width, height;
	}

	public class Texture2D : Object {
		/// <summary>
		/// [x, y], y = 0 being the bottom row.
		/// </summary>
		public Color[,] pixels;

		public Color GetPixel(int x, int y) {
			return pixels[x, y];
		}
	}

	public static class Resources {
		/// <summary>
		/// Reads Resources/path.png under the working directory into a Sprite.
		/// </summary>
		public static T Load<T>(string path) where T : Object {
			ImageResult image = ImageResult.FromMemory(File.ReadAllBytes("Resources/" + path + ".png"), ColorComponents.RedGreenBlueAlpha);
			Texture2D texture = new Texture2D { pixels = new Color[image.Width, image.Height] };
			for (int i = 0; i < image.Width * image.Height; i++) {
				byte[] p = image.Data;
				texture.pixels[i % image.Width, image.Height - 1 - i / image.Width] = new Color32(p[4 * i], p[4 * i + 1], p[4 * i + 2], p[4 * i + 3]);
			}
			return new Sprite { rect = new Rect { width = image.Width, height = image.Height }, texture = texture } as T;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() {
			return $"({x}, {y}, {z})";
		}
	}

	public struct Quaternion {
		public static Quaternion identity = new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white = new Color(1f, 1f, 1f, 1f);
		public static Color gray = new Color(0.5f, 0.5f, 0.5f, 1f);

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) {
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}
}
