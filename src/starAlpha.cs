/*
 * Repeatedly fades the Image on each direct child of this object out, then back in, alternating on
 * a timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class starAlpha : MonoBehaviour {
    private bool starVisible = true;

    void Start () {

        // Toggles every 2.5 s after a 1.5 s delay, while each fade lasts 3 s, so each new fade
        // starts before the previous one ends.
        InvokeRepeating("AlphaValue", 1.5f, 2.5f);
    }


	void AlphaValue () {
	    if (starVisible) {
            foreach (Transform child in transform) {
                child.gameObject.GetComponent<Image>().CrossFadeAlpha(0.0f, 3f, true);
            }
	        starVisible = false;
	    }
        else {
            foreach (Transform child in transform) {
                child.gameObject.GetComponent<Image>().CrossFadeAlpha(1.0f, 3f, true);
            }
	        starVisible = true;
	    }
	}

	// Update is called once per frame
	void Update () {

    }
}
