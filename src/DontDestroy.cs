using UnityEngine;

public class DontDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object alive when a new scene is loaded.
		DontDestroyOnLoad(transform.gameObject);

	}

	// Update is called once per frame
	void Update () {
	
	}
}
