using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a track scene and plays its race through the example, as the game joins the
/// classes. The engine stand-in is static, so every test stays in this one class and none runs at
/// the same time as another.
/// </summary>
public class RaceTests
{
	StringWriter log = new StringWriter();

	/// <summary>
	/// Clears the saved preferences, writes the race mode as the main menu does (none when null),
	/// then builds the scene.
	/// </summary>
	static CircuitIdProgressionStockCar Track(int circuitid, float laps, float? racemode)
	{
		PlayerPrefs.DeleteAll();
		if (racemode.HasValue)
			PlayerPrefs.SetFloat("singleracesave", racemode.Value);
		return Race.Build(circuitid, laps);
	}

	/// <summary>
	/// What Start sets up for a single race and for consecutive-win mode alike.
	/// </summary>
	static void AssertSingleRaceSetup(CircuitIdProgressionStockCar race, int circuitid)
	{
		Assert.Equal(circuitid, race.circuitid);
		Assert.Equal(9, race.playercar.GetComponent<releasecars>().release);
		Assert.True(race.singleracewing.activeSelf);
		Assert.False(race.careerwing.activeSelf);
		Assert.Equal(race.superstarpos.position.z, race.playercarpos.position.z);
	}

	[Fact]
	public void CareerRaceStartShowsTheOpeningMessageForFiveSecondsAndSavesTheLevel()
	{
		Assert.Equal("Stoke", Race.Play(Track(2, 1, 1), true, log));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Contains("[  0.00s lap 0] endofracetext: \"First time youv'e made yellow and your in Holland.\"", log.ToString());
		Assert.Contains("[  5.00s lap 0] endofracetext: \"\"", log.ToString());
	}

	[Fact]
	public void CareerRaceFinishWinsTheTitleOnceAndLoadsTheNextTrack()
	{
		CircuitIdProgressionStockCar race = Track(6, 1, 1);
		PlayerPrefs.SetInt("European", 1);
		Assert.Equal("BRITISH", Race.Play(race, true, log));
		Assert.Contains("[ 30.00s lap 1] endofracetext: \"You are the 2016 European Champion!\"", log.ToString());
		Assert.Contains("[ 38.00s lap 1] level loaded: BRITISH", log.ToString());
		// The title counts once, although a winner coroutine starts every frame from the finish on.
		Assert.Equal(2, PlayerPrefs.GetInt("European"));
		Assert.False(race.positions.collider.enabled);
		Assert.True(race.fireworks.activeSelf);
		Assert.False(race.CarCollection.activeSelf || race.canvas.activeSelf || race.fakegui.activeSelf);

		race = Track(10, 1, 1);
		PlayerPrefs.SetInt("level", 10);
		Assert.Equal("FoneCompleteScreen", Race.Play(race, true, log));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("National"));
	}

	[Fact]
	public void ConsecutiveWinModeChainsTheTracksAndEndsOnAnyLoss()
	{
		CircuitIdProgressionStockCar race = Track(3, 1, 3);
		Assert.Equal("Venray", Race.Play(race, true, log));
		Assert.Contains("[  0.00s lap 0] endofracetext: \"This is all about consistency, you must win!\"", log.ToString());
		AssertSingleRaceSetup(race, 103);

		Assert.Equal("FoneCompleteScreen2", Race.Play(Track(6, 1, 3), true, log));
		Assert.Equal(1, PlayerPrefs.GetInt("Silverstreak"));

		Assert.Equal("SUmainmenu", Race.Play(Track(5, 1, 3), false, log));
	}

	[Fact]
	public void SingleRaceWaitsForTheOthersAndReturnsToTheMenu()
	{
		CircuitIdProgressionStockCar race = Track(4, 2, 2);
		Assert.Equal("SUmainmenu", Race.Play(race, true, log));
		Assert.Contains("[  0.00s lap 0] endofracetext: \"16 Lap Race So Lets Get Racing!\"", log.ToString());
		Assert.Contains("[ 60.00s lap 2] endofracetext: \"Well done, waiting for others to finish.\"", log.ToString());
		Assert.Contains("[ 75.00s lap 2] level loaded: SUmainmenu", log.ToString());
		AssertSingleRaceSetup(race, 999);

		Race.Play(Track(4, 2, 2), false, log);
		Assert.Contains("[ 60.00s lap 2] endofracetext: \"Race over, waiting for others to finish.\"", log.ToString());
		Assert.Contains("[ 76.00s lap 2] level loaded: SUmainmenu", log.ToString());
	}

	[Fact]
	public void StreakRaceCountsWinsAndRecordUntilALoss()
	{
		CircuitIdProgressionStockCar race = Track(323, 1, 1);
		PlayerPrefs.SetInt("Row", 1);
		PlayerPrefs.SetInt("Record", 1);
		Assert.Equal("WorldsInARow", Race.Play(race, true, log));
		Assert.Contains("endofracetext: \"Consecutive wins 1\"", log.ToString());
		Assert.Contains("consecutive: \"Record  1\"", log.ToString());
		Assert.Contains("[ 38.00s lap 1] level loaded: WorldsInARow", log.ToString());
		// The streak counts once, although a winner coroutine starts every frame from the finish on.
		Assert.Equal(2, PlayerPrefs.GetInt("Row"));
		Assert.Equal(2, PlayerPrefs.GetInt("Record"));
		Assert.Equal(1, PlayerPrefs.GetFloat("juststarted"));
		Assert.True(race.canvas.activeSelf);

		race = Race.Build(323, 1);
		Assert.Equal("SUmainmenu", Race.Play(race, false, log));
		Assert.Contains("endofracetext: \"2 Wins, Better luck next time!\"", log.ToString());
	}

	[Fact]
	public void LostCareerRaceReloadsTheSameTrack()
	{
		Assert.Equal("Sheffield", Race.Play(Track(1, 2, 1), false, log));
		Assert.Contains("[ 60.00s lap 2] endofracetext: \"Its only going too get harder!\"", log.ToString());
		Assert.Contains("[ 69.00s lap 2] level loaded: Sheffield", log.ToString());
	}

	[Fact]
	public void StreakRecordRisesOnlyWhenTheStreakPassesIt()
	{
		CircuitIdProgressionStockCar race = Track(323, 1, 1);
		PlayerPrefs.SetInt("Record", 5);
		Assert.Equal("WorldsInARow", Race.Play(race, true, log));
		Assert.Equal(1, PlayerPrefs.GetInt("Row"));
		Assert.Equal(5, PlayerPrefs.GetInt("Record"));
	}

	[Fact]
	public void UnsetRaceModeLeavesTheInspectorCircuitid()
	{
		CircuitIdProgressionStockCar race = Track(3, 1, null);
		Assert.Equal("Ipswich", Race.Play(race, true, log));
		Assert.Equal(3, race.circuitid);
		Assert.True(race.careerwing.activeSelf);
	}
}
