/*
 * Shows hint arrows, corner markers and text for four hard-coded tutorial levels and fades them as
 * a group. Show builds the markers for a level and step, and OnMove checks each move's offset. A
 * matching move either advances the step, which hides and rebuilds after half a second, or ends
 * the tutorial by setting Step to -1 and hiding. Update applies the fade alpha to every marker and
 * both text boxes each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialWidget : MonoBehaviour {

	public GameObject TutorialObjectPrefab;
	public Sprite ArrowSmall;
	public Sprite ArrowLarge;
	public Sprite Corner;
	public TutorialBox TopTutorialBox;
	public TutorialBox BottomTutorialBox;

	int LevelIndex;
	/// <summary>
	/// -1 means no step is active; it is also the value after a level's final move.
	/// </summary>
	int Step = -1;
	FadeHandler Fade = new FadeHandler(1, 4);
	bool Visible;

	List<GameObject> objects = new List<GameObject>();

	void Start()
	{
	}

	void Update()
	{
		SetAlpha(Fade.Update());
	}

	void SetAlpha(float val)
	{
		foreach (GameObject go in objects)
		{
			Color color = go.GetComponent<Renderer>().material.color;
			color.a = val;
			go.GetComponent<Renderer>().material.color = color;
		}
		// Both boxes must carry a CanvasGroup for this to work.
		TopTutorialBox.GetComponent<CanvasGroup>().alpha = val;
		BottomTutorialBox.GetComponent<CanvasGroup>().alpha = val;
	}

	public void Show(int id, int step)
	{
		LevelIndex = id;
		Step = step;

		// Markers from the previous step are destroyed so each call shows only the current step's
		// set.
		foreach (GameObject o in objects)
		{
			Destroy(o.gameObject);
		}
		objects.Clear();

		TopTutorialBox.gameObject.SetActive(false);
		BottomTutorialBox.gameObject.SetActive(false);

		// Tutorial 1

		if (id == 0 && step == 0)
		{
			InstantiateTutorialObject(ArrowLarge, 5, 6, 0, 45, 1);
			InstantiateTutorialObject(Corner, 9, 10, 0, -90, 1);
			InstantiateTutorialObject(Corner, 5, 10, 0, 0, 1);
			InstantiateTutorialObject(Corner, 9, 6, 0, 180, 1);

			TopTutorialBox.gameObject.SetActive(true);
			TopTutorialBox.text.text = "Drag shape to fit target exactly";
		}

		// Tutorial 2

		if (id == 1 && step == 0)
		{
			InstantiateTutorialObject(ArrowSmall, 4.5f, 8.5f, 0, -45, 1.25f);
			InstantiateTutorialObject(Corner, 8, 9, 0, -90, 1);
			InstantiateTutorialObject(Corner, 8, 5, 0, -180, 1);
			InstantiateTutorialObject(Corner, 4, 5, 0, -270, 1);
		}
		else if (id == 1 && step == 1)
		{
			TopTutorialBox.gameObject.SetActive(true);
			TopTutorialBox.text.text = "Shapes can overlap to make exact fit";
		}

		// Tutorial 3

		if (id == 2 && step == 0)
		{
			InstantiateTutorialObject(ArrowSmall, 4.5f, 8.5f, 0, 226, 1.25f);
			InstantiateTutorialObject(Corner, 1, 7, 0, 45, 1);
			InstantiateTutorialObject(Corner, 5, 3, 0, 135, 1);
		}
		else if (id == 2 && step == 1)
		{
			TopTutorialBox.gameObject.SetActive(true);
			TopTutorialBox.text.text = "Different colors move independently";
		}

		// Tutorial 4

		if (id == 3 && step == 0)
		{
			InstantiateTutorialObject(ArrowSmall, 3.5f, 7.5f, 0, -45, 0.9f);
			InstantiateTutorialObject(Corner, 6, 8, 0, -90, 1);
			InstantiateTutorialObject(Corner, 6, 5, 0, -180, 1);
			InstantiateTutorialObject(Corner, 3, 5, 0, -270, 1);
		}
		else if (id == 3 && step == 1)
		{
			TopTutorialBox.gameObject.SetActive(true);
			TopTutorialBox.text.text = "Shapes of same color move together";
		}

		Fade.Show(1);
		// Alpha is set to zero now and later frames take it from the fade, so new markers start
		// transparent.
		SetAlpha(0);
		Visible = true;
	}

	public int GetStep() { return Step; }

	public void Hide()
	{
		if (Visible)
		{
			Fade.Hide(1);
			Visible = false;
		}
	}

	/// <summary>
	/// The expected moves are fixed offsets in grid cells. For example, level 0 is done when shape
	/// 0 moves by 4 in x and 4 in y.
	/// </summary>
	public void OnMove(int id, GameWidget.Point start, GameWidget.Point end)
	{
		// Example: in level 3, moving shape 0 from (5, 2) to (7, 0) gives dx 2 and dy -2, which at
		// step 0 advances to step 1.
		int dx = end.x - start.x;
		int dy = end.y - start.y;

		// Detect completion

		// Tutorial 1
		if (LevelIndex == 0 && id == 0 && dx == 4 && dy == 4)
		{
			Step = -1;
			Hide();
		}

		// Tutorial 2
		if (LevelIndex == 1 && Step == 0 && id == 0 && dx == 3 && dy == -3)
		{
			AdvanceStep();
		}
		else if (LevelIndex == 1 && id == 1 && dx == -3 && dy == 3)
		{
			Step = -1;
			Hide();
		}

		// Tutorial 3
		if (LevelIndex == 2 && Step == 0 && id == 1 && dx == -3 && dy == -3)
		{
			AdvanceStep();
		}
		else if (LevelIndex == 2 && id == 0 && dx == 4 && dy == 4)
		{
			Step = -1;
			Hide();
		}

		// Tutorial 4
		if (LevelIndex == 3 && Step == 0 && id == 0 && dx == 2 && dy == -2)
		{
			AdvanceStep();
		}
		else if (LevelIndex == 3 && id == 0 && dx == -1 && dy == 1)
		{
			Step = -1;
			Hide();
		}
	}

	public void SetStep(int step)
	{
		if (step == Step) return;

		Hide();
		Step = step;
		// The half-second delay lets the hide fade run before ShowDelayed rebuilds with the new
		// step.
		Invoke("ShowDelayed", 0.5f);
	}

	void AdvanceStep(int i = 1)
	{
		Hide();
		Step += i;
		Invoke("ShowDelayed", 0.5f);
	}

	void ShowDelayed()
	{
		Show(LevelIndex, Step);
	}

	void InstantiateTutorialObject(Sprite sprite, float x, float y, float ry = 0, float rz = 0, float s = 1)
	{
		// Placed at z -1 in world space; parenting afterwards keeps that world position.
		GameObject ob = Instantiate(TutorialObjectPrefab, new Vector3(x, y, -1), Quaternion.identity) as GameObject;
		ob.transform.localEulerAngles = new Vector3(0, ry, rz);
		ob.transform.localScale = new Vector3(s, s, 1);
		ob.transform.parent = this.transform;
		ob.GetComponent<SpriteRenderer>().sprite = sprite;

		objects.Add(ob);
	}

}
