/*
 * Draws the outline of a target pattern as line segments and fades them in and out together.
 * CreateTargetLines adds one child line per exposed triangle edge, and Show and Hide set up a
 * colour fade that Update applies to every child LineRenderer. New lines start clear and take
 * colour from the next fade step.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	public GameObject TargetLinePrefab;

	float time;
	Color fromColor;
	Color toColor;
	/// <summary>
	/// Lets Show and Hide ignore calls that would restart a fade already heading the same way.
	/// </summary>
	bool visible;

	void Awake()
	{
		SetColor(new Color32(40, 40, 40, 0));
		time = 1;
		visible = false;
	}

	public void Show()
	{
		if (visible) return;

		fromColor = new Color32(40, 40, 40, 0);
		toColor = new Color32(40, 40, 40, 255);
		time = 0;
		visible = true;
	}

	public void Hide()
	{
		if (!visible) return;

		fromColor = new Color32(40, 40, 40, 255);
		toColor = new Color32(40, 40, 40, 0);
		time = 0;
		visible = false;
	}

	/// <summary>
	/// t[x, y, v] is 1 for target triangles. An edge is drawn only when the triangle on its other
	/// side is not in the target, so shared interior edges vanish and only the outline remains; a
	/// lone target triangle gets all three edges.
	/// </summary>
	public void CreateTargetLines(int[,,] t)
	{
		int xCount = 10;
		int yCount = 12;

		for (int x = 0; x < xCount; x++)
		{
			for (int y = 0; y < yCount; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					switch (v)
					{
					case 0:
						// At the grid edge there is no neighbour, so the outer edge is drawn.
						if (t[x, y, v] == 1 && (y == yCount - 1 || t[x, y + 1, 2] == 0)) CreateTargetLine(new Vector3(x + 1, y + 1), new Vector3(x, y + 1));
						// The two inner edges border the right and left triangles of the same
						// cell.
						if (t[x, y, v] == 1 && t[x, y, 1] == 0) CreateTargetLine(new Vector3(x + 0.5f, y + 0.5f), new Vector3(x + 1, y + 1));
						if (t[x, y, v] == 1 && t[x, y, 3] == 0) CreateTargetLine(new Vector3(x, y + 1), new Vector3(x + 0.5f, y + 0.5f));
						break;
					case 1:
						if (t[x, y, v] == 1 && (x == xCount - 1 || t[x + 1, y, 3] == 0)) CreateTargetLine(new Vector3(x + 1, y), new Vector3(x + 1, y + 1));
						if (t[x, y, v] == 1 && t[x, y, 0] == 0) CreateTargetLine(new Vector3(x + 1, y + 1), new Vector3(x + 0.5f, y + 0.5f));
						if (t[x, y, v] == 1 && t[x, y, 2] == 0) CreateTargetLine(new Vector3(x + 0.5f, y + 0.5f), new Vector3(x + 1, y));
						break;
					case 2:
						if (t[x, y, v] == 1 && (y == 0 || t[x, y - 1, 0] == 0)) CreateTargetLine(new Vector3(x, y), new Vector3(x + 1, y));
						if (t[x, y, v] == 1 && t[x, y, 1] == 0) CreateTargetLine(new Vector3(x + 1, y), new Vector3(x + 0.5f, y + 0.5f));
						if (t[x, y, v] == 1 && t[x, y, 3] == 0) CreateTargetLine(new Vector3(x + 0.5f, y + 0.5f), new Vector3(x, y));
						break;
					case 3:
						if (t[x, y, v] == 1 && (x == 0 || t[x - 1, y, 1] == 0)) CreateTargetLine(new Vector3(x, y + 1), new Vector3(x, y));
						if (t[x, y, v] == 1 && t[x, y, 0] == 0) CreateTargetLine(new Vector3(x + 0.5f, y + 0.5f), new Vector3(x, y + 1));
						if (t[x, y, v] == 1 && t[x, y, 2] == 0) CreateTargetLine(new Vector3(x, y), new Vector3(x + 0.5f, y + 0.5f));
						break;
					}
				}
			}
		}
	}

	public void CreateTargetLine(Vector3 p1, Vector3 p2)
	{
		// With useWorldSpace off, the end points are relative to this line, which keeps its world
		// position when parented below.
		GameObject line = Instantiate(TargetLinePrefab, new Vector3(0, 0, 4), Quaternion.identity) as GameObject;
        line.GetComponent<LineRenderer>().SetVertexCount(2);
        line.GetComponent<LineRenderer>().SetPosition(0, p1);
        line.GetComponent<LineRenderer>().SetPosition(1, p2);
        line.GetComponent<LineRenderer>().SetColors(Color.clear, Color.clear);
		line.GetComponent<LineRenderer>().useWorldSpace = false;
		line.transform.parent = transform;
	}

	void Update()
	{
		if (time < 1)
		{
			// Three per second gives about a third of a second per fade; Color.Lerp clamps the
			// overshoot.
			time += Time.deltaTime * 3;
			Color color = Color.Lerp(fromColor, toColor, time);
			SetColor(color);
		}
	}

	void SetColor(Color color)
	{
		LineRenderer[] lines = GetComponentsInChildren<LineRenderer>();
		foreach (LineRenderer line in lines)
		{
			line.SetColors(color, color);
		}
	}
}
