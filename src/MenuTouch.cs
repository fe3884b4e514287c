/*
 * Runs a dress-up screen drawn with immediate-mode GUI. A bottom shelf of four tool buttons
 * chooses what the right-hand column offers. For tools 1 to 3 that is five colour swatches applied
 * to materialRosto, materialUnha or materialBlusa; for tool 4 it is five models that replace the
 * current one. Update plays a greeting once after a delay and a random clip after every tenth
 * swatch press. OnGUI rebuilds every rect and button on each GUI event, so choices persist only in
 * fields such as selecionado, mostrarCor and mostrarCabelo. A horizontal drag over the bottom
 * strip can slide the shelf row.
 */
using UnityEngine;
using System;

public class MenuTouch : MonoBehaviour {
	
	public Material materialUnha;
	public Material materialRosto;
	public Material materialBlusa;
	
	public Texture estante;
	
	public Texture roxo;
	public Texture azul;
	public Texture azulClaro;
	public Texture amarelo;
	public Texture verde;
	public Texture vermelho;
	
	public Texture battom;
	public Texture battomSelecionado;
	public Texture blush;
	public Texture blushSelecionado;
	public Texture cabelo1;
	public Texture cabelo2;
	public Texture cabelo3;
	public Texture cabelo4;
	public Texture cabelo5;
	public Texture tesoura;
	public Texture tesouraSelecionado;
	public Texture vestido;
	public Texture vestidoSelecionado;
	public Texture pause;
	public Texture cam;
	
	float posicaoX = 0;
	int quantidade;
	/// <summary>
	/// A drag may begin inside this GUI-space rect, whose origin is top-left; Start replaces it
	/// with the bottom 15% strip across the full width.
	/// </summary>
	public Rect playerPositionRect = new Rect(0f, Screen.height * 0.7f, Screen.height * 0.2f, Screen.height * 0.3f);
	/// <summary>
	/// The pointer position at the last drag event; while it is nonzero, a drag may continue
	/// outside playerPositionRect.
	/// </summary>
	Vector2 currentDrag = new Vector2();
	
	AudioSource som;
	
	public	AudioClip iniciar;
	public	AudioClip agoraEstouLinda;
	public	AudioClip TroqueMeuPenteado;
	public	AudioClip HuumFicouOtimo;
	public	AudioClip somBlush;
	public	AudioClip somBoca;
	public	AudioClip corDosOlhos;
	public	AudioClip penteado;
	public  AudioClip somEscolha;
	
	/// <summary>
	/// The active tool: 1, 2 and 3 choose what the swatches change, and 4 shows the model column.
	/// </summary>
	int selecionado;
	
	/// <summary>
	/// The clip Update plays once tempoSom seconds after ultimo; Start queues iniciar.
	/// </summary>
	AudioClip somQueVai;
	int momento;
	
	bool executarSom = false;
	public float tempoSom = 0;
	private float ultimo;
	
	bool mostrarCor = false;
	bool mostrarCabelo = false;

	public GUISkin s;

	Texture itemSelecionado;

	public Texture bocaAmarela;
	public Texture bocaVermelha;
	public Texture bocaVerde;
	public Texture bocaAzul;
	public Texture bocaRoxa;

	public GameObject atual;
	public GameObject model1;
	public GameObject model2;
	public GameObject model3;
	public GameObject model4;
	public GameObject model5;
	/// <summary>
	/// Counts swatch presses only; Update resets it once it reaches 10.
	/// </summary>
	int contador;
	
	void Start(){
		playerPositionRect = new Rect(0f, Screen.height  * 0.85f, Screen.width, Screen.height * 0.15f);

		posicaoX = 0;
		quantidade = 2;
		mostrarCor = true;
		
		materialUnha.color = Color.white;
		
		momento = 0;
		// Every clip goes through the first AudioSource on this object with PlayOneShot, so sounds
		// can overlap.
		som = GetComponents<AudioSource>()[0];
		materialBlusa.color = Color.white;
		
		somQueVai = iniciar;
		
		executarSom = true;
		ultimo = Time.time;
		
		mostrarCabelo = false;	

		selecionado = 1;
		contador = 0;
		
		// atual must be the object tagged Player when the scene starts, because swaps copy its
		// position and rotation.
		atual = GameObject.FindWithTag("Player");
	}
	private void Update(){
		// executarSom acts as a one-shot latch: once the delay has passed, the queued clip plays
		// and the flag clears so it does not repeat.
		if(ultimo+tempoSom < Time.time && executarSom){
			executarSom = false;
			som.PlayOneShot(somQueVai);
		}
		
		// The test is equality, so the random clip plays on the tenth press and counting restarts
		// at 0.
		if(contador == 10){
			// Range with ints returns 1 to 99, so 49 of 99 values pick HuumFicouOtimo and 50 pick
			// agoraEstouLinda.
			int i = UnityEngine.Random.Range(1,100);
			if(i > 50){
				somQueVai = HuumFicouOtimo;
			}else{
				somQueVai = agoraEstouLinda;
			}
			
			som.PlayOneShot(somQueVai);
			contador = 0;
		}
	}

