using UnityEngine;

/// <summary>
/// Has no behaviour; its Start and Update bodies are empty.
/// </summary>
public class лучи : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
