/*
 * Plays one of twelve assigned clips after a delay, chosen by an index from 0 to 11, through this
 * object's audio source using PlayOneShot, so clips can overlap.
 */
using UnityEngine;

public class audioPlay : MonoBehaviour {

	public AudioClip needleAttach;
	public AudioClip bottleSnape;
	public AudioClip injectionSuck;
	public AudioClip rubbing;
	public AudioClip insert;
	public AudioClip ouch;
	public AudioClip bandage;
	public AudioClip bottlefill;

	// cleaning steps
	public AudioClip spraySound;
	public AudioClip ointmentSound;
	public AudioClip suckerSound;
	public AudioClip congratesSound;
	/// <summary>
	/// Holds the index from the latest audioClipSound call. audioplaysound reads it only when the
	/// Invoke fires, so a second call made within the delay overwrites it, and both scheduled plays
	/// use the later index.
	/// </summary>
	int number;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Invoke finds the method by name, so renaming audioplaysound stops playback without an error.
	/// The delay is in seconds.
	/// </summary>
	public void audioClipSound(int no, float delay){
		number = no;
		Invoke("audioplaysound",delay);
	}

	public void audioplaysound(){

		// An index outside 0 to 11 matches no branch and plays nothing.
		if(number == 0){
			audio.PlayOneShot(needleAttach);
		}else if(number == 1){
			audio.PlayOneShot(bottleSnape);
		}else if(number == 2){
			audio.PlayOneShot(injectionSuck);
		}else if(number == 3){
			audio.PlayOneShot(rubbing);
		}else if(number == 4){
			audio.PlayOneShot(insert);
		}else if(number == 5){
			audio.PlayOneShot(ouch);
		}else if(number == 6){
			audio.PlayOneShot(bandage);
		}else if(number == 7){
			audio.PlayOneShot(bottlefill);
		}else if(number == 8){
			audio.PlayOneShot(spraySound);
		}else if(number == 9){
			audio.PlayOneShot(ointmentSound);
		}else if(number == 10){
			audio.PlayOneShot(suckerSound);
		}else if(number == 11){
			audio.PlayOneShot(congratesSound);
		}
	}
}
