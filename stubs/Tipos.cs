// Stands in for Unity (UnityEngine): the value types and maths helpers the scripts in src/ call.
// Not Unity's code.
namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		public float sqrMagnitude { get { return x * x + y * y; } }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>
	/// An empty struct here, unlike Unity's Quaternion, which holds x, y, z and w, so any rotation
	/// copied between objects carries no value.
	/// </summary>
	public struct Quaternion {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 p){
			return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public static class Mathf {
		public static float Clamp(float valor, float min, float max){
			return valor < min ? min : valor > max ? max : valor;
		}
	}

	public static class Random {
		static System.Random gerador = new System.Random();

		// max is left out, as in Unity's int Range.
		public static int Range(int min, int max){
			return gerador.Next(min, max);
		}
	}
}