	void OnGUI (){
		GUI.skin = s;


		if(mostrarCabelo){

			// All five slots share one column at 88% of width and are 12% of height tall, with
			// tops 13% apart. On a 1000 px tall screen they start at 20, 150, 280, 410 and 540 px.
			Rect cabelo1View = new Rect(0.88f * Screen.width, Screen.height * 0.02f, Screen.width*0.1f, Screen.height * 0.12f);
			Rect cabelo2View = new Rect(0.88f * Screen.width, Screen.height * 0.15f, Screen.width*0.1f, Screen.height * 0.12f);
			Rect cabelo3View = new Rect(0.88f * Screen.width, Screen.height * 0.28f, Screen.width*0.1f, Screen.height * 0.12f);
			Rect cabelo4View = new Rect(0.88f * Screen.width, Screen.height * 0.41f, Screen.width*0.1f, Screen.height * 0.12f);
			Rect cabelo5View = new Rect(0.88f * Screen.width, Screen.height * 0.54f, Screen.width*0.1f, Screen.height * 0.12f);
			
			GUI.DrawTexture(cabelo1View, cabelo1);
			GUI.DrawTexture(cabelo2View, cabelo2);
			GUI.DrawTexture(cabelo3View, cabelo3);
			GUI.DrawTexture(cabelo4View, cabelo4);
			GUI.DrawTexture(cabelo5View, cabelo5);

			// The clone is tagged Player only after FindGameObjectWithTag runs, so the search
			// finds the old model rather than the clone. Parenting the clone here and storing it
			// in atual lets the next swap replace it in turn.
			if(GUI.Button(cabelo1View, string.Empty)){
				som.PlayOneShot(somEscolha);
				GameObject clone = (GameObject) Instantiate(model1, atual.transform.position, atual.transform.rotation);
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				clone.tag = "Player";
				clone.transform.parent = gameObject.transform;
				atual = clone;

			}
			if(GUI.Button(cabelo2View, string.Empty)){
				som.PlayOneShot(somEscolha);
				GameObject clone = (GameObject) Instantiate(model2, atual.transform.position, atual.transform.rotation);
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				clone.tag = "Player";
				clone.transform.parent = gameObject.transform;
				atual = clone;

			}
			if(GUI.Button(cabelo3View, string.Empty)){
				som.PlayOneShot(somEscolha);
				
				GameObject clone = (GameObject) Instantiate(model3, atual.transform.position, atual.transform.rotation);
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				clone.tag = "Player";
				clone.transform.parent = gameObject.transform;
				atual = clone;
			}
			if(GUI.Button(cabelo4View, string.Empty)){
				som.PlayOneShot(somEscolha);
				
				GameObject clone = (GameObject) Instantiate(model4, atual.transform.position, atual.transform.rotation);
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				clone.tag = "Player";
				clone.transform.parent = gameObject.transform;
				atual = clone;
			}
			if(GUI.Button(cabelo5View, string.Empty)){
				som.PlayOneShot(somEscolha);
				
				GameObject clone = (GameObject) Instantiate(model5, atual.transform.position, atual.transform.rotation);
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				clone.tag = "Player";
				clone.transform.parent = gameObject.transform;
				atual = clone;
			}
		}
		// itemSelecionado lays the active tool's icon over each swatch colour; the switch covers
		// only 1 to 3 because tool 4 hides this column.
		if(mostrarCor){
			switch(selecionado){
			case 1:
				itemSelecionado = battom;
				break;
			case 2:
				itemSelecionado = blush;
				break;
			case 3:
				itemSelecionado = vestido;
				break;
			}
			
			Rect unhaRoxaView = new Rect(0.88f * Screen.width, Screen.height * 0.02f, Screen.width*0.1f, Screen.height * 0.12f);
			
			GUI.DrawTexture(unhaRoxaView, roxo);
			GUI.DrawTexture(unhaRoxaView, itemSelecionado);
			// Each swatch applies a colour by tool: tool 1 swaps materialRosto's texture, tool 2
			// tints materialUnha and tool 3 tints materialBlusa.
			if(GUI.Button(unhaRoxaView, string.Empty)){
				contador ++;
				som.PlayOneShot(somEscolha);
				switch(selecionado){
				case 1:
					materialRosto.mainTexture = bocaRoxa;
					break;
				case 2:
					// Purple is built as RGB (0.5, 0, 0.5) because Color has no preset for it; the
					// other swatches use presets.
					materialUnha.color = new Color(0.5f,0f,0.5f,1f);
					break;
				case 3:
					materialBlusa.color = new Color(0.5f,0f,0.5f,1f);
					break;
				}
				
			}
			Rect unhaAmareladaView = new Rect(0.88f * Screen.width, Screen.height * 0.15f, Screen.width*0.1f, Screen.height * 0.12f);
			// In this slot and the ones below, the button comes before its textures, while the
			// first slot draws the textures first. Each button has an empty label, so only the
			// textures show.
			if(GUI.Button(unhaAmareladaView, string.Empty)){
				contador ++;
				som.PlayOneShot(somEscolha);
				switch(selecionado){
				case 1:
					materialRosto.mainTexture = bocaAmarela;
					break;
				case 2:
					materialUnha.color = Color.yellow;
					break;
				case 3:
					materialBlusa.color = Color.yellow;
					break;
				}
			}
			
			GUI.DrawTexture(unhaAmareladaView, amarelo);
			GUI.DrawTexture(unhaAmareladaView, itemSelecionado);

			Rect unhaAzulView = new Rect(0.88f * Screen.width, Screen.height * 0.28f, Screen.width*0.1f, Screen.height * 0.12f);
			if(GUI.Button(unhaAzulView, string.Empty)){	
				contador ++;
				som.PlayOneShot(somEscolha);
				switch(selecionado){
				case 1:
					materialRosto.mainTexture = bocaAzul;
					break;
				case 2:
					materialUnha.color = Color.blue;
					break;
				case 3:
					materialBlusa.color = Color.blue;
					break;
				}
			}
			GUI.DrawTexture(unhaAzulView, azul);
			GUI.DrawTexture(unhaAzulView, itemSelecionado);
			
			Rect unhaVerdeView = new Rect(0.88f * Screen.width, Screen.height * 0.41f, Screen.width*0.1f, Screen.height * 0.12f);
			if(GUI.Button(unhaVerdeView, string.Empty)){
				contador ++;
				som.PlayOneShot(somEscolha);
				switch(selecionado){
				case 1:
					materialRosto.mainTexture = bocaVerde;
					break;
				case 2:
					materialUnha.color = Color.green;
					break;
				case 3:
					materialBlusa.color = Color.green;
					break;
				}	
			}
			GUI.DrawTexture(unhaVerdeView, verde);
			GUI.DrawTexture(unhaVerdeView, itemSelecionado);

			Rect unhaVermelhaView = new Rect(0.88f * Screen.width, Screen.height * 0.54f, Screen.width*0.1f, Screen.height * 0.12f);
			if(GUI.Button(unhaVermelhaView, string.Empty)){
				contador ++;
				som.PlayOneShot(somEscolha);
				switch(selecionado){
				case 1:
					materialRosto.mainTexture = bocaVermelha;
					break;
				case 2:
					materialUnha.color = Color.red;
					break;
				case 3:
					materialBlusa.color = Color.red;
					break;
				}

			}
			GUI.DrawTexture(unhaVermelhaView, vermelho);
			GUI.DrawTexture(unhaVermelhaView, itemSelecionado);
		}
		
		// The pause icon and its invisible button share one rect; a press loads the scene named
		// Menu.
		GUI.DrawTexture(new Rect(0.01f * Screen.width, Screen.height * 0.01f, Screen.width*0.08f, Screen.height*0.1f), pause);	
			if(GUI.Button(new Rect(0.01f * Screen.width, Screen.height * 0.01f,  Screen.width*0.08f, Screen.height*0.1f), string.Empty)){
			Application.LoadLevel("Menu");
		}
		// The camera icon has no button behind it, so presses on it do nothing.
		GUI.DrawTexture(new Rect(0.12f * Screen.width, Screen.height * 0.003f, Screen.width*0.1f, Screen.height*0.12f), cam);
		
		// The shelf strip covers the same bottom 15% that playerPositionRect covers after Start.
		GUI.DrawTexture(new Rect(0f, Screen.height * 0.85f, Screen.width, Screen.height *0.15f) ,estante);

		// Tool buttons start at 10% of width and sit 15% apart, all shifted by posicaoX, so a
		// negative posicaoX slides the whole row left.
		Rect battomView = new Rect(0.1f * Screen.width + posicaoX, Screen.height * 0.75f, Screen.width*0.13f, Screen.height*0.2f);	
		// Choosing tool 1, 2 or 3 brings the swatch column back; the highlighted icon follows
		// selecionado.
		if(GUI.Button(battomView, string.Empty)){
			mostrarCabelo = false;
			mostrarCor = true;
			som.PlayOneShot(somEscolha);
			selecionado = 1;
		}if(selecionado == 1){
			GUI.DrawTexture(battomView, battomSelecionado);
		}else{	
			GUI.DrawTexture(battomView, battom);
		}
		
		Rect blushView = new Rect(0.25f * Screen.width + posicaoX, Screen.height * 0.75f, Screen.width*0.13f, Screen.height*0.2f);
		if(GUI.Button(blushView, string.Empty)){
			mostrarCabelo = false;
			mostrarCor = true;
			som.PlayOneShot(somEscolha);
			selecionado = 2;
		}
		if(selecionado == 2){
			GUI.DrawTexture(blushView, blushSelecionado);
		}else{	
			GUI.DrawTexture(blushView, blush);
		}
		Rect vestidoView = new Rect(0.4f * Screen.width + posicaoX, Screen.height * 0.75f, Screen.width*0.13f, Screen.height*0.2f);
		if(GUI.Button(vestidoView, string.Empty)){
			mostrarCabelo = false;
			mostrarCor = true;
			som.PlayOneShot(somEscolha);
			selecionado = 3;
		}
		if(selecionado == 3){
			GUI.DrawTexture(vestidoView, vestidoSelecionado);
		}else{	
			GUI.DrawTexture(vestidoView, vestido);
		}
		
		
		Rect cabelosView = new Rect(0.55f * Screen.width + posicaoX, Screen.height * 0.75f, Screen.width*0.13f, Screen.height*0.2f);
		// The model tool plays TroqueMeuPenteado instead of the usual click and swaps the column
		// to models.
		if(GUI.Button(cabelosView, string.Empty)){
			som.PlayOneShot(TroqueMeuPenteado);
			selecionado = 4;
			mostrarCor = false;
			mostrarCabelo = true;
		}
		if(selecionado == 4){
			GUI.DrawTexture(cabelosView, tesouraSelecionado);
		}else{	
			GUI.DrawTexture(cabelosView, tesoura);
		}
		
		float min = 0;
		// mousePosition.y counts up from the bottom, so this test is true only for the lower 30%
		// of the screen. Scrolling also needs more than six items.
		if(Screen.height * 0.3f > Input.mousePosition.y && quantidade > 6){
			int overflowNo = quantidade - 6;
			// min is how far left the row may go: each item past six adds 15% of width, plus one
			// more 15%. For quantidade 8 on a 1000 px wide screen, overflowNo is 2 and min is
			// -(300 + 150) = -450.
			min = -(overflowNo * 0.15f * Screen.width + (0.15f * Screen.width));
			
			print("Teste - Area Touch Final ScrollHorizontal - : "+min + " | PosicaoX = "+posicaoX);
			
			// y is flipped into GUI coordinates so the point can be tested against
			// playerPositionRect.
			Vector2 curScreen = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);		
					
			if (currentDrag.sqrMagnitude!= 0 || playerPositionRect.Contains(curScreen)) {
				if (Input.GetMouseButtonDown(0)) {
					currentDrag = curScreen;
					posicaoX = Mathf.Clamp(posicaoX, min, 0);
				} else if (Input.GetMouseButton(0)) {
					// The row moves by the pointer's x change since the last event, then is
					// clamped to [min, 0]. With posicaoX -100 and a 30 px move right, it becomes
					// -70.
					posicaoX += curScreen.x - currentDrag.x ;
					currentDrag = curScreen;
					posicaoX = Mathf.Clamp(posicaoX, min, 0);
				} else {
					// Only x is reset when the button is released.
					currentDrag.x = 0;
				}
			}
		}
	}
}
