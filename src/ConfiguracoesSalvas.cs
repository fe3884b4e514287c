/*
 * Holds the effects and music sound switches in static fields that any script can read. Awake
 * loads them from PlayerPrefs, and atualizarAlteracoes writes them back.
 */
using UnityEngine;

public class ConfiguracoesSalvas : MonoBehaviour {
	
	public static bool audioEfeitos;
	public static bool audioMusica;
	
	// Use this for initialization
	void Awake (){
		
		// iOS FPS
		Application.targetFrameRate = 60;
		audioEfeitos=false;
			audioMusica=false;
			// A missing key reads as 1, so both switches start on.
			if(PlayerPrefs.GetInt("audioEfeitos",1)==1){
			audioEfeitos = true;
		}
			if(PlayerPrefs.GetInt("audioMusica",1)==1){
			audioMusica = true;
		}
	
	}
	
	public static void atualizarAlteracoes(){
		if(audioEfeitos){
		PlayerPrefs.SetInt("audioEfeitos",1);
		}else{
			PlayerPrefs.SetInt("audioEfeitos",0);
		}
			if(audioMusica){
		PlayerPrefs.SetInt("audioMusica",1);
		}else{
			PlayerPrefs.SetInt("audioMusica",0);
		}
	}
	

}
