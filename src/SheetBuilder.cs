/*
 * Builds a renderable block from a shape made of grid triangles. Each grid cell is split into four
 * triangles that meet at its centre, indexed by v: 0 top, 1 right, 2 bottom, 3 left. CreateObject
 * calls CreateMesh, which calls AddTriToMesh once per triangle, and then shares that one mesh
 * between the collider and one coloured child layer per type.
 */
using UnityEngine;
using System.Collections.Generic;

public class SheetBuilder {

	/// <summary>
	/// A single triangle: grid cell x, y and the quadrant v inside that cell.
	/// </summary>
	public class Vert
	{
		public int x;
		public int y;
		public int v;

		public Vert(int x, int y, int v)
		{
			this.x = x;
			this.y = y;
			this.v = v;
		}
	}

	public class Shape
	{
		public List<Vert> points = new List<Vert>();
		/// <summary>
		/// Layer types present on the shape; CreateObject reads each as a 1-based index into its
		/// colour list, so type 1 takes cs[0].
		/// </summary>
		public List<int> type = new List<int>();
	}

	public static GameObject CreateObject(Shape s, List<Color> cs, bool init, Transform parent)
	{
		GameObject block = new GameObject("Block");
		block.transform.parent = parent;

		Mesh mesh = CreateMesh(s.points);
		Shader shader = Shader.Find("Custom/ZengramVertexLit");

		block.AddComponent<MeshCollider>();
		block.GetComponent<MeshCollider>().sharedMesh = mesh;
		block.AddComponent<Sheet>();

		foreach (int type in s.type)
		{
			GameObject layer = new GameObject("Layer");
			layer.AddComponent<MeshFilter>();
			layer.AddComponent<MeshRenderer>();
			layer.GetComponent<MeshFilter>().mesh = mesh;

			layer.GetComponent<Renderer>().material.shader = shader;

			layer.AddComponent<SheetLayer>();
			layer.GetComponent<SheetLayer>().SetMainColor(cs[type - 1]);
			// Set in world space before parenting, so higher types sit at smaller z: type 1 at z
			// 3, type 3 at z 1.
			layer.transform.position = new Vector3(0, 0, 4 - type);
			layer.transform.parent = block.transform;
		}

		block.transform.localPosition = new Vector3(0, 0, 1);
		block.transform.localScale = new Vector3(1, 1, 1);

		return block;
	}

	public static Mesh CreateMesh(List<Vert> points)
	{
		Mesh mesh = new Mesh();
		List<Vector3> vertices = new List<Vector3>();
		List<int> triangles = new List<int>();

		for (int i = 0; i < points.Count; i++)
		{
			AddTriToMesh(vertices, triangles, points[i]);
		}
		// Unity checks triangle indices against the current vertex array, so vertices are assigned
		// before triangles.
		mesh.vertices = vertices.ToArray();

		// Create UVs
		Vector2[] uvs = new Vector2[mesh.vertices.Length];
		for (int i = 0; i < uvs.Length; i++)
		{
			uvs[i] = new Vector2(mesh.vertices[i].x, mesh.vertices[i].z);
		}
		mesh.uv = uvs;
		mesh.triangles = triangles.ToArray();
		
		mesh.RecalculateNormals();
		return mesh;
	}

	public static void AddTriToMesh(List<Vector3> vertices, List<int> triangles, Vert p)
	{
// Index of the first of three new vertices; triangles share no vertices. For Vert(2, 3, 0) this
// adds (3, 4), (2.5, 3.5) and (2, 4), all at z 0.
int st = vertices.Count;

		switch (p.v)
		{
		case 0:
			vertices.Add(new Vector3(p.x + 1, p.y + 1, 0));
			vertices.Add(new Vector3(p.x + 0.5f, p.y + 0.5f, 0));
			vertices.Add(new Vector3(p.x, p.y + 1, 0));
			break;
		case 1:
			vertices.Add(new Vector3(p.x + 1, p.y, 0));
			vertices.Add(new Vector3(p.x + 0.5f, p.y + 0.5f, 0));
			vertices.Add(new Vector3(p.x + 1, p.y + 1, 0));
			break;
		case 2:
			vertices.Add(new Vector3(p.x + 0, p.y + 0, 0));
			vertices.Add(new Vector3(p.x + 0.5f, p.y + 0.5f, 0));
			vertices.Add(new Vector3(p.x + 1, p.y + 0, 0));
			break;
		case 3:
			vertices.Add(new Vector3(p.x, p.y + 1, 0));
			vertices.Add(new Vector3(p.x + 0.5f, p.y + 0.5f, 0));
			vertices.Add(new Vector3(p.x, p.y, 0));
			break;
		}

		triangles.Add(st);
		triangles.Add(st + 1);
		triangles.Add(st + 2);
	}

}
