using UnityEngine;

public class GameoverScript : MonoBehaviour {

	/// <summary>
	/// Set by its scene: the score of this run. GameManager reads it.
	/// </summary>
	public static int scores;
}
