using UnityEngine;

//the player's script
public class PlayHealth : MonoBehaviour {
}
