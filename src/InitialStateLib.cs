/*
 * Fills a caller-supplied list with a fixed sequence of puzzle levels built in code. Each block
 * creates a fresh Level, names it, stamps box, triangle or diamond shapes onto it with AddSheet
 * and a sheet type of 1 or 2, then appends it, so list order is the order written here. No offset
 * is set on these levels, so every shape lands at the coordinates given, on a grid of 10 by 12
 * cells, each split into four sub-cells.
 */
using System.Collections.Generic;
using UnityEngine;

public class InitialStateLib
{
	/// <summary>
	/// Appends to the list rather than replacing its contents, so calling this twice adds every
	/// level twice; a null list throws at the first Add.
	/// </summary>
	public static void InitializeInitialStateSet(List<Level> levels)
	{
		
		Level l = new Level();
		l.SetName("T1-1");
		// A 4 by 4 box at (1,2) covers cells x 1 to 4 and y 2 to 5, all four sub-cells of each,
		// and puts type 1 into their lists.
		l.AddSheet(new Level.LevelBoxShape(1,2,4,4),1);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T1-2");
		l.AddSheet(new Level.LevelBoxShape(5,6,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(1,2,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T1-3");
		l.AddSheet(new Level.LevelBoxShape(6,7,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(0,1,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T1-4");
		l.AddSheet(new Level.LevelBoxShape(5,7,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(1,1,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T1-5");
		// Box (6,8,4,4) reaches x 9 and y 11, the last column and row of the grid, while (0,0,4,4)
		// sits in the opposite corner.
		l.AddSheet(new Level.LevelBoxShape(6,8,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(0,0,4,4),2);
		levels.Add(l);
		
		l = new Level ();
		l.SetName("T1-6");
		l.AddSheet(new Level.LevelBoxShape(5,6,4,4),1);
		// Both sheets here share type 1 and don't overlap, whereas T1-2 gives the same second box
		// type 2.
		l.AddSheet(new Level.LevelBoxShape(1,2,4,4),1);
		levels.Add (l);

		l = new Level();
		l.SetName("T1-7");
		l.AddSheet(new Level.LevelBoxShape(1,6,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(5,2,4,4),1);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T1-8");
		// Height-2 boxes: type 1 at y 6 to 7 and type 2 at y 8 to 9 sit one above the other
		// without sharing cells, and the same pattern repeats at x 5 to 8.
		l.AddSheet(new Level.LevelBoxShape(1,6,4,2),1);
		l.AddSheet(new Level.LevelBoxShape(1,8,4,2),2);
		l.AddSheet(new Level.LevelBoxShape(5,2,4,2),1);
		l.AddSheet(new Level.LevelBoxShape(5,4,4,2),2);
		levels.Add(l);
		
		l = new Level ();
		l.SetName("T1-9");
		l.AddSheet(new Level.LevelBoxShape(1,0,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(3,4,4,4),1);
		// The same box is added with type 1 and then type 2, so each sub-cell in x 3 to 6, y 4 to
		// 7 ends with the list [2, 1], since AddSheet keeps lists in descending order.
		l.AddSheet(new Level.LevelBoxShape(3,4,4,4),2);
		l.AddSheet(new Level.LevelBoxShape(5,8,4,4),2);
		levels.Add (l);

		l = new Level();
		l.SetName("T2-1");
		// This triangle and the rotation-3 one on the same box (1,6) split it along x+y = 10: on
		// that line, for example cell (1,9), sub-cells 0 and 1 get type 1 and sub-cells 2 and 3
		// get type 2.
		l.AddSheet(new Level.LevelTriangleShape(1,6,4,4,1),1);
		l.AddSheet(new Level.LevelTriangleShape(5,6,4,4,1),2);
		l.AddSheet(new Level.LevelTriangleShape(1,6,4,4,3),2);
		l.AddSheet(new Level.LevelTriangleShape(1,2,4,4,3),1);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T2-2");
		l.AddSheet(new Level.LevelTriangleShape(5,7,4,4,1),1);
		l.AddSheet(new Level.LevelTriangleShape(1,1,4,4,3),1);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T3-1");
		// A 4 by 4 diamond is four 2 by 2 triangles, one per quadrant; this one spans x 4 to 7, y
		// 7 to 10.
		l.AddSheet(new Level.LevelDiamondShape(4,7,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(6,5,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(2,3,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(0,1,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T3-2");
		l.AddSheet(new Level.LevelDiamondShape(1,8,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(3,6,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(3,2,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(1,0,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T3-3");
		l.AddSheet(new Level.LevelDiamondShape(0,8,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(2,6,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(6,2,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(4,0,4,4),2);
		levels.Add(l);
		
		l = new Level();
		l.SetName("T3-4");
		l.AddSheet(new Level.LevelDiamondShape(2,7,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(4,5,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(2,3,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(4,1,4,4),2);
		levels.Add(l);

		l = new Level ();
		l.SetName("T4-1");
		// Three 3 by 3 type-1 boxes that share no cells; (6,5) covers x 6 to 8, y 5 to 7.
		l.AddSheet(new Level.LevelBoxShape(6,5,3,3),1);
		l.AddSheet(new Level.LevelBoxShape(3,2,3,3),1);
		l.AddSheet(new Level.LevelBoxShape(1,7,3,3),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T4-2");
		l.AddSheet(new Level.LevelBoxShape(0,0,3,3),1);
		l.AddSheet(new Level.LevelBoxShape(3,3,3,3),1);
		l.AddSheet(new Level.LevelBoxShape(6,6,3,3),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName ("T4-3");
		l.AddSheet (new Level.LevelBoxShape (1, 2, 3, 3), 1);
		l.AddSheet (new Level.LevelBoxShape (1, 7, 3, 3), 1);
		l.AddSheet (new Level.LevelBoxShape (6, 7, 3, 3), 1);
		l.AddSheet (new Level.LevelBoxShape (6, 2, 3, 3), 1);
		levels.Add (l);

		l = new Level ();
		l.SetName("T5-1");
		// Six 2 by 2 type-1 boxes: three form an L filling x 0 to 3, y 0 to 3, and three an L
		// filling x 6 to 9, y 8 to 11.
		l.AddSheet(new Level.LevelBoxShape(0,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(0,2,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(2,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(6,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,8,2,2),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T5-2");
		l.AddSheet(new Level.LevelBoxShape(0,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(0,2,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(2,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(6,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,2,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,0,2,2),1);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T5-3");
		l.AddSheet (new Level.LevelBoxShape (0, 0, 2, 2), 1);
		l.AddSheet (new Level.LevelBoxShape (0, 2, 2, 2), 1);
		l.AddSheet (new Level.LevelBoxShape (2, 0, 2, 2), 1);
		l.AddSheet (new Level.LevelBoxShape (4, 4, 2, 2), 1);
		l.AddSheet (new Level.LevelBoxShape (4, 6, 2, 2), 1);
		l.AddSheet (new Level.LevelBoxShape (6, 4, 2, 2), 1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T5-4");
		l.AddSheet(new Level.LevelBoxShape(0,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(0,2,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(2,0,2,2),1);
		// T5-4 combines four such L groups, so its twelve boxes reach all four corners of the 10
		// by 12 grid.
		l.AddSheet(new Level.LevelBoxShape(0,8,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(0,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(2,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(6,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,10,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,8,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(6,0,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,2,2,2),1);
		l.AddSheet(new Level.LevelBoxShape(8,0,2,2),1);
		levels.Add (l);

		l = new Level ();
		l.SetName("T6-1");
		// Diamonds at (1,2) and (5,2) each get type 1 and then type 2, so their sub-cells hold [2,
		// 1]; (1,6) and (5,6) get one type each.
		l.AddSheet(new Level.LevelDiamondShape(1,2,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(5,2,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(1,2,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(5,2,4,4),2);
		l.AddSheet(new Level.LevelDiamondShape(1,6,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(5,6,4,4),2);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T7-1");
		// Shapes of different kinds can share a level: the diamond fills y 2 to 5 and the box y 6
		// to 9 in columns 3 to 6.
		l.AddSheet(new Level.LevelDiamondShape(3,2,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(3,6,4,4),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T8-1");
		l.AddSheet(new Level.LevelBoxShape(5,6,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(1,2,4,4),1);
		// This box overlaps (1,2) at x 3 to 4, y 4 to 5 and (5,6) at x 5 to 6, y 6 to 7; those
		// sub-cells get [1, 1], one entry per covering sheet even for the same type.
		l.AddSheet(new Level.LevelBoxShape(3,4,4,4),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T8-2");
		l.AddSheet(new Level.LevelBoxShape(2,3,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(4,5,4,4),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T9-1");
		// Three diamonds stacked in columns 3 to 6 fill y 0 to 11, the full grid height.
		l.AddSheet(new Level.LevelDiamondShape(3,0,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(3,4,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(3,8,4,4),1);
		levels.Add (l);
		
		l = new Level ();
		l.SetName("T9-2");
		l.AddSheet(new Level.LevelDiamondShape(3,2,4,4),1);
		l.AddSheet(new Level.LevelDiamondShape(3,6,4,4),1);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T10-1");
		l.AddSheet (new Level.LevelBoxShape (1, 1, 4, 4), 1);
		l.AddSheet (new Level.LevelBoxShape (5, 3, 4, 4), 1);
		l.AddSheet (new Level.LevelBoxShape (1, 5, 4, 4), 2);
		l.AddSheet (new Level.LevelBoxShape (5, 7, 4, 4), 2);
		levels.Add (l);

		l = new Level ();
		l.SetName("T11-1");
		// An 8 by 8 rotation-1 triangle at (0,0): cells with x+y above 7 are fully covered, and on
		// the line x+y = 7 only sub-cells 0 and 1.
		l.AddSheet(new Level.LevelTriangleShape(0,0,8,8,1),1);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T12-1");
		l.AddSheet (new Level.LevelTriangleShape (1, 7, 4, 4, 1),2);
		l.AddSheet (new Level.LevelTriangleShape (5, 7, 4, 4, 0), 2);
		l.AddSheet (new Level.LevelTriangleShape (1, 1, 4, 4, 2), 2);
		l.AddSheet (new Level.LevelTriangleShape (5, 1, 4, 4, 3), 2);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T13-1");
		// These 6 by 6 boxes would reach row 12 and column 10; AddSheet only visits cells inside
		// the 10 by 12 grid, so those parts add nothing.
		l.AddSheet (new Level.LevelTriangleShape (1, 7, 6, 6, 1),2);
		l.AddSheet (new Level.LevelTriangleShape (5, 7, 6, 6, 0), 2);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T14-1");
		l.AddSheet (new Level.LevelBoxShape (3, 2, 2, 2), 2);
		l.AddSheet (new Level.LevelBoxShape (1, 4, 2, 2), 2);
		l.AddSheet (new Level.LevelBoxShape (3, 6, 2, 2), 2);
		l.AddSheet (new Level.LevelBoxShape (5, 4, 2, 2), 2);
		l.AddSheet (new Level.LevelBoxShape (5, 8, 2, 2), 2);
		l.AddSheet (new Level.LevelBoxShape (7, 6, 2, 2), 2);
		levels.Add (l);

		l = new Level ();
		l.SetName ("T15-1");
		l.AddSheet (new Level.LevelBoxShape (5, 0, 4, 4), 1);
		// The type-1 box sits at y 0 to 3 and the rotation-0 triangle at x 6 to 9, y 7 to 10, so
		// the two types share no cell here.
		l.AddSheet (new Level.LevelTriangleShape (6, 7, 4, 4, 0), 2);
		levels.Add (l);
	}
}
