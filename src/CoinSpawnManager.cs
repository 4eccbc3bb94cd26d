using UnityEngine;
using System.Collections;

public class CoinSpawnManager : MonoBehaviour {
	public PlayHealth playerHealth;// add the player script to spawn manager
	public GameObject coin;
	public Transform[] spawnPoints;
	public float spawnTime = 5f;		// how long it will take to spawn
	public int maxCoins = 5; //what is the max coin in the field at the same time
	void Start ()
	{
			// Call the Spawn function after a delay of the spawnTime and then continue to call after the same amount of time.
			InvokeRepeating ("Spawn", spawnTime, spawnTime);
	}
	
	
	void Spawn ()
	{//looking if the number of active coins allows another one
		if (CoinsManager.GetActiveCoins() < maxCoins) {	
			// Find a random index between zero and one less than the number of spawn points.
			int spawnPointIndex = Random.Range (0, spawnPoints.Length);
			
			// spawns a coin at a random point with a delay of 0.3 seconds
			StartCoroutine(instantiateCoins(spawnPoints[spawnPointIndex].position));		
			
			// counting the new coin as active
			CoinsManager.AddActiveCoins(1);
		}
	
	}
	
	IEnumerator instantiateCoins(Vector3 spawnPosition) {
		// Spawn counts the coin immediately, so coins still waiting here already block further
		// spawns.
		yield return new WaitForSeconds (0.3f);
		// Within 2 units in x and z, 1 unit up: (0,0,0) may give (1.5,1,-0.7).
		Vector3 coinPosition = new Vector3 (spawnPosition.x + Random.Range (-2f, 2f),
		                                   spawnPosition.y+1f, spawnPosition.z + Random.Range (-2f, 2f));//places the coin randomly near the spawn point
		Instantiate (coin, coinPosition, Quaternion.Euler (new Vector3 (90f, 0, 0)));
	}
}
