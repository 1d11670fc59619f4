/*
 * Fades a layer's material colour towards a target over about a third of a second, while Show
 * jumps straight to the main colour.
 */
using UnityEngine;

public class SheetLayer : MonoBehaviour {
	Color MainColor;
	Color CurrentColor;
	Color TargetColor;
	/// <summary>
	/// Fade progress from 0 to 1, rising by three per second; Update stops changing the colour once
	/// it reaches 1.
	/// </summary>
	float time;

	public void SetMainColor(Color color)
	{
		MainColor = color;
	}

	public void Show()
	{
		GetComponent<Renderer>().material.color = MainColor;
		time = 1;
	}

	public void FadeIn()
	{
		CurrentColor = new Color(0, 0, 0, 0);
		TargetColor = MainColor;
		GetComponent<Renderer>().material.color = CurrentColor;
		time = 0;
	}

	public void FadeOut()
	{
		CurrentColor = GetComponent<Renderer>().material.color;
		TargetColor = new Color(0, 0, 0, 0);
		time = 0;
	}

	public void FadeToInactive()
	{
		CurrentColor = GetComponent<Renderer>().material.color;
		TargetColor = Color.grey;
		time = 0;
	}

	void Update()
	{
		if (time < 1)
		{
			time += Time.deltaTime * 3;
			// Color.Lerp clamps time, so the final step lands exactly on TargetColor.
			GetComponent<Renderer>().material.color = Color.Lerp(CurrentColor, TargetColor, time);
		}
	}
}
