/*
 * Spawns one centred text letter per character of word, and shows or hides them all with
 * per-letter random delays.
 */
using UnityEngine;
using System.Collections.Generic;

public class TitleWidget : MonoBehaviour {

	public GameObject TitleLetterPrefab;
	public string word;
	public int size;
	public float spacing;

	List<GameObject> titleLetters = new List<GameObject>();

	void Awake()
	{
		for (int i = 0; i < word.Length; i++)
		{
			GameObject titleLetter = Instantiate(TitleLetterPrefab) as GameObject;
			titleLetter.transform.parent = this.transform;
			// Centres the row on the widget: for five letters with spacing 2, startPos is -4 and
			// letters sit at -4, -2, 0, 2 and 4.
			float startPos = (word.Length - 1) * spacing / -2.0f;
			float letterPos = startPos + i * spacing;
			
			titleLetter.transform.localPosition = new Vector3(letterPos, 0, 0);
			titleLetter.GetComponent<TextMesh>().text = word.Substring(i, 1);
			titleLetter.GetComponent<TextMesh>().fontSize = size;
			titleLetter.name = "TitleLetter";

			titleLetters.Add(titleLetter);
		}
	}

	void Update()
	{
	}

	public void Show()
	{
		foreach (GameObject letter in titleLetters)
		{
			letter.GetComponent<TitleLetter>().ShowRandom();
		}
	}

	public void Hide()
	{
		foreach (GameObject letter in titleLetters)
		{
			letter.GetComponent<TitleLetter>().HideRandom();
		}
	}
}
