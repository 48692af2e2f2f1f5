using UnityEngine;
/// <summary>
/// Sits on the player car and counts its laps. The progression script compares lap with
/// totaldistance to tell when the race is over.
/// </summary>
public class LapCounter : MonoBehaviour {
	public int lap;
}
