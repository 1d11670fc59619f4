/*
 * Its only method has an empty body, so calling it changes nothing.
 */
using UnityEngine;

public class PlayerData
{
	public void SetCurrentLevelIndex(int index) {
	}
	

	
}
