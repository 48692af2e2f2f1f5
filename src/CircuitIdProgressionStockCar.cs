/*
 * Runs the start and end of each race for one circuit in a Unity scene. Start reads a saved
 * single-race mode and the saved title counters. Update then polls the player car's lap count and
 * the `first` flag of the positions object. The circuitid value picks which coroutines run: a
 * start message while no lap is counted, then, once laps reach totaldistance, a winner or loser
 * coroutine that shows text, waits, hides the race objects and loads another scene. Career
 * circuits 1 to 10 save a level number and title counts, ids 101 to 110 chain a ten-win run, 999
 * is a single race, and 323 counts consecutive wins against a saved record.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class CircuitIdProgressionStockCar : MonoBehaviour {
	
/// <summary>
/// Main message line: start coroutines write to it and clear it after five seconds, while winner
/// and loser coroutines leave their text up until the scene changes.
/// </summary>
public Text endofracetext;
/// <summary>
/// Only racestart323 writes here, showing the saved record.
/// </summary>
public Text consecutive;
	private releasecars releasecars;
	private positions1F1 positions1F1;
	/// <summary>
	/// Set per scene in the Inspector. Start replaces it with 999 in single-race mode 2 and adds
	/// 100 in mode 3, and Update compares it against fixed ids to choose coroutines.
	/// </summary>
	public int circuitid;
	public GameObject  CarCollection;
	public GameObject  playercar;
	public GameObject  careerwing;
	public GameObject  singleracewing;
	public Transform playercarpos;
	public Transform superstarpos;
	/// <summary>
	/// Carries the positions1F1 component that Update reads into leader; every winner coroutine
	/// disables this object's collider.
	/// </summary>
	public GameObject  positions;
	public GameObject  canvas;
	public GameObject  fireworks;
	public GameObject  fakegui;
	public GameObject  advert;
	   
	/// <summary>
	/// Only winnertrack323 sets this, to 1, and stores it under the juststarted key.
	/// </summary>
	public float juststarted;
	/// <summary>
	/// Lap count copied each frame from LapCounter. Zero or less opens the start-message checks,
	/// and reaching totaldistance triggers the finish checks.
	/// </summary>
	public float distance;
	/// <summary>
	/// Set per scene; with totaldistance 16, the finish branches fire on the first frame the lap
	/// count is 16 or more.
	/// </summary>
	public float totaldistance;
	/// <summary>
	/// Gates the start messages. Each start coroutine clears it after its five-second wait, and
	/// nothing in this class sets it back to true.
	/// </summary>
	public bool showonce= true;
	/// <summary>
	/// Copied each frame from positions1F1.first; at the finish it decides between the winner and
	/// the loser coroutine.
	/// </summary>
	public bool leader;
	
	public float random;
	
	
	/// <summary>
	/// Each A field holds the count loaded in Start from PlayerPrefs under the matching key. Its B
	/// partner has no assignment in this class, so it stays zero and the saved sum B + A equals the
	/// A value.
	/// </summary>
	public int RowA;
	int RowB;
	string RowKey = "Row";
	
	/// <summary>
	/// Best consecutive-win streak as loaded at Start, compared with RowA in winnertrack323.
	/// </summary>
	public int RecordA;
	int RecordB;
	string RecordKey = "Record";
	
	public int EuropeanA;
	int EuropeanB;
	string EuropeanKey = "European";
	
	public int BritishA;
	int BritishB;
	string BritishKey = "British";
	
	public int ScottishA;
	int ScottishB;
	string ScottishKey = "Scottish";
	
	public int WorldA;
	int WorldB;
	string WorldKey = "World";
	
	public int NationalA;
	int NationalB;
	string NationalKey = "National";
    public int SilverstreakA;
    int SilverstreakB;
    string SilverstreakKey = "Silverstreak";

    /// <summary>
    /// Career level saved under the level key: racestart2 to racestart10 each store their own
    /// number, and winnertrack10 resets it to 1.
    /// </summary>
    public int levelB;
	string levelKey = "level";
	/// <summary>
	/// Starts true, and the first winner coroutine to reach its counter update clears it. Update
	/// starts a winner on every frame the finish condition holds, so this keeps the increment and
	/// save to one per race; on circuits 6 to 10 and 106 the scene load sits inside the same guard.
	/// </summary>
	public bool added = true;
	
	/// <summary>
	/// Mode read from PlayerPrefs: 2 selects the single race and 3 the ten-win run, while any other
	/// value keeps the scene's career circuitid.
	/// </summary>
	public float singlerace;
	
	void Start()
	{
		// The field's current value is passed as the default, so a missing key leaves the
		// Inspector setting in force.
		singlerace = PlayerPrefs.GetFloat("singleracesave", singlerace);
		
		// Fetched before the mode checks because both single-race branches write its release
		// value.
		releasecars = playercar.GetComponent<releasecars>();
		
		
		if(singlerace == 2)
		{
			releasecars.release = 9;
			// 999 routes Update to the single-race branches whatever circuit id the scene was set
			// up with.
			circuitid = 999;
			singleracewing.SetActive (true);
			careerwing.SetActive (false);
			StartCoroutine (singlerace1());
		}//end of if
		
		if(singlerace == 3)
		{
			releasecars.release = 9;
			// Moves a career id into the hundreds; a scene set to 3 becomes 103, whose winner
			// loads Venray and whose loser returns to SUmainmenu.
			circuitid = circuitid + 100;
			singleracewing.SetActive (true);
			careerwing.SetActive (false);
			// Update has no start-message branch for ids above 100, so this call is the only start
			// message in the ten-win run.
			StartCoroutine (singlerace0());
		}//end of if

		// The counters load after the mode setup; none of the code above reads them.
		levelB = PlayerPrefs.GetInt(levelKey, 0);
		EuropeanA = PlayerPrefs.GetInt(EuropeanKey, 0);
		BritishA = PlayerPrefs.GetInt(BritishKey, 0);
		ScottishA = PlayerPrefs.GetInt(ScottishKey, 0);
		WorldA = PlayerPrefs.GetInt(WorldKey, 0);
		NationalA = PlayerPrefs.GetInt(NationalKey, 0);
		RowA = PlayerPrefs.GetInt(RowKey, 0);
		RecordA = PlayerPrefs.GetInt(RecordKey, 0);
        SilverstreakA = PlayerPrefs.GetInt(SilverstreakKey, 0);
    }
	
	
	
	/// <summary>
	/// Start message for the ten-win run. Unlike singlerace1, it moves the player car to
	/// superstarpos at once.
	/// </summary>
	IEnumerator singlerace0()
	{
		endofracetext.text = "This is all about consistency, you must win!";
		playercarpos.transform.position = superstarpos.transform.position;
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	/// <summary>
	/// Single-race start message, started once by Start and again by Update on every frame that
	/// showonce is true and no lap is counted.
	/// </summary>
	IEnumerator singlerace1()
	{
		endofracetext.text = "16 Lap Race So Lets Get Racing!";
		// Start runs just after the level loads, so the instance it starts skips the move.
		// Instances that Update starts after four seconds do move the car.
		if (Time.timeSinceLevelLoad > 4)
			{
		playercarpos.transform.position = superstarpos.transform.position;
			}
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		// Closes Update's single-race start branch for the rest of the race.
		showonce = false;
	}
	
	
	
	/// <summary>
	/// Reads both counters straight from PlayerPrefs rather than from the fields loaded in Start.
	/// </summary>
	IEnumerator racestart323()
	{
		consecutive.text = "Record  " + PlayerPrefs.GetInt(RecordKey);
		endofracetext.text = "Consecutive wins " + PlayerPrefs.GetInt(RowKey);
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	/// <summary>
	/// Circuit 1 saves no level number, unlike racestart2 to racestart10.
	/// </summary>
	IEnumerator racestart1()
	{
		endofracetext.text = "Welcome to your first race from white.";
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart2()
	{
		endofracetext.text = "First time youv'e made yellow and your in Holland.";
		// The level is written when this circuit's race starts, not when it is won, and each later
		// racestart overwrites it with its own number.
		levelB = 2;
			PlayerPrefs.SetInt(levelKey, levelB);
			// Save writes the preference to disk now instead of leaving it until the application
			// quits.
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart3()
	{
		endofracetext.text = "Looking good. Red is on the cards";
		levelB = 3;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart4()
	{
		// Winning circuit 4 leads to KingsLynn through winnertrack4.
		endofracetext.text = "Win this one and you will be a Superstar!";
		levelB = 4;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart5()
	{
		endofracetext.text = "Superstar you are! European coming up!";
		levelB = 5;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart6()
	{
		// Circuits 6 to 9 also add to a title counter when won.
		endofracetext.text = "European 2016 Race, 20 Lapper";
		levelB = 6;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart7()
	{
		endofracetext.text = "25 Laps for the British Championship 2016";
		levelB = 7;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart8()
	{
		endofracetext.text = "Scottish 2016 Championship. 20 Laps to go!!";
		levelB = 8;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart9()
	{
		endofracetext.text = "World Championship 2016, 25 Laps";
		levelB = 9;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	IEnumerator racestart10()
	{
		endofracetext.text = "National Points 2016 Champions Race.";
		levelB = 10;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		yield return new WaitForSeconds(5);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	
	
	/// <summary>
	/// Winner coroutines share one shape: disable the positions collider, show a message, stop the
	/// matching loser, optionally start fireworks, wait eight seconds, hide the car collection,
	/// canvas and fake GUI, then load the next scene.
	/// </summary>
	IEnumerator winnertrack1()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations you are now yellow.";
        // StopCoroutine with a name only stops coroutines that were started by that name. That is
        // why Update starts every loser with a string and every winner with an IEnumerator.
        StopCoroutine ("loosertrack1");
		
		fireworks.SetActive (true);
		// The wait keeps the message and fireworks on screen before the scene changes.
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Venray");
		
		
	}
	
	/// <summary>
	/// Losers wait nine seconds, one longer than winners, and do not touch the positions collider.
	/// </summary>
	IEnumerator loosertrack1()
	{
		endofracetext.text = "Its only going too get harder!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Sheffield");
		
	}
	
	IEnumerator winnertrack2()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations you are now blue.";
        StopCoroutine ("loosertrack2");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Stoke");
		
		
	}
	
	IEnumerator loosertrack2()
	{
		endofracetext.text = "Unlucky Try Again.";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Venray is the scene winnertrack1 loads, so a loss here repeats that step. loosertrack3
		// to loosertrack10 likewise each reload the scene that the previous circuit's winner
		// loads.
		Application.LoadLevel("Venray");
		
	}
	
	/// <summary>
	/// Circuits 3 and 4 show no fireworks on a win.
	/// </summary>
	IEnumerator winnertrack3()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Well done, good driving, you are now red.";
        StopCoroutine ("loosertrack3");
		
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Ipswich");
		
		
	}
	
	IEnumerator loosertrack3()
	{
		endofracetext.text = "Better luck this time!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Stoke");
		
	}
	
	IEnumerator winnertrack4()
	{
		positions.collider.enabled = false;
		endofracetext.text = "You are now a superstar";
        StopCoroutine ("loosertrack4");
		
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("KingsLynn");
		
		
	}
	
	IEnumerator loosertrack4()
	{
		endofracetext.text = "You have had your practice now nail it!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Ipswich");
		
	}
	
	IEnumerator winnertrack5()
	{
		positions.collider.enabled = false;
		endofracetext.text = "You have just won from Superstar!";
        StopCoroutine ("loosertrack5");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Birmingham");
		
		
	}
	
	IEnumerator loosertrack5()
	{
		endofracetext.text = "Try Again!!!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// The Save here flushes any preferences already set, such as the level written by the
		// start coroutine.
		PlayerPrefs.Save ();
		Application.LoadLevel("KingsLynn");
		
	}
	
	IEnumerator winnertrack6()
	{
		positions.collider.enabled = false;
		endofracetext.text = "You are the 2016 European Champion!";
        StopCoroutine ("loosertrack6");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Only the instance that still sees added as true increments, saves and loads BRITISH. Any
		// other running instance just hides the race objects and ends without a scene load.
		if(added)
		{
			EuropeanA++;
			added = false;
			// With European stored as 2, Start loaded EuropeanA as 2, so this stores 3.
			PlayerPrefs.SetInt(EuropeanKey, EuropeanB + EuropeanA);
			PlayerPrefs.Save ();
			Application.LoadLevel("BRITISH");
		}
		
	}
	
	IEnumerator loosertrack6()
	{
		endofracetext.text = "Keep trying!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		PlayerPrefs.Save ();
		Application.LoadLevel("Birmingham");
		
	}

	IEnumerator winnertrack7()
	{
		positions.collider.enabled = false;
		endofracetext.text = "You are the 2016 British Champion!";
        StopCoroutine ("loosertrack7");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Same single-increment guard as circuit 6, moving on to Cowdenbeath.
		if(added)
		{
			BritishA++;
			added = false;
			PlayerPrefs.SetInt(BritishKey, BritishB + BritishA);
			PlayerPrefs.Save ();
			Application.LoadLevel("Cowdenbeath");
		}
		
	}
	
	IEnumerator loosertrack7()
	{
		endofracetext.text = "If only you could try again in real life.";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		PlayerPrefs.Save ();
		Application.LoadLevel("BRITISH");
		
	}

	IEnumerator winnertrack8()
	{
		positions.collider.enabled = false;
		endofracetext.text = "2016 Scottish Champion!";
        StopCoroutine ("loosertrack8");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Same guard for the Scottish count, followed by the WORLD scene.
		if(added)
		{
			ScottishA++;
			added = false;
			PlayerPrefs.SetInt(ScottishKey, ScottishB + ScottishA);
			PlayerPrefs.Save ();
			Application.LoadLevel("WORLD");
		}
		
	}
	
	IEnumerator loosertrack8()
	{
		endofracetext.text = "Think this time its yours!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		PlayerPrefs.Save ();
		Application.LoadLevel("Cowdenbeath");
		
	}

	IEnumerator winnertrack9()
	{
		positions.collider.enabled = false;
        StopCoroutine ("loosertrack9");
		endofracetext.text = "World Champion 2016!!!!";
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Same guard for the World count, followed by BelleVue.
		if(added)
		{
			WorldA++;
			added = false;
			PlayerPrefs.SetInt(WorldKey, WorldB + WorldA);
			PlayerPrefs.Save ();
			Application.LoadLevel("BelleVue");
		}
		
	}
	
	IEnumerator loosertrack9()
	{
		endofracetext.text = "Err someone cheated, its a complete rerun!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		PlayerPrefs.Save ();
		Application.LoadLevel("WORLD");
		
	}

	IEnumerator winnertrack10()
	{
        StopCoroutine ("loosertrack10");
		positions.collider.enabled = false;
		endofracetext.text = "National Points 2016 Champion";
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		
		// The level goes back to 1 before the added check, so every running instance writes it,
		// not just the first.
		levelB = 1;
			PlayerPrefs.SetInt(levelKey, levelB);
			PlayerPrefs.Save ();
		
		if(added)
		{
			NationalA++;
			added = false;
			PlayerPrefs.SetInt(NationalKey, NationalB + NationalA);
			PlayerPrefs.Save ();
			// Winning circuit 10 ends the career chain at FoneCompleteScreen.
			Application.LoadLevel("FoneCompleteScreen");
		}
		
	}

	IEnumerator loosertrack10()
	{
		endofracetext.text = "Dont throw your phone!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		PlayerPrefs.Save ();
		Application.LoadLevel("BelleVue");
		
	}


	/// <summary>
	/// Single-race finish: no fireworks and a fifteen-second wait, one second shorter than the
	/// loser's, then SUmainmenu. Neither outcome changes a saved counter.
	/// </summary>
	IEnumerator winnertrack999()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Well done, waiting for others to finish.";
		StopCoroutine ("loosertrack999");
		
		yield return new WaitForSeconds(15);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
		
	}
	/// <summary>
	/// The ten-win run's messages count wins in this order: 103, 102, 110, 104, 105, 107, 101, 108,
	/// 109, 106. Each winner loads the next scene, and only 106 saves a count.
	/// </summary>
	IEnumerator winnertrack103()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Well done, 9 to go!";
		StopCoroutine ("loosertrack103");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Venray");
		
		
	}
	
	/// <summary>
	/// Any loss in the ten-win run returns to SUmainmenu, and no counter keeps the progress made.
	/// </summary>
	IEnumerator loosertrack103()
	{
		endofracetext.text = "Unlucky!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack102()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations, this isn't going to be easy!";
		StopCoroutine ("loosertrack102");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("BelleVue");
		
		
	}
	
	IEnumerator loosertrack102()
	{
		endofracetext.text = "Oh dear!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack110()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Well done, that will be 3 wins!";
		StopCoroutine ("loosertrack110");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Ipswich");
		
		
	}
	
	IEnumerator loosertrack110()
	{
		endofracetext.text = "Eeee that was messy!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack104()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Keep going! Thats 4 wins!";
		StopCoroutine ("loosertrack104");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("KingsLynn");
		
		
	}
	
	IEnumerator loosertrack104()
	{
		endofracetext.text = "Arrgghh, unlucky";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack105()
	{
		positions.collider.enabled = false;
		endofracetext.text = "5 wins, feeling nervous?";
		StopCoroutine ("loosertrack105");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Skegness is loaded only from this step of the run.
		Application.LoadLevel("Skegness");
		
		
	}
	
	IEnumerator loosertrack105()
	{
		endofracetext.text = "Oh no you didn't make it";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack107()
	{
		positions.collider.enabled = false;
		endofracetext.text = "6 wins! Looking good!";
		StopCoroutine ("loosertrack107");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Sheffield");
		
		
	}
	
	IEnumerator loosertrack107()
	{
		endofracetext.text = "Ooops, I bet you hate me!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack101()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Your fingers are twitching abit now! 7 wins!";
		StopCoroutine ("loosertrack101");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Cowdenbeath");
		
		
	}
	
	IEnumerator loosertrack101()
	{
		endofracetext.text = "I bet you wish you hadn't started this mode!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack108()
	{
		positions.collider.enabled = false;
		endofracetext.text = "8 Wins, 2 to go! Keep calm!";
		StopCoroutine ("loosertrack108");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		// Coventry is loaded only from this step of the run.
		Application.LoadLevel("Coventry");
		
		
	}
	
	IEnumerator loosertrack108()
	{
		endofracetext.text = "Stop swearing! I can hear you!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	IEnumerator winnertrack109()
	{
		positions.collider.enabled = false;
		endofracetext.text = "9 Wins! Good luck, one to go!";
		StopCoroutine ("loosertrack109");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("Birmingham");
		
		
	}
	
	IEnumerator loosertrack109()
	{
		endofracetext.text = "Please dont blame your phone!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}

	IEnumerator winnertrack106()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Amazing consistency, well done you have done it! 10 wins";
		StopCoroutine ("loosertrack106");
		
		fireworks.SetActive (true);
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		
		// Completing all ten wins adds one to Silverstreak, so a stored 0 becomes 1.
		if(added)
		{
            SilverstreakA++;
			added = false;
			PlayerPrefs.SetInt(SilverstreakKey, SilverstreakB + SilverstreakA);
			PlayerPrefs.Save ();
			Application.LoadLevel("FoneCompleteScreen2");
		}
		
	}
	
	IEnumerator loosertrack106()
	{
		endofracetext.text = "Oh my god! So close. Dont smash ya phone!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}

	
	
	
	/// <summary>
	/// Single-race loser: a sixteen-second wait, then the menu.
	/// </summary>
	IEnumerator loosertrack999()
	{
		endofracetext.text = "Race over, waiting for others to finish.";
		yield return new WaitForSeconds(16);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	
	/// <summary>
	/// Consecutive-win mode. Unlike the other winners it leaves the canvas active, and both
	/// branches below load WorldsInARow.
	/// </summary>
	IEnumerator winnertrack323()
	{
		positions.collider.enabled = false;
		endofracetext.text = "Well done, keep going!";
		StopCoroutine ("loosertrack323");
		
		yield return new WaitForSeconds(8);
		
		CarCollection.SetActive (false);
		fakegui.SetActive (false);
		juststarted = 1;
			// This SetFloat has no Save of its own; whichever Save below runs also writes it to
			// disk.
			PlayerPrefs.SetFloat("juststarted", juststarted);
		if(added)
		{
			// With Row stored as 4, RowA becomes 5 and Row is saved as 5.
			RowA++;
			added = false;
			PlayerPrefs.SetInt(RowKey, RowB + RowA);
			PlayerPrefs.Save ();
		}
		// RecordA holds the value loaded at Start: with Row now 5 and Record 4, Record becomes 5,
		// and with Record 5 it stays unchanged.
		if (RowA > RecordA)
		{
			PlayerPrefs.SetInt(RecordKey, RowA);
			PlayerPrefs.Save ();
			Application.LoadLevel("WorldsInARow");
		}
		else
		{
			Application.LoadLevel("WorldsInARow");
		}
		
	}
	
	/// <summary>
	/// Shows the stored streak and returns to the menu; the Row key keeps its stored value.
	/// </summary>
	IEnumerator loosertrack323()
	{
		// The count is read from PlayerPrefs at the moment the coroutine starts.
		endofracetext.text = PlayerPrefs.GetInt(RowKey) + " Wins, Better luck next time!";
		yield return new WaitForSeconds(9);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		Application.LoadLevel("SUmainmenu");
		
	}
	

	/// <summary>
	/// Polls every frame. Each branch is a separate if that starts a new coroutine on every frame
	/// its condition holds, so showonce and the winners' added flag are what keep repeated effects
	/// in check.
	/// </summary>
	void Update () {
		
	// lap feeds distance, which is compared with zero for the start messages and with
	// totaldistance for the finish.
	distance = playercar.GetComponent<LapCounter>().lap;
	// positions1F1.first picks winner or loser once the finish is reached.
	leader = positions.GetComponent<positions1F1>().first;
		
		
	// Career start messages need leader false, showonce still true and no lap counted.
	if(circuitid == 1 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart1());
		}
		
		if(circuitid == 2 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart2());
		}
		
		if(circuitid == 3 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart3());
		}
		
		if(circuitid == 4 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart4());
		}
		
		if(circuitid == 5 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart5());
		}
		
		
		if(circuitid == 6 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart6());
		}
		
		if(circuitid == 7 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart7());
		}
		
		if(circuitid == 8 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart8());
		}
		
		if(circuitid == 9 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart9());
		}
		
		if(circuitid == 10 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart10());
		}
		
		if(circuitid == 323 && leader == false && showonce == true && distance <= 0)
		{
			StartCoroutine(racestart323());
		}
		// The single-race start message ignores leader.
		if(circuitid == 999  && showonce == true && distance <= 0)
		{
			StartCoroutine(singlerace1());
		}
	// victory
	
	if (circuitid == 999 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack999());
		}
		// loseing end text
	if (circuitid == 999 && leader == false && distance >= totaldistance)
		{
			// Started by name so that winnertrack999's StopCoroutine can cancel it if leader turns
			// true on a later frame.
			StartCoroutine("loosertrack999");
		}
		
	if (circuitid == 323 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack323());
		}
		// loseing end text
	if (circuitid == 323 && leader == false && distance >= totaldistance)
		{
			// The streak loser, like every loser here, is started by name so its winner can stop
			// it.
			StartCoroutine("loosertrack323");
		}
		
		if (circuitid == 1 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack1());
		}
		// loseing end text
		if (circuitid == 1 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack1");
		}
		
		if (circuitid == 2 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack2());
		}
		// loseing end text
		if (circuitid == 2 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack2");
		}
		
		if (circuitid == 3 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack3());
		}
		// loseing end text
		if (circuitid == 3 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack3");
		}
		
		if (circuitid == 4 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack4());
		}
		// loseing end text
		if (circuitid == 4 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack4");
		}
		
		if (circuitid == 5 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack5());
		}
		// loseing end text
		if (circuitid == 5 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack5");
		}
		
		if (circuitid == 6 && leader == true && distance >= totaldistance)
		{
			// Circuits 6 to 10 save a title count when won.
			StartCoroutine(winnertrack6());
		}
		// loseing end text
		if (circuitid == 6 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack6");
		}
		
		if (circuitid == 7 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack7());
		}
		// loseing end text
		if (circuitid == 7 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack7");
		}
		
		if (circuitid == 8 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack8());
		}
		// loseing end text
		if (circuitid == 8 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack8");
		}
		
		if (circuitid == 9 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack9());
		}
		// loseing end text
		if (circuitid == 9 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack9");
		}
		
		if (circuitid == 10 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack10());
		}
		// loseing end text
		if (circuitid == 10 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack10");
		}
		
		if (circuitid == 103 && leader == true && distance >= totaldistance)
		{
			// Ids 101 to 110 only occur after Start adds 100 in single-race mode 3.
			StartCoroutine(winnertrack103());
		}
		// loseing end text
		if (circuitid == 103 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack103");
		}
		
		if (circuitid == 102 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack102());
		}
		// loseing end text
		if (circuitid == 102 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack102");
		}
		
		if (circuitid == 110 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack110());
		}
		// loseing end text
		if (circuitid == 110 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack110");
		}
		
		if (circuitid == 104 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack104());
		}
		// loseing end text
		if (circuitid == 104 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack104");
		}
		
		if (circuitid == 105 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack105());
		}
		// loseing end text
		if (circuitid == 105 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack105");
		}
		
		if (circuitid == 107 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack107());
		}
		// loseing end text
		if (circuitid == 107 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack107");
		}
		
		if (circuitid == 101 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack101());
		}
		// loseing end text
		if (circuitid == 101 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack101");
		}
		
		if (circuitid == 108 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack108());
		}
		// loseing end text
		if (circuitid == 108 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack108");
		}
		
		if (circuitid == 109 && leader == true && distance >= totaldistance)
		{
			StartCoroutine(winnertrack109());
		}
		// loseing end text
		if (circuitid == 109 && leader == false && distance >= totaldistance)
		{
			StartCoroutine("loosertrack109");
		}
		
		if (circuitid == 106 && leader == true && distance >= totaldistance)
		{
			// Last step of the ten-win run, which records the Silverstreak count.
			StartCoroutine(winnertrack106());
		}
		// loseing end text
		if (circuitid == 106 && leader == false && distance >= totaldistance)
		{
			// A loss on the final step ends the run at SUmainmenu, like every other step.
			StartCoroutine("loosertrack106");
		}
		

		
		
	}
	
}
