using UnityEngine;

public class levelSelecterScript : MonoBehaviour {

	/// <summary>
	/// Set by its scene: the level picked in the level menu. GameManager reads it.
	/// </summary>
	public static int LevelSelected;
}
