using UnityEngine;
/// <summary>
/// Sits on the player car. release is the value the progression script sets to 9 for single
/// races and consecutive-win mode.
/// </summary>
public class releasecars : MonoBehaviour {
	public int release;
}
