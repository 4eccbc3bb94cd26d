// the start: does the engine's part, a scene of the game's scripts run for 30 s
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	public static AudioSource music;
	public static Text cannonText;
	public static CoinSpawnManager coinSpawner;

	/// <summary>
	/// Each AudioSource and Text is added before its manager, so it is already on the object when
	/// AddComponent runs that manager's Awake. Fields set after AddComponent, such as audioClips,
	/// coin and spawnPoints, are only there from Start onward.
	/// </summary>
	public static void Build() {
		music = new GameObject("Music").AddComponent<AudioSource>();
		music.gameObject.AddComponent<AudioManager>().audioClips = new[] {
			new AudioClip { name = "Theme", length = 4f },
			new AudioClip { name = "Battle", length = 7f }
		};
		cannonText = new GameObject("Cannons").AddComponent<Text>();
		cannonText.gameObject.AddComponent<CannonManager>();
		coinSpawner = new GameObject("Coins").AddComponent<CoinSpawnManager>();
		coinSpawner.coin = new GameObject("Coin");
		coinSpawner.spawnPoints = new[] { new GameObject("Point").transform, new GameObject("Point").transform };
		coinSpawner.spawnPoints[1].position = new Vector3(10f, 0f, -10f);
	}

	// the clones, made after the coin
	public static Transform[] CoinsPlaced() {
		// Instantiate names each clone after the template, and Build adds the template to the
		// scene first, so Skip(1) drops it.
		return Engine.scene.Where(gameObject => gameObject.name == "Coin").Skip(1).Select(coin => coin.transform).ToArray();
	}

	static void Main() {
		Build();
		// 300 steps of 0.1 s make 30 s, and every 30th frame prints, once per 3 s.
		for (int frame = 1; frame <= 300; frame++) {
			Engine.Step(0.1f);
			if (frame % 30 == 0) {
				System.Console.WriteLine($"{Engine.time:F0} s: {music.clip.name} plays, cannons {cannonText.text}, {CoinsPlaced().Length} coins, the last at {CoinsPlaced().LastOrDefault()?.position}");
			}
		}
	}
}
