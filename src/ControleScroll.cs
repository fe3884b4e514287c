/*
 * Shows or hides the up and down buttons from the scrollbar's value. The up button is hidden near
 * 1 and the down button is hidden near 0; each arrow press moves the bar by 0.2.
 */
using UnityEngine;

public class ControleScroll : MonoBehaviour {

	public UnityEngine.UI.Scrollbar sc;
	public GameObject btnCima;
	public GameObject btnBaixo;

	/// <summary>
	/// Counts verificarPosicao calls up to 2; while it equals 1, FixedUpdate keeps the up button
	/// hidden.
	/// </summary>
	int cont = 0;

	void FixedUpdate () {
		if(cont==1){
			btnCima.SetActive(false);
		}
	}

	public void verificarPosicao(){
		if(cont<2){
			cont++;
		}
		if(sc.value > 0.99f){
			btnCima.SetActive(false);
		}else{
			btnCima.SetActive(true);
		}
		if(sc.value < 0.01f){
			btnBaixo.SetActive(false);
		}else{
			btnBaixo.SetActive(true);
		}
		
	}
	public void btnPraCima(){
		sc.value += 0.2f;
		if(sc.value > 0.99f){
			btnCima.SetActive(false);
		}else{
			btnCima.SetActive(true);
		}
		if(sc.value < 0.01f){
			btnBaixo.SetActive(false);
		}else{
			btnBaixo.SetActive(true);
		}
	}
	
	public void btnPraBaixo(){
		sc.value -= 0.2f;	
	}
}
