/*
 * Scrolls this renderer's texture horizontally, by velocidade per second.
 */
using UnityEngine;

public class MoverTextura : MonoBehaviour {
	
	public float velocidade;
	
	void Update () {
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Time.time * velocidade, 0); 
	}
}
