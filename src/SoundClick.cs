using UnityEngine;

/// <summary>
/// On a camera: the click sound and the music, both only while MotoState.check_sound.
/// </summary>
public class SoundClick : MonoBehaviour {
	public AudioClip click;
	public AudioClip nen;
	// Use this for initialization
	void Start () {
		play_nen();
	}
	
	// Update is called once per frame
	void Update () {
		if(!MotoState.check_sound && GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Stop();
		}
	}
	public void play_click(){
		if(MotoState.check_sound){
			GetComponent<AudioSource>().PlayOneShot(click);
		}
	}
	public void play_nen(){
		if(MotoState.check_sound){
			GetComponent<AudioSource>().clip = nen;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().Play();
		}
	}
}
