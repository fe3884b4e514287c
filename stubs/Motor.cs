// Stands in for Unity (UnityEngine): the screen, clock, input, immediate GUI, application, saved
// settings and the engine's frame loop, with only what the scripts in src/ and the example host
// call. Not Unity's code; nothing is drawn.
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width { get { return 1000; } }
		public static int height { get { return 500; } }
	}

	public static class Time {
		internal static int quadros;

		public static float time { get { return quadros / 60f; } }
		public static float deltaTime { get { return 1 / 60f; } }
	}

	public static class Input {
		// y counts from the bottom of the screen.
		public static Vector3 mousePosition;
		internal static bool apertado;

		public static bool GetMouseButtonDown(int botao){
			return apertado;
		}

		public static bool GetMouseButton(int botao){
			return apertado;
		}
	}

	// Stands in for the renderer's immediate GUI: a button is a hit test, a texture draws nothing.
	public static class GUI {
		public static GUISkin skin;
		internal static bool usado;

		public static void DrawTexture(Rect posicao, Texture imagem){
		}

		// True for the first button whose rect holds this frame's tap; GUI space counts y from the top.
		public static bool Button(Rect posicao, string texto){
			if(usado || !Input.GetMouseButtonDown(0)){
				return false;
			}
			usado = posicao.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
			return usado;
		}
	}

	public static class Application {
		public static int targetFrameRate;
		// The scene LoadLevel asked for; the current one ends with the frame.
		public static string nivel;

		public static void LoadLevel(string nome){
			Console.WriteLine("LoadLevel: " + nome);
			nivel = nome;
		}
	}

	// Ints kept in a plain text file in the working folder, a "key value" line each.
	public static class PlayerPrefs {
		const string arquivo = "PlayerPrefs.txt";
		static Dictionary<string, int> valores;

		static Dictionary<string, int> Valores(){
			if(valores == null){
				valores = new Dictionary<string, int>();
				foreach(string linha in File.Exists(arquivo) ? File.ReadAllLines(arquivo) : new string[0]){
					string[] p = linha.Split(' ');
					valores[p[0]] = int.Parse(p[1]);
				}
			}
			return valores;
		}

		public static int GetInt(string chave, int padrao){
			return Valores().TryGetValue(chave, out int valor) ? valor : padrao;
		}

		public static void SetInt(string chave, int valor){
			Valores()[chave] = valor;
		}

		public static void Save(){
			File.WriteAllLines(arquivo, Valores().Select(p => p.Key + " " + p.Value));
		}
	}

	// The engine's loop over the scene's active objects, used by the example and the tests alike.
	public static class Motor {
		public static List<GameObject> cena = new List<GameObject>();

		// Loading a scene clears the last one's objects.
		public static void NovaCena(){
			cena.Clear();
			Application.nivel = null;
		}

		// One frame; with toque the mouse goes down at Input.mousePosition during it.
		public static void Quadro(bool toque = false){
			Input.apertado = toque;
			GUI.usado = false;
			foreach(string metodo in new[] { "Start", "FixedUpdate", "Update", "OnGUI" }){
				foreach(GameObject g in cena.ToArray()){
					foreach(MonoBehaviour b in g.activeSelf ? g.transform.GetComponents<MonoBehaviour>() : new MonoBehaviour[0]){
						if(metodo == "Start"){
							if(b.iniciado){
								continue;
							}
							b.iniciado = true;
						}
						b.Chamar(metodo);
					}
				}
			}
			Input.apertado = false;
			Time.quadros++;
			if(Application.nivel != null){
				cena.Clear();
			}
		}
	}
}
