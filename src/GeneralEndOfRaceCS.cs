using UnityEngine;

public class GeneralEndOfRaceCS : MonoBehaviour {
	
	/// <summary>
	/// positionFinished, 1 for first, 2 for second, etc.
	/// </summary>
	/// <param name="positionFinished">Position finished.</param>
	private void RaceFinished(int positionFinished){
		// Game_Manager.instance must already be set when a race ends.
		Game_Manager.instance._RaceFinished ();
	}
}
