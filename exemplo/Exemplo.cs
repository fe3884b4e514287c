// The example start: it does the Unity host's part. It builds a scene from the project's scripts as
// the game's scene would hold them, runs its frames on the stand-in in stubs/ and turns typed
// commands into taps and presses, printing a line of what the scene shows after each.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Exemplo {
	const string uso = "uso: espera S | efeitos 0|1 | musica 0|1 (Splash) | toque X Y | segura esquerda|direita S (Jogo) | cima | baixo | arrasta V (Rolagem)";
	static Func<string> linha;
	// The scene's own commands, given the words and the last one as a number; false when unknown.
	static Func<string[], float, bool> comando;

	public static void Main(string[] args){
		if(args.Length != 1 || !Montar(args[0])){
			Console.WriteLine("uso: dotnet run --project exemplo -- <Splash|Jogo|Rolagem>");
			return;
		}
		string texto;
		while(Application.nivel == null && (texto = Console.ReadLine()) != null){
			Console.WriteLine(Comando(texto));
		}
		PlayerPrefs.Save();
	}

	public static bool Montar(string nome){
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Motor.NovaCena();
		if(nome == "Splash"){
			GameObject splash = new GameObject("Splash");
			splash.AddComponent<ConfiguracoesSalvas>();
			splash.AddComponent<ContagemSplash>();
			linha = () => "efeitos: " + ConfiguracoesSalvas.audioEfeitos + ", musica: " + ConfiguracoesSalvas.audioMusica + ", fps: " + Application.targetFrameRate;
			// As the game's options screen does.
			comando = (p, n) => {
				if(p.Length != 2 || (n != 0 && n != 1) || (p[0] != "efeitos" && p[0] != "musica")){
					return false;
				}
				if(p[0] == "efeitos"){
					ConfiguracoesSalvas.audioEfeitos = n == 1;
				}else{
					ConfiguracoesSalvas.audioMusica = n == 1;
				}
				ConfiguracoesSalvas.atualizarAlteracoes();
				Motor.Quadro();
				return true;
			};
		}else if(nome == "Jogo"){
			GameObject raiz = new GameObject("Personagem");
			raiz.AddComponent<AudioSource>();
			MenuTouch menu = raiz.AddComponent<MenuTouch>();
			// Missing art: every texture, clip, skin and material is a blank placeholder named after its field.
			foreach(FieldInfo campo in typeof(MenuTouch).GetFields()){
				if(campo.Name.StartsWith("model")){
					GameObject modelo = new GameObject(campo.Name);
					modelo.SetActive(false);
					campo.SetValue(menu, modelo);
				}else if(campo.FieldType != typeof(GameObject) && typeof(Object).IsAssignableFrom(campo.FieldType)){
					Object arte = (Object) Activator.CreateInstance(campo.FieldType);
					arte.name = campo.Name;
					campo.SetValue(menu, arte);
				}
			}
			GameObject personagem = new GameObject("modelo") { tag = "Player" };
			personagem.transform.parent = raiz.transform;
			personagem.transform.position = new Vector3(0, -1, 2);
			buttonRotate girar = new GameObject("BotoesGirar").AddComponent<buttonRotate>();
			girar.model = raiz.transform;
			GameObject fundo = new GameObject("Fundo");
			Renderer pintura = fundo.AddComponent<Renderer>();
			fundo.AddComponent<MoverTextura>().velocidade = 0.1f;
			linha = () => "boca: " + (menu.materialRosto.mainTexture == null ? "-" : menu.materialRosto.mainTexture.name)
				+ ", blush: " + Cor(menu.materialUnha.color) + ", vestido: " + Cor(menu.materialBlusa.color)
				+ ", Player: " + GameObject.FindWithTag("Player")?.name + ", giro: " + raiz.transform.localEulerAngles.y.ToString("0.#")
				+ ", fundo: " + pintura.material.mainTextureOffset.x.ToString("0.###");
			comando = (p, n) => {
				if(p.Length == 3 && p[0] == "toque" && float.TryParse(p[1], out float x)){
					// The mouse goes down on one frame and up on the next.
					Input.mousePosition = new Vector3(x, Screen.height - n, 0);
					Motor.Quadro(true);
					Motor.Quadro();
				}else if(p.Length == 3 && p[0] == "segura" && (p[1] == "esquerda" || p[1] == "direita")){
					// The rotate buttons' press and release events.
					Action<bool> botao = p[1] == "esquerda" ? girar.toggleButtonEsquerda : girar.toggleButtonDireita;
					botao(true);
					Esperar(n);
					botao(false);
				}else{
					return false;
				}
				return true;
			};
		}else if(nome == "Rolagem"){
			GameObject lista = new GameObject("Lista");
			Scrollbar barra = lista.AddComponent<Scrollbar>();
			ControleScroll controle = lista.AddComponent<ControleScroll>();
			controle.sc = barra;
			controle.btnCima = new GameObject("setaCima");
			controle.btnBaixo = new GameObject("setaBaixo");
			barra.onValueChanged = valor => controle.verificarPosicao();
			// The scroll view starts at the top of the list.
			barra.value = 1;
			linha = () => "valor: " + barra.value.ToString("0.###") + ", cima: " + controle.btnCima.activeSelf + ", baixo: " + controle.btnBaixo.activeSelf;
			comando = (p, n) => {
				if(p.Length == 1 && p[0] == "cima"){
					controle.btnPraCima();
				}else if(p.Length == 1 && p[0] == "baixo"){
					controle.btnPraBaixo();
				}else if(p.Length == 2 && p[0] == "arrasta"){
					barra.value = n;
				}else{
					return false;
				}
				Motor.Quadro();
				return true;
			};
		}else{
			return false;
		}
		return true;
	}

	// Runs one command and gives the line of what the scene shows, or the usage line.
	public static string Comando(string texto){
		string[] p = texto.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float n = 0;
		if(p.Length == 0 || (p.Length > 1 && !float.TryParse(p[p.Length - 1], out n))){
			return uso;
		}
		if(p.Length == 2 && p[0] == "espera"){
			Esperar(n);
		}else if(!comando(p, n)){
			return uso;
		}
		return linha();
	}

	// S seconds of frames, one at the least.
	static void Esperar(float segundos){
		for(int i = 0; i == 0 || i < Math.Round(segundos * 60); i++){
			Motor.Quadro();
		}
	}

	static string Cor(Color c){
		return "(" + c.r.ToString("0.##") + ", " + c.g.ToString("0.##") + ", " + c.b.ToString("0.##") + ")";
	}
}
