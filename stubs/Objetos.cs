// Stands in for Unity (UnityEngine): the scene's objects and components, with only the members the
// scripts in src/ and the example host call. Not Unity's code.
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		// A new object in the scene, named after the original, with its tag, at that pose.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject o = (GameObject) original;
			GameObject clone = new GameObject(o.name + "(Clone)") { tag = o.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object o){
			Motor.cena.Remove(o as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> componentes = new List<Component>();

		// Like Unity's, a new object joins the scene.
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.cena.Add(this);
		}

		public void SetActive(bool ativo){
			activeSelf = ativo;
		}

		public static GameObject FindWithTag(string tag){
			return Motor.cena.Find(g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag){
			return FindWithTag(tag);
		}

		// Awake runs when a script is added.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			componentes.Add(c);
			(c as MonoBehaviour)?.Chamar("Awake");
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>(){
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>(){
			return gameObject.componentes.OfType<T>().ToArray();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
		public Vector3 localEulerAngles;
	}

	public class MonoBehaviour : Component {
		internal bool iniciado;

		public static void print(object mensagem){
			Console.WriteLine(mensagem);
		}

		// Runs the script's own Awake, Start, FixedUpdate, Update or OnGUI, if it has one.
		internal void Chamar(string metodo){
			GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class Material : Object {
		public Color color;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class GUISkin : Object {
	}

	// Stands in for the sound device: a clip played is a printed line.
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip){
			Console.WriteLine("som: " + clip.name);
		}
	}
}
