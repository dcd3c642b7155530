/*
 * Moves a mask image within fixed local bounds using the touch controller's axes each frame. Once
 * the shared bloodPaperMoveTo flag is set, it also shows the red background and controls.
 * backButton clears that flag, hides them again, and reveals the result popup, the star images and
 * the next-patient button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerScript : MonoBehaviour {

	public TouchController Controller;
	public GameObject maskImage;
	public GameObject Controll;
	public GameObject RedBG;
	audioPlay MSState;
	// Use this for initialization
	void Start () {
		// Requires a scene object named Clips that has an audioPlay component; backButton plays
		// its sounds through it.
		MSState = GameObject.Find ("Clips").GetComponent<audioPlay> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (StaticVariables.bloodPaperMoveTo == true) {
			RedBG.SetActive(true);
			Controll.SetActive(true);
				}

		// Axis values between -0.5 and 0.5 are ignored. Each bound is checked before the step is
		// taken, so the mask can pass a limit by up to one step.
		if (Controller.GetAxis ("Horizontal") > 0.5f ) {
						if (maskImage.transform.localPosition.x < 230 )
								maskImage.transform.Translate (3, 0, 0);
				} else if (Controller.GetAxis ("Horizontal") < -0.5f) {
			if(maskImage.transform.localPosition.x > -230)
								maskImage.transform.Translate (-3, 0, 0);

		}

			// The vertical range is uneven, from 323 up to -393 down, and moves in steps of 4
			// instead of 3.
			if (Controller.GetAxis ("Vertical") > 0.5f) {
						if (maskImage.transform.localPosition.y < 323)
								maskImage.transform.Translate (0, 4, 0);
				} else if (Controller.GetAxis ("Vertical") < -0.5f) {
				if(maskImage.transform.localPosition.y > -393)
					maskImage.transform.Translate (0, -4, 0);
		
			}
		}
	public void backButton(){
		print ("BackBtn");
		StaticVariables.bloodPaperMoveTo = false;
	
		RedBG.SetActive(false);
		Controll.SetActive(false);
		GameObject.Find("congratesPopup").GetComponent<Image>().enabled=true;
		MSState.audioClipSound (11, 0);
		// Looks up Stars by name and enables the Image on every one of its children.
		int len = GameObject.Find("Stars").transform.childCount;
				for(int i=0; i< len; i++)
				{
			print("Child Stars" + len);
				GameObject.Find("Stars").transform.GetChild(i).GetComponent<Image>().enabled=true;
				}
		
		GameObject.Find("NextPatient").GetComponent<Image>().enabled=true;
	
		if (StaticVariables.LevelNO == 3) {
			StaticVariables.bloodPaperMoveTo=false;
				}

		}
	void callAds()
	{
		SelteMex.MelrovikAds.getInterestitial("GamePlay1");

	}
}
