/*
 * Holds the UI text that tutorial hints are written into.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialBox : MonoBehaviour {

	public Text text;
}
