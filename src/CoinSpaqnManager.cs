using UnityEngine;

/// <summary>
/// Has no behaviour; coin spawning is done by CoinSpawnManager.
/// </summary>
public class CoinSpaqnManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
