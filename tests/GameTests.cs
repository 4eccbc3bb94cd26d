/*
 * Builds the example scene once in the static constructor, steps it 1200 times by 0.1 s (120 s of
 * clock) and records the clip the music holds after each step, so every fact checks the static
 * state that run leaves.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Program;

// one run of the example's scene, as the stand-in's state is static
public class GameTests {
	static HashSet<string> clipsPlayed = new();

	static GameTests() {
		Build();
		for (int frame = 0; frame < 1200; frame++) {
			Engine.Step(0.1f);
			clipsPlayed.Add(music.clip.name);
		}
	}

	[Fact]
	public void MusicPlaysEveryClip() {
		Assert.True(music.isPlaying);
		Assert.Equal(2, clipsPlayed.Count);
	}

	[Fact]
	public void CannonCountIsSavedAndLoaded() {
		Assert.Equal("30", cannonText.text);
		CannonManager.RemoveCannons(4);
		Assert.Equal(26, PlayerPrefs.GetInt("NumOfCannons"));
		PlayerPrefs.SetInt("NumOfCannons", 12);
		new GameObject("Cannons").AddComponent<CannonManager>();
		Assert.Equal(12, CannonManager.GetCannons());
	}

	[Fact]
	public void MaxCoinsAppearNearSpawnPoints() {
		Assert.Equal(5, CoinsManager.GetActiveCoins());
		Assert.Equal(5, CoinsPlaced().Length);
		foreach (Transform coin in CoinsPlaced()) {
			// Coins with x under 5 are matched to the point at the origin and the rest to the one
			// at x 10; a coin at x 9.2 gives an offset of -0.8.
			Vector3 point = coinSpawner.spawnPoints[coin.position.x < 5 ? 0 : 1].position;
			Assert.InRange(coin.position.x - point.x, -2f, 2f);
			Assert.InRange(coin.position.z - point.z, -2f, 2f);
			Assert.Equal(1f, coin.position.y);
			Assert.Equal(90f, coin.rotation.eulerAngles.x);
		}
	}
}
