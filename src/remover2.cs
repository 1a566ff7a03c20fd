using UnityEngine;

/// <summary>
/// Both methods are empty, so this component adds no behaviour to its object.
/// </summary>
public class remover2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
