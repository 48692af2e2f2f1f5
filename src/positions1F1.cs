using UnityEngine;
/// <summary>
/// Sits on the positions object. first is true while the player leads the race.
/// </summary>
public class positions1F1 : MonoBehaviour {
	public bool first;
}
