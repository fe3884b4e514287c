using UnityEngine;

public class ContagemSplash : MonoBehaviour {
	
	private float tempoDuracao;
	private float ultimo;
	
	// Use this for initialization
	void Start () {
	
		ultimo = Time.time;
		tempoDuracao = 3.0f;
	}
	
	/// <summary>
	/// The menu loads once Time.time passes the start time plus 3 seconds.
	/// </summary>
	void FixedUpdate () {
		
		//Espera o tempoDuracao termina e solta o menu o restante do jogo.
		
		if(ultimo + tempoDuracao < Time.time){
			Application.LoadLevel("MenuInicial");
		}
	
	}
}
