using UnityEngine;

/// <summary>
/// Int Random.Range excludes the upper bound; a track can repeat back to back.
/// </summary>
public class AudioManager : MonoBehaviour {
	public AudioClip[] audioClips;
	private AudioSource audioPlayer;
	
	// Use this for initialization
	void Start () {
	
	}

	void Awake(){
		audioPlayer = GetComponent<AudioSource> ();
	}
	// Update is called once per frame
	void Update () {
		if (!audioPlayer.isPlaying) {
		
				int i = Random.Range (0, audioClips.Length);
				audioPlayer.clip = audioClips [i];
				audioPlayer.Play ();
			
		}
	
	}

}
