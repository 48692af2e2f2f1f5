// Plays the engine's part for one race: builds a track scene's objects, fills the script's
// inspector fields, runs the frames, counts the player's laps and sets the leader flag.
// dotnet run --project example -- CIRCUITID LAPS win|lose [RACEMODE]
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Race
{
	/// <summary>
	/// Simulated seconds per frame.
	/// </summary>
	public const float Step = 0.25f;
	/// <summary>
	/// Simulated seconds the player takes for one lap.
	/// </summary>
	public const float LapTime = 30;

	public static int Main(string[] args)
	{
		if (args.Length < 3 || (args[2] != "win" && args[2] != "lose"))
		{
			Console.Error.WriteLine("usage: CIRCUITID LAPS win|lose [RACEMODE]");
			return 2;
		}
		// Written as the main menu does: 2 single race, 3 consecutive wins, anything else career.
		PlayerPrefs.SetFloat("singleracesave", args.Length > 3 ? float.Parse(args[3]) : 1);
		CircuitIdProgressionStockCar race = Build(int.Parse(args[0]), float.Parse(args[1]));
		Play(race, args[2] == "win", Console.Out);
		Console.WriteLine("circuitid {0}, release {1}", race.circuitid, race.playercar.GetComponent<releasecars>().release);
		Console.WriteLine("careerwing {0}, singleracewing {1}, fireworks {2}",
			race.careerwing.activeSelf, race.singleracewing.activeSelf, race.fireworks.activeSelf);
		Console.WriteLine("player car at {0}", race.playercarpos.position);
		return 0;
	}

	/// <summary>
	/// Builds a track scene's objects and fills every field of the script that it uses, as the
	/// inspector does.
	/// </summary>
	public static CircuitIdProgressionStockCar Build(int circuitid, float laps)
	{
		CircuitIdProgressionStockCar race = new GameObject("progression").AddComponent<CircuitIdProgressionStockCar>();
		race.circuitid = circuitid;
		race.totaldistance = laps;
		race.endofracetext = new GameObject("endofracetext").AddComponent<Text>();
		race.consecutive = new GameObject("consecutive").AddComponent<Text>();
		race.playercar = new GameObject("playercar");
		race.playercar.AddComponent<releasecars>();
		race.playercar.AddComponent<LapCounter>();
		race.playercarpos = race.playercar.transform;
		race.superstarpos = new GameObject("superstarpos").transform;
		race.superstarpos.position = new Vector3(0, 0, 50);
		race.positions = new GameObject("positions");
		race.positions.AddComponent<Collider>();
		race.positions.AddComponent<positions1F1>();
		race.CarCollection = new GameObject("CarCollection");
		race.careerwing = new GameObject("careerwing");
		race.singleracewing = new GameObject("singleracewing");
		race.singleracewing.SetActive(false);
		race.canvas = new GameObject("canvas");
		race.fireworks = new GameObject("fireworks");
		race.fireworks.SetActive(false);
		race.fakegui = new GameObject("fakegui");
		return race;
	}

	/// <summary>
	/// Plays the race frame by frame: the player's lap goes up every LapTime seconds until it
	/// reaches totaldistance, and a winner leads from the last lap on. Each new text is written to
	/// log. Gives back the level loaded, or null when none loads within a minute of the last lap.
	/// </summary>
	public static string Play(CircuitIdProgressionStockCar race, bool win, TextWriter log)
	{
		LapCounter counter = race.playercar.GetComponent<LapCounter>();
		positions1F1 leader = race.positions.GetComponent<positions1F1>();
		string endofracetext = null, consecutive = null, level = null;
		float time = 0;
		while (level == null && time < (race.totaldistance + 2) * LapTime)
		{
			if (counter.lap < race.totaldistance && time >= (counter.lap + 1) * LapTime)
			{
				counter.lap++;
				leader.first = win && counter.lap >= race.totaldistance;
			}
			level = EngineLoop.Frame(Step);
			if (race.endofracetext.text != endofracetext)
				log.WriteLine("[{0,6:F2}s lap {1}] endofracetext: \"{2}\"", time, counter.lap, endofracetext = race.endofracetext.text);
			if (race.consecutive.text != consecutive)
				log.WriteLine("[{0,6:F2}s lap {1}] consecutive: \"{2}\"", time, counter.lap, consecutive = race.consecutive.text);
			time += Step;
		}
		log.WriteLine("[{0,6:F2}s lap {1}] level loaded: {2}", time - Step, counter.lap, level ?? "none");
		return level;
	}
}
