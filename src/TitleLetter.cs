/*
 * Sets one title letter's text alpha each frame from a FadeHandler, with helpers that show it
 * briefly or after a random delay.
 */
using UnityEngine;
using System;

public class TitleLetter : MonoBehaviour {
	FadeHandler fade = new FadeHandler(0.5f, 4);

	void Start()
	{
	}

	void Update()
	{
		float alpha = fade.Update();
		Color color = GetComponent<TextMesh>().color;
		color.a = alpha;
		GetComponent<TextMesh>().color = color;
	}

	public void ShowBrief()
	{
		fade.Start(1);
		// Cancelling first makes repeated calls push the hide back rather than stack hides.
		CancelInvoke("Hide");
		Invoke("Hide", 0.85f);
	}

	public void ShowRandom()
	{
		Invoke("Show", UnityEngine.Random.Range(0.5f, 1.5f));
	}

	public void Show()
	{
		fade.Show(1);
	}

	public void HideRandom()
	{
		CancelInvoke("Show");
		Invoke("Hide", UnityEngine.Random.Range(0.0f, 0.2f));
	}

	public void Hide()
	{
		fade.Hide(1);
	}
}
