/*
 * Checks the run itself: trail and slope settings pushed into the terrain, spawn and game
 * managers, leaderboard storage and network submission, the starting-skier list, the trajectory
 * spawner, hard-landing achievements and curve criteria. Play keeps the log, the save path and
 * many game statics in shared static state. That is why the assembly attribute turns off parallel
 * test runs, and why each test that uses the scene begins with Play.Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunTests
{
	[Fact]
	public void TrailPushesItsSettingsIntoTheManagers()
	{
		Play.Start();
		// Loading level 1 brings in the Trail, whose settings replace the slope defaults.
		// Assert.Same checks that the managers hold the Trail's own objects.
		Application.LoadLevel(1);
		Trail trail = GameObject.Find("Trail").GetComponent<Trail>();
		Assert.Equal("trail", Play.Game.leaderboard.Id);
		Assert.Same(trail.gameMusicClip, Play.Game.gameMusicClip);
		Assert.Same(trail.startingAmbientSpawns, Play.Game.startingAmbientSpawns);
		Assert.Same(trail.avalanchePrefab, Play.Game.avalanchePrefab);
		Assert.Equal(1, MaterialManager.Instance.materialIndex);
		Assert.Same(trail.spawnParams, SpawnManager.ForegroundInstance.spawnParamsList);
		Assert.Same(trail.cloudSpawnParams, GameObject.Find("SpawnManager_Clouds").GetComponent<SpawnManager>().spawnParamsList);
		Assert.Same(trail.curveParams, Terrain.GetTerrainForLayer(TerrainLayer.Game).curveParamsList);
		Assert.Same(trail.initialCurveParamsBG1, Terrain.GetTerrainForLayer(TerrainLayer.Background1).initialCurveParams);
		Assert.Same(trail.curveParamsBG2, Terrain.GetTerrainForLayer(TerrainLayer.Background2).curveParamsList);
		Material material = trail.materials[0].material;
		Assert.Same(trail.materials[0].texture, material.mainTexture);
		Assert.Equal(new Color(1, 1, 1, 1), material.GetColor("_TintColor"));
		Assert.NotNull(trail.transform.Find("TrailSkyParticles(Clone)"));
		GameObject skyBox = GameObject.Find("SkyBox(Clone)");
		Object.Destroy(trail.gameObject);
		// UnityEngine.Object converts to false once destroyed, so this shows the sky box goes away
		// with the Trail.
		Assert.False(skyBox);
	}

	[Fact]
	public void StoredSlopeIsClampedAndStoredBackAndNextWraps()
	{
		// A stored slope of 7 is out of range: it is clamped to 1 and written back, and
		// SelectNextSlope from 1 wraps to 0.
		Play.Start(() => PlayerPrefs.SetInt("selected_slope", 7));
		SlopeManager slopes = SlopeManager.Instance;
		Assert.Equal("slope1", slopes.CurrentSlope.name);
		Assert.Equal(1, PlayerPrefs.GetInt("selected_slope"));
		Assert.Equal("slope1", Play.Game.leaderboard.Id);
		Assert.Equal(2f, Play.Game.scorePerDistance);
		Assert.Same(slopes.CurrentSlope.curveParams, Terrain.GetTerrainForLayer(TerrainLayer.Game).curveParamsList);
		SlopeManager.MaterialConfig config = slopes.CurrentSlope.materials[0];
		Assert.Equal(config.color, config.material.GetColor("_TintColor"));
		// Started is set first so the test can see a slope change end the run.
		Play.Game.Started = true;
		slopes.SelectNextSlope();
		Assert.Equal("slope0", slopes.CurrentSlope.name);
		Assert.False(Play.Game.Started);
		Assert.Null(slopes.transform.Find("SkyParticles1(Clone)"));
		Assert.NotNull(slopes.transform.Find("SkyParticles0(Clone)"));
		slopes.SelectSlope(-1);
		Assert.Equal(0, PlayerPrefs.GetInt("selected_slope"));
		// Exactly one SkyParticles0 clone after reselecting shows the particles are replaced, not
		// stacked.
		Assert.Single(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "SkyParticles0(Clone)");
	}

	[Fact]
	public void LeaderboardKeepsSortedHighScoresInItsFile()
	{
		Play.Start();
		Play.Game.SetLeaderboard("board");
		Leaderboard board = Play.Game.leaderboard;
		// With three slots, 300, 100 and 200 fill the board. 100 only ties the lowest entry, so it
		// is not a high score, and 50 is refused with null.
		board.maxEntries = 3;
		foreach (float score in new float[] { 300, 100, 200 })
		{
			board.AddScore("p", score, 0);
		}
		Assert.False(board.IsHighScore(100));
		Assert.Null(board.AddScore("late", 50, 0));
		// The comma and quotes in the name check that the file round-trips text that needs
		// escaping; 150.5 pushes 100 out.
		Assert.NotNull(board.AddScore("a,\"b\"", 150.5f, 2));
		Leaderboard loaded = new Leaderboard();
		loaded.Load("board");
		Assert.Equal(new float[] { 300, 200, 150.5f }, loaded.Entries.Select(e => e.score));
		Assert.Equal("a,\"b\"", loaded.Entries[2].name);
		Assert.Equal(300, loaded.BestScore);
		board.Reset();
		loaded.Load("board");
		Assert.Empty(loaded.Entries);
		// An empty id logs an error and leaves the board empty instead of loading a file.
		Play.Game.SetLeaderboard("");
		Assert.Empty(Play.Game.leaderboard.Entries);
		Assert.Contains("No leaderboard id to load", Play.Text);
	}

	[Fact]
	public void BestUnsentScoreIsSubmittedFlooredOnlyWhenSignedIn()
	{
		Play.Start();
		Play.Game.SetLeaderboard("net");
		Leaderboard board = Play.Game.leaderboard;
		Social.reportedScores.Clear();
		board.AddScore("p", 1234.9f, 0);
		Assert.Empty(Social.reportedScores);
		Social.localUser.authenticated = true;
		// A failed report must leave the entry unsubmitted so that a later call tries it again.
		Social.reportFailsForTest = true;
		board.UpdateNetworkScore();
		Assert.False(board.Entries[0].isSubmitted);
		Social.reportFailsForTest = false;
		Social.reportedScores.Clear();
		// Two calls give one report: the first marks the entry submitted, and the second finds
		// nothing unsent. The score 1234.9 is floored to 1234.
		board.UpdateNetworkScore();
		board.UpdateNetworkScore();
		Assert.Equal(new KeyValuePair<string, long>("net", 1234), Assert.Single(Social.reportedScores));
		Assert.True(board.Entries[0].isSubmitted);
	}

	[Fact]
	public void StartingSkiersAreLaidOutLockedMarkedAndSelected()
	{
		Play.Start(() => PlayerPrefs.SetInt("level", 2));
		GUIStartingSkier[] skiers = GUIStartingSkierList.Instance.GetComponentsInChildren<GUIStartingSkier>();
		// Slots sit 1.5 apart in local space, and world x is local x plus 2, e.g. -2.25 + 2 =
		// -0.25.
		Assert.Equal(new float[] { -2.25f, -0.75f, 0.75f }, skiers.Select(s => s.transform.localPosition.x));
		Assert.Equal(new float[] { -0.25f, 1.25f, 2.75f }, skiers.Select(s => s.transform.position.x));
		Assert.Equal(new bool[] { false, false, true }, skiers.Select(s => s.lockedSprite.activeSelf));
		Assert.Equal(new bool[] { false, true, false }, skiers.Select(s => s.newSprite.activeSelf));
		// Clicking the locked third skier leaves skier0 selected.
		Play.Click("Skier2(Clone)");
		Assert.Equal("skier0", LevelManager.Instance.CurrentStartingSkier.name);
		Play.Click("Skier1(Clone)");
		Assert.Equal("skier1", LevelManager.Instance.CurrentStartingSkier.name);
		Assert.False(skiers[1].newSprite.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("skier1"));
		Assert.Equal(skiers[1].transform.position, GameObject.Find("Selection(Clone)").transform.position);
	}

	[Fact]
	public void TrajectorySpawnerSpawnsEveryTwoRadiiWhileARunIsStarted()
	{
		Play.Start();
		GameObject spawner = GameObject.Find("TrajectorySpawner");
		spawner.GetComponent<TrajectorySpawner>().randomChance = 1;
		// Toggling the object off and on reruns its enable-time spawning; with no run started,
		// nothing spawns.
		spawner.SetActive(false);
		spawner.SetActive(true);
		Assert.Empty(Trees());
		Play.Game.Started = true;
		spawner.SetActive(false);
		spawner.SetActive(true);
		// With randomChance forced to 1, a tree appears every 2 units from 0 to 8.
		Assert.Equal(new float[] { 0, 2, 4, 6, 8 }, Trees().Select(t => t.transform.position.x));
		spawner.GetComponent<TrajectorySpawner>().randomChance = 0;
		spawner.SetActive(false);
		spawner.SetActive(true);
		// With chance 0 the rerun adds none, so the count stays at five.
		Assert.Equal(5, Trees().Count());
	}

	private static IEnumerable<GameObject> Trees()
	{
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(o => o.name == "Tree(Clone)");
	}

	[Fact]
	public void HardLandingsOfTheRequiredCategoryCountUntilSaved()
	{
		Play.Start();
		GameObject player = GameObject.Find("Player");
		foreach (float speed in new float[] { 5, 20, 10 })
		{
			Play.Land(player, speed);
		}
		// The landings at 5, 20 and 10 leave the stored value at 0, and the next landing at 20
		// sets it to 1.
		Assert.Equal(0, GameState.GetInt("Achievement_HardLanding"));
		Play.Land(player, 20);
		Assert.Equal(1, GameState.GetInt("Achievement_HardLanding"));
		GameState.SetInt("Achievement_HardLanding", 0);
		Play.Land(player, 20);
		// After the stored value is zeroed, a further hard landing is expected to leave it at 0.
		Assert.Equal(0, GameState.GetInt("Achievement_HardLanding"));

		new GameObject("Achievement_Sled").AddComponent<Achievement_HardLanding>().requiredMountCategory = "sled";
		// A landing by the Player does not count for the sled achievement; one by a
		// PlayerSkierMounted of category sled does.
		Play.Land(player, 20);
		Assert.Equal(0, GameState.GetInt("Achievement_Sled"));
		PlayerSkierMounted mounted = new GameObject("Sled").AddComponent<PlayerSkierMounted>();
		mounted.mountCategory = "sled";
		Play.Land(mounted.gameObject, 20);
		Assert.Equal(1, GameState.GetInt("Achievement_Sled"));
	}

	[Fact]
	public void CurveCriteriaAreMetFromTheRequiredDistanceOn()
	{
		TerrainCurveParams curve = new GameObject("curve").AddComponent<TerrainCurveParams>();
		curve.requiredDistance = 500;
		// requiredDistance is inclusive: 499 fails and 500 passes. This test builds and destroys
		// its own object, so it needs no Play.Start.
		Assert.False(curve.CheckCriteria(499));
		Assert.True(curve.CheckCriteria(500));
		Object.Destroy(curve.gameObject);
	}
}
