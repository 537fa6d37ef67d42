using UnityEngine;

public class CarShowroom : MonoBehaviour {

	/// <summary>
	/// Set by its scene: the car picked in the showroom. GameManager reads it.
	/// </summary>
	public static int carindex;
}
