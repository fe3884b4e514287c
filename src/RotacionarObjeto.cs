using UnityEngine;

/// <summary>
/// Attached components run nothing, since both methods are empty.
/// </summary>
public class RotacionarObjeto : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
