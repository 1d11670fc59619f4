/*
 * Builds the whole level list in order: four tutorial levels made by hand, then 118 levels that
 * each start from a copy of one of InitialStateLib's layouts and add their own targets and
 * solution. The layouts are walked in index order 0 to 33 three times and then 0 to 15, so one
 * layout feeds up to four levels, and list order is not name order (1-10 follows 15-1). Each
 * level's move allowance equals the number of solution moves listed for it, so a solution leaves
 * no spare move. A solution move is (piece id, dx, dy) in play order. GameWidget re-cuts the
 * pieces after every move, so each id after the first is read against the pieces as they stand
 * after the moves before it.
 */
using System.Collections.Generic;

/// <summary>
/// The levels, one for each id of LevelSequence.InitializeOrdered: the four tutorial levels, then
/// InitialStateLib's layouts in turn, each with its target and a solution in play order.
/// </summary>
public partial class LevelLib
{
	/// <summary>
	/// Appends to levels without clearing it; counting from an empty list, the tutorials take
	/// indices 0 to 3 and the last level, 4-10, takes index 121.
	/// </summary>
	void Initialize()
	{
		// Tutorial levels are built directly: the id goes to the constructor, the colour scheme is
		// set by hand (0 to 3 in turn), and sheets are added here instead of coming from a layout.
		Level l = new Level("c11d3efc");
		l.SetName("0-1");
		l.SetMoves(1);
		l.SetColorSchemeId(0);
		l.AddSheet(new Level.LevelBoxShape(1,2,4,4),1);
		l.AddTarget(new Level.LevelBoxShape(5,6,4,4));
		// The target's first two arguments are the sheet's plus this move's offsets: 1+4=5 and
		// 2+4=6.
		l.AddSolutionMove(new Solver.Move(0,4,4));
		levels.Add(l);

		// l is only a variable; each new Level is a separate object, so the level just added stays
		// in the list as it was.
		l = new Level("7df28beb");
		l.SetName("0-2");
		l.SetMoves(2);
		l.SetColorSchemeId(1);
		l.AddSheet(new Level.LevelBoxShape(1,8,4,4),1);
		l.AddSheet(new Level.LevelBoxShape(7,2,3,3),2);
		l.AddTarget(new Level.LevelBoxShape(4,5,4,4));
		// Both pieces end on the target's first two arguments: (1,8)+(3,-3) and (7,2)+(-3,3) both
		// give (4,5). CheckVictory only asks whether a triangle is covered, so the overlap costs
		// nothing.
		l.AddSolutionMove(new Solver.Move(0,3,-3));
		l.AddSolutionMove(new Solver.Move(1,-3,3));
		levels.Add(l);

		l = new Level("64e694dd");
		l.SetName("0-3");
		l.SetMoves(2);
		l.SetColorSchemeId(2);
		l.AddSheet(new Level.LevelBoxShape(0,1,3,3),1);
		l.AddSheet(new Level.LevelBoxShape(4,8,3,3),2);
		l.AddTarget(new Level.LevelBoxShape(1,5,6,3));
		// Ids name pieces, not turns: piece 1 plays first here. Its sheet's (4,8) plus (-3,-3) is
		// (1,5), the target's first two arguments, and piece 0's (0,1) plus (4,4) is (4,5).
		l.AddSolutionMove(new Solver.Move(1,-3,-3));
		l.AddSolutionMove(new Solver.Move(0,4,4));
		levels.Add(l);

		l = new Level("024f39bd");
		l.SetName("0-4");
		l.SetMoves(2);
		l.SetColorSchemeId(3);
		l.AddSheet(new Level.LevelBoxShape(2,8,3,1),1);
		l.AddSheet(new Level.LevelBoxShape(4,4,3,2),1);
		l.AddTarget(new Level.LevelBoxShape(3,5,3,3));
		l.AddSolutionMove(new Solver.Move(0,2,-2));
		// Piece 0 again: the second id is looked up in the pieces GameWidget re-cut after the
		// first move, so it need not be the sheet that was added first.
		l.AddSolutionMove(new Solver.Move(0,-1,1));
		levels.Add(l);

		// The other levels start from InitialStateLib's layouts, taken in turn.
		List<Level> layouts = new List<Level>();
		// Fills the local list; the indexing below reaches layouts[33], so it must end up with at
		// least 34 entries, or the first index past its end throws.
		InitialStateLib.InitializeInitialStateSet(layouts);

		l = AddLayoutLevel(layouts[0], "22c0c488", "1-1", 1);
		// CheckVictory compares every covered triangle with the target, so a target has to
		// describe the whole end state, pieces left unmoved included.
		l.AddTarget(new Level.LevelBoxShape(4,7,4,4));
		// Layout 0 returns as 1-10, 1-19 and 1-28; in all four, the target's first two arguments
		// minus piece 0's offsets give (1,2), here 4-3 and 7-5.
		l.AddSolutionMove(new Solver.Move(0,3,5));

		l = AddLayoutLevel(layouts[1], "e0c5d3b7", "1-2", 1);
		l.AddTarget(new Level.LevelBoxShape(5,4,4,6));
		l.AddSolutionMove(new Solver.Move(0,4,2));

		l = AddLayoutLevel(layouts[2], "4702ce3c", "1-3", 1);
		l.AddTarget(new Level.LevelBoxShape(6,7,4,5));
		l.AddSolutionMove(new Solver.Move(0,6,7));

		l = AddLayoutLevel(layouts[3], "6464f65a", "1-4", 1);
		l.AddTarget(new Level.LevelBoxShape(5,7,5,4));
		l.AddSolutionMove(new Solver.Move(0,5,6));

		l = AddLayoutLevel(layouts[4], "231a8b21", "1-5", 1);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,5));
		// TestMove keeps every vertex inside 0..9 by 0..11, so offsets of -6 and -7 pass only if
		// all of piece 1's vertices have x of at least 6 and y of at least 7.
		l.AddSolutionMove(new Solver.Move(1,-6,-7));

		l = AddLayoutLevel(layouts[5], "314f7a75", "1-6", 1);
		l.AddTarget(new Level.LevelBoxShape(5,6,4,5));
		l.AddSolutionMove(new Solver.Move(0,4,5));

		l = AddLayoutLevel(layouts[6], "da783cc1", "1-7", 1);
		l.AddTarget(new Level.LevelBoxShape(5,2,4,5));
		l.AddSolutionMove(new Solver.Move(0,4,-3));

		l = AddLayoutLevel(layouts[7], "a507da9a", "1-8", 1);
		l.AddTarget(new Level.LevelBoxShape(1,6,4,4));
		// Two targets but one move: after it, the covered triangles must be exactly those both
		// target shapes mark together.
		l.AddTarget(new Level.LevelBoxShape(3,4,6,2));
		l.AddSolutionMove(new Solver.Move(2,-2,2));

		l = AddLayoutLevel(layouts[8], "76c4c699", "1-9", 1);
		l.AddTarget(new Level.LevelBoxShape(3,4,4,4));
		l.AddTarget(new Level.LevelBoxShape(5,8,4,4));
		l.AddSolutionMove(new Solver.Move(0,4,8));

		l = AddLayoutLevel(layouts[9], "232cd836", "2-1", 1);
		l.AddTarget(new Level.LevelBoxShape(1,6,4,4));
		// First level to mix target kinds; the triangle shape takes a fifth argument that the box
		// shape does not.
		l.AddTarget(new Level.LevelTriangleShape(5,6,4,4,1));
		l.AddSolutionMove(new Solver.Move(0,0,4));

		l = AddLayoutLevel(layouts[10], "99eb8dff", "2-2", 1);
		l.AddTarget(new Level.LevelTriangleShape(0,1,4,4,1));
		l.AddTarget(new Level.LevelTriangleShape(1,1,4,4,3));
		l.AddSolutionMove(new Solver.Move(1,-5,-6));

		l = AddLayoutLevel(layouts[11], "cffd0481", "3-1", 1);
		// Every level on layout 11 (3-1, 3-5, 3-9 and 3-13) uses diamond targets only.
		l.AddTarget(new Level.LevelDiamondShape(3,4,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,7,4,4));
		l.AddTarget(new Level.LevelDiamondShape(6,5,4,4));
		l.AddSolutionMove(new Solver.Move(0,3,3));

		l = AddLayoutLevel(layouts[12], "c5541697", "3-2", 1);
		l.AddTarget(new Level.LevelDiamondShape(1,0,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,3,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,1,4,4));
		l.AddSolutionMove(new Solver.Move(1,1,-5));

		l = AddLayoutLevel(layouts[13], "5ea789c9", "3-3", 1);
		l.AddTarget(new Level.LevelDiamondShape(0,8,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,8,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,6,4,4));
		l.AddSolutionMove(new Solver.Move(1,-2,6));

		l = AddLayoutLevel(layouts[14], "303f9965", "3-4", 1);
		l.AddTarget(new Level.LevelDiamondShape(1,5,6,6));
		l.AddTarget(new Level.LevelDiamondShape(2,4,6,6));
		l.AddSolutionMove(new Solver.Move(0,-1,3));

		l = AddLayoutLevel(layouts[15], "fc3dd0dc", "4-1", 1);
		l.AddTarget(new Level.LevelBoxShape(6,3,3,5));
		l.AddTarget(new Level.LevelBoxShape(3,2,3,3));
		l.AddSolutionMove(new Solver.Move(0,5,-4));

		l = AddLayoutLevel(layouts[16], "be3c4a92", "4-2", 1);
		l.AddTarget(new Level.LevelBoxShape(4,6,5,3));
		l.AddTarget(new Level.LevelBoxShape(0,0,3,3));
		l.AddSolutionMove(new Solver.Move(1,1,3));

		l = AddLayoutLevel(layouts[17], "7411828f", "4-3", 1);
		l.AddTarget(new Level.LevelBoxShape(1,7,8,3));
		l.AddTarget(new Level.LevelBoxShape(6,2,3,3));
		l.AddSolutionMove(new Solver.Move(0,2,5));

		l = AddLayoutLevel(layouts[18], "6918e7cd", "5-1", 1);
		// Same target and same move as 1-3, but on layout 18 instead of layout 2; only the copied
		// starting sheets differ.
		l.AddTarget(new Level.LevelBoxShape(6,7,4,5));
		l.AddSolutionMove(new Solver.Move(0,6,7));

		l = AddLayoutLevel(layouts[19], "2c489911", "5-2", 1);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		l.AddSolutionMove(new Solver.Move(1,-6,0));

		l = AddLayoutLevel(layouts[20], "e1d71613", "5-3", 1);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		l.AddTarget(new Level.LevelBoxShape(0,0,2,6));
		l.AddSolutionMove(new Solver.Move(1,-4,-2));

		l = AddLayoutLevel(layouts[21], "205ac4af", "5-4", 1);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		l.AddTarget(new Level.LevelBoxShape(0,8,2,4));
		l.AddTarget(new Level.LevelBoxShape(6,10,4,2));
		l.AddTarget(new Level.LevelBoxShape(0,10,4,2));
		l.AddTarget(new Level.LevelBoxShape(8,8,2,2));
		l.AddSolutionMove(new Solver.Move(2,-6,0));

		l = AddLayoutLevel(layouts[22], "f2c32e24", "6-1", 1);
		l.AddTarget(new Level.LevelDiamondShape(1,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(1,6,4,4));
		l.AddTarget(new Level.LevelDiamondShape(5,2,4,4));
		// Id 3 means layout 22 must cut into at least four pieces, since TestMove and Move read
		// shapes[id] directly.
		l.AddSolutionMove(new Solver.Move(3,-4,0));

		l = AddLayoutLevel(layouts[23], "2dcb3d9e", "7-1", 1);
		l.AddTarget(new Level.LevelBoxShape(3,2,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));

		l = AddLayoutLevel(layouts[24], "72bfc337", "8-1", 1);
		l.AddTarget(new Level.LevelBoxShape(3,4,6,4));
		l.AddTarget(new Level.LevelBoxShape(5,4,4,6));
		l.AddSolutionMove(new Solver.Move(0,4,2));

		l = AddLayoutLevel(layouts[25], "0616e92b", "8-2", 1);
		l.AddTarget(new Level.LevelBoxShape(4,5,4,4));
		l.AddSolutionMove(new Solver.Move(0,2,2));

		l = AddLayoutLevel(layouts[26], "4d5038e9", "9-1", 1);
		l.AddTarget(new Level.LevelDiamondShape(3,0,4,4));
		l.AddTarget(new Level.LevelDiamondShape(3,8,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));

		l = AddLayoutLevel(layouts[27], "e4f370fc", "9-2", 1);
		l.AddTarget(new Level.LevelDiamondShape(3,2,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));

		l = AddLayoutLevel(layouts[28], "5a10fcee", "10-1", 1);
		l.AddTarget(new Level.LevelBoxShape(1,1,5,4));
		l.AddTarget(new Level.LevelBoxShape(5,3,5,4));
		l.AddSolutionMove(new Solver.Move(1,1,-4));

		l = AddLayoutLevel(layouts[29], "cc1e9f96", "11-1", 1);
		// On layout 29 the target's first two arguments equal the move's offsets in all three of
		// its levels: (2,2) here, (2,4) for 11-2 and (0,1) for 11-3.
		l.AddTarget(new Level.LevelTriangleShape(2,2,8,8,1));
		l.AddSolutionMove(new Solver.Move(0,2,2));

		l = AddLayoutLevel(layouts[30], "83fad027", "12-1", 1);
		l.AddTarget(new Level.LevelTriangleShape(1,1,4,4,2));
		l.AddTarget(new Level.LevelTriangleShape(6,0,4,4,0));
		l.AddTarget(new Level.LevelTriangleShape(2,0,4,4,1));
		l.AddTarget(new Level.LevelTriangleShape(5,1,4,4,3));
		l.AddSolutionMove(new Solver.Move(1,1,-7));

		// The first layout level with two moves; its opening id 4 needs at least five pieces from
		// layout 31 at the start.
		l = AddLayoutLevel(layouts[31], "718076ea", "13-1", 2);
		l.AddTarget(new Level.LevelTriangleShape(2,7,5,5,1));
		l.AddTarget(new Level.LevelTriangleShape(3,4,3,3,0));
		l.AddSolutionMove(new Solver.Move(4,-4,-5));
		l.AddSolutionMove(new Solver.Move(2,-1,-2));

		l = AddLayoutLevel(layouts[32], "bc054f92", "14-1", 1);
		l.AddTarget(new Level.LevelBoxShape(1,4,2,2));
		l.AddTarget(new Level.LevelBoxShape(3,6,2,2));
		l.AddTarget(new Level.LevelBoxShape(5,4,2,2));
		l.AddTarget(new Level.LevelBoxShape(5,8,2,2));
		l.AddTarget(new Level.LevelBoxShape(7,6,2,2));
		l.AddSolutionMove(new Solver.Move(1,4,4));

		// 15-1 closes the first pass over layouts 0 to 33; counting from an empty list it sits at
		// index 37 and gets scheme 37 % 12 = 1.
		l = AddLayoutLevel(layouts[33], "6f7f4171", "15-1", 2);
		l.AddTarget(new Level.LevelBoxShape(6,5,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-2));
		l.AddSolutionMove(new Solver.Move(0,1,5));

		// The second pass starts. On this layout 1-1 used move (3,5) and target (4,7); here it is
		// (3,3) and (4,5), both 2 lower in y.
		l = AddLayoutLevel(layouts[0], "95babc5d", "1-10", 1);
		l.AddTarget(new Level.LevelBoxShape(4,5,4,4));
		l.AddSolutionMove(new Solver.Move(0,3,3));

		l = AddLayoutLevel(layouts[1], "933e0e37", "1-11", 2);
		l.AddTarget(new Level.LevelBoxShape(2,3,4,4));
		// Piece 1 first, then piece 0 by (1,1); ShowHint follows this list in order and compares
		// the id, x and y of every move already played.
		l.AddSolutionMove(new Solver.Move(1,-4,-4));
		l.AddSolutionMove(new Solver.Move(0,1,1));

		l = AddLayoutLevel(layouts[2], "2c5b5a1d", "1-12", 2);
		l.AddTarget(new Level.LevelBoxShape(3,0,6,4));
		l.AddSolutionMove(new Solver.Move(0,5,-1));
		l.AddSolutionMove(new Solver.Move(1,-3,-7));

		l = AddLayoutLevel(layouts[3], "3583b9ad", "1-13", 2);
		l.AddTarget(new Level.LevelBoxShape(0,0,7,4));
		// Layout 3 takes piece 0 first and piece 1 second here, where 1-4 needed only one move of
		// piece 0 by (5,6).
		l.AddSolutionMove(new Solver.Move(0,-1,-1));
		l.AddSolutionMove(new Solver.Move(1,-2,-7));

		l = AddLayoutLevel(layouts[4], "5b8217b8", "1-14", 2);
		l.AddTarget(new Level.LevelBoxShape(0,3,4,4));
		l.AddSolutionMove(new Solver.Move(1,-6,-8));
		l.AddSolutionMove(new Solver.Move(0,0,3));

		l = AddLayoutLevel(layouts[5], "f2ab543a", "1-15", 2);
		l.AddTarget(new Level.LevelBoxShape(5,5,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,-4));
		l.AddSolutionMove(new Solver.Move(0,4,3));

		l = AddLayoutLevel(layouts[6], "b9e91fca", "1-16", 2);
		l.AddTarget(new Level.LevelBoxShape(3,8,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,4));
		l.AddSolutionMove(new Solver.Move(0,2,2));

		l = AddLayoutLevel(layouts[7], "133108e1", "1-17", 2);
		l.AddTarget(new Level.LevelBoxShape(3,2,6,4));
		l.AddSolutionMove(new Solver.Move(1,2,-4));
		l.AddSolutionMove(new Solver.Move(0,2,-4));

		l = AddLayoutLevel(layouts[8], "8a3fa519", "1-18", 2);
		l.AddTarget(new Level.LevelBoxShape(3,4,7,4));
		l.AddSolutionMove(new Solver.Move(0,5,4));
		l.AddSolutionMove(new Solver.Move(1,-1,-4));

		l = AddLayoutLevel(layouts[9], "ac4da8c3", "2-3", 2);
		l.AddTarget(new Level.LevelBoxShape(1,4,4,6));
		l.AddTarget(new Level.LevelTriangleShape(1,2,4,4,1));
		l.AddSolutionMove(new Solver.Move(0,0,2));
		// Id 4 plays after one move, so it is counted among the pieces re-cut from layout 9 once
		// piece 0 has moved by (0,2).
		l.AddSolutionMove(new Solver.Move(4,-4,-4));

		l = AddLayoutLevel(layouts[10], "6cb49c6e", "2-4", 2);
		l.AddTarget(new Level.LevelTriangleShape(3,7,4,4,1));
		l.AddTarget(new Level.LevelTriangleShape(6,6,4,4,3));
		l.AddSolutionMove(new Solver.Move(1,-2,0));
		l.AddSolutionMove(new Solver.Move(0,5,5));

		l = AddLayoutLevel(layouts[11], "acc98ecd", "3-5", 2);
		l.AddTarget(new Level.LevelDiamondShape(4,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(0,1,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,3,4,4));
		l.AddSolutionMove(new Solver.Move(1,-3,-5));
		l.AddSolutionMove(new Solver.Move(2,1,2));

		l = AddLayoutLevel(layouts[12], "f0107d96", "3-6", 2);
		l.AddTarget(new Level.LevelDiamondShape(1,0,4,4));
		l.AddTarget(new Level.LevelDiamondShape(5,0,4,4));
		l.AddSolutionMove(new Solver.Move(1,2,-6));
		l.AddSolutionMove(new Solver.Move(1,2,-2));

		l = AddLayoutLevel(layouts[13], "dabb1db5", "3-7", 2);
		l.AddTarget(new Level.LevelDiamondShape(0,4,4,4));
		l.AddTarget(new Level.LevelDiamondShape(0,8,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,4));
		l.AddSolutionMove(new Solver.Move(2,-2,-2));

		l = AddLayoutLevel(layouts[14], "1dfcfad9", "3-8", 2);
		l.AddTarget(new Level.LevelDiamondShape(3,5,6,6));
		l.AddTarget(new Level.LevelDiamondShape(4,4,6,6));
		l.AddSolutionMove(new Solver.Move(1,2,0));
		l.AddSolutionMove(new Solver.Move(0,1,3));

		l = AddLayoutLevel(layouts[15], "dca7a2b4", "4-4", 2);
		l.AddTarget(new Level.LevelBoxShape(3,0,3,5));
		l.AddSolutionMove(new Solver.Move(0,2,-7));
		l.AddSolutionMove(new Solver.Move(3,-3,-4));

		l = AddLayoutLevel(layouts[16], "ba341707", "4-5", 2);
		l.AddTarget(new Level.LevelBoxShape(3,3,3,4));
		// Offsets of -6 in both directions need all of piece 2's vertices at x and y of 6 or more.
		l.AddSolutionMove(new Solver.Move(2,-6,-6));
		l.AddSolutionMove(new Solver.Move(0,3,4));

		l = AddLayoutLevel(layouts[17], "5b84869e", "4-6", 2);
		l.AddTarget(new Level.LevelBoxShape(1,7,8,3));
		l.AddSolutionMove(new Solver.Move(0,2,5));
		l.AddSolutionMove(new Solver.Move(3,-2,5));

		l = AddLayoutLevel(layouts[18], "7f485b12", "5-5", 2);
		l.AddTarget(new Level.LevelBoxShape(1,8,4,4));
		// A y offset of 8 stays inside TestMove's 0..11 only when all of piece 0's vertices have y
		// of 3 or less.
		l.AddSolutionMove(new Solver.Move(0,1,8));
		l.AddSolutionMove(new Solver.Move(1,-5,0));

		l = AddLayoutLevel(layouts[19], "248afc80", "5-6", 2);
		l.AddTarget(new Level.LevelBoxShape(6,0,4,2));
		l.AddSolutionMove(new Solver.Move(0,6,0));
		l.AddSolutionMove(new Solver.Move(1,0,-2));

		l = AddLayoutLevel(layouts[20], "eb9521ee", "5-7", 2);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,-2));
		l.AddSolutionMove(new Solver.Move(2,1,-2));

		l = AddLayoutLevel(layouts[21], "5a57e1f7", "5-8", 2);
		l.AddTarget(new Level.LevelBoxShape(0,7,4,5));
		l.AddTarget(new Level.LevelBoxShape(6,7,4,5));
		l.AddSolutionMove(new Solver.Move(2,-6,7));
		// Both moves shift by 7 in y, so each piece's vertices must all have y of 4 or less when
		// it moves.
		l.AddSolutionMove(new Solver.Move(0,6,7));

		l = AddLayoutLevel(layouts[22], "68135a70", "6-2", 2);
		l.AddTarget(new Level.LevelDiamondShape(1,6,4,4));
		l.AddTarget(new Level.LevelDiamondShape(5,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,4,4,4));
		l.AddSolutionMove(new Solver.Move(0,1,2));
		l.AddSolutionMove(new Solver.Move(4,-4,0));

		l = AddLayoutLevel(layouts[23], "1811bc09", "7-2", 2);
		l.AddTarget(new Level.LevelBoxShape(0,2,4,4));
		l.AddSolutionMove(new Solver.Move(0,-3,0));
		l.AddSolutionMove(new Solver.Move(1,-3,-4));

		l = AddLayoutLevel(layouts[24], "b3cd2b1e", "8-3", 2);
		l.AddTarget(new Level.LevelBoxShape(1,2,4,4));
		l.AddTarget(new Level.LevelBoxShape(5,6,4,4));
		l.AddSolutionMove(new Solver.Move(3,2,2));
		l.AddSolutionMove(new Solver.Move(2,0,-2));

		l = AddLayoutLevel(layouts[25], "677d3fd0", "8-4", 2);
		l.AddTarget(new Level.LevelBoxShape(4,4,4,5));
		l.AddTarget(new Level.LevelBoxShape(2,10,2,2));
		l.AddSolutionMove(new Solver.Move(1,-2,5));
		l.AddSolutionMove(new Solver.Move(0,2,1));

		l = AddLayoutLevel(layouts[26], "a72d6043", "9-3", 2);
		l.AddTarget(new Level.LevelDiamondShape(3,6,4,4));
		l.AddTarget(new Level.LevelDiamondShape(3,8,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,4));
		l.AddSolutionMove(new Solver.Move(0,0,6));

		l = AddLayoutLevel(layouts[27], "8da80231", "9-4", 2);
		l.AddTarget(new Level.LevelDiamondShape(5,4,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(0,2,2));

		l = AddLayoutLevel(layouts[28], "d2e2f92c", "10-2", 2);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		l.AddTarget(new Level.LevelBoxShape(4,2,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(0,-1,-1));

		// Layout 29 keeps a one-move allowance in this pass while most of the other levels get
		// two.
		l = AddLayoutLevel(layouts[29], "1aaa2a1f", "11-2", 1);
		l.AddTarget(new Level.LevelTriangleShape(2,4,8,8,1));
		l.AddSolutionMove(new Solver.Move(0,2,4));

		l = AddLayoutLevel(layouts[30], "36d5ea6b", "12-2", 2);
		l.AddTarget(new Level.LevelTriangleShape(5,7,4,4,0));
		l.AddTarget(new Level.LevelTriangleShape(1,7,4,4,2));
		// These two triangle targets share their first four arguments and differ only in the
		// fifth.
		l.AddTarget(new Level.LevelTriangleShape(1,7,4,4,1));
		l.AddSolutionMove(new Solver.Move(0,0,6));
		l.AddSolutionMove(new Solver.Move(3,-3,1));

		l = AddLayoutLevel(layouts[31], "1085055f", "13-2", 2);
		l.AddTarget(new Level.LevelTriangleShape(5,7,5,5,0));
		l.AddTarget(new Level.LevelTriangleShape(5,9,3,3,1));
		l.AddSolutionMove(new Solver.Move(3,0,2));
		l.AddSolutionMove(new Solver.Move(0,3,0));

		l = AddLayoutLevel(layouts[32], "ed2d66a7", "14-2", 2);
		l.AddTarget(new Level.LevelBoxShape(3,2,2,6));
		l.AddTarget(new Level.LevelBoxShape(3,4,4,2));
		l.AddTarget(new Level.LevelBoxShape(7,6,2,2));
		l.AddSolutionMove(new Solver.Move(0,2,1));
		l.AddSolutionMove(new Solver.Move(4,-2,-5));

		l = AddLayoutLevel(layouts[33], "2592a833", "15-2", 2);
		l.AddTarget(new Level.LevelBoxShape(5,6,4,4));
		l.AddSolutionMove(new Solver.Move(0,0,6));
		l.AddSolutionMove(new Solver.Move(2,-1,-2));

		// The third pass; counting from an empty list 1-19 is index 72, and 72 % 12 = 0 starts the
		// colour schemes over.
		l = AddLayoutLevel(layouts[0], "6283d582", "1-19", 1);
		l.AddTarget(new Level.LevelBoxShape(1,5,4,4));
		l.AddSolutionMove(new Solver.Move(0,0,3));

		l = AddLayoutLevel(layouts[1], "12012823", "1-20", 2);
		l.AddTarget(new Level.LevelBoxShape(5,3,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,-4));
		l.AddSolutionMove(new Solver.Move(0,4,1));

		l = AddLayoutLevel(layouts[2], "d6dc1fb8", "1-21", 2);
		l.AddTarget(new Level.LevelBoxShape(3,0,4,7));
		l.AddSolutionMove(new Solver.Move(0,3,-1));
		l.AddSolutionMove(new Solver.Move(1,-3,-4));

		// First allowance of three: MovesLeft starts at 3, and TestMove refuses a fourth move.
		l = AddLayoutLevel(layouts[3], "561d2a70", "1-22", 3);
		l.AddTarget(new Level.LevelBoxShape(4,1,3,4));
		l.AddSolutionMove(new Solver.Move(1,-1,-6));
		l.AddSolutionMove(new Solver.Move(0,3,0));
		// Three moves on pieces 1, 0 and 2; a hint after two moves also checks that they were
		// pieces 1 and 0 with exactly these offsets.
		l.AddSolutionMove(new Solver.Move(2,-3,0));

		l = AddLayoutLevel(layouts[4], "8a82a9f0", "1-23", 2);
		l.AddTarget(new Level.LevelBoxShape(2,3,6,4));
		l.AddSolutionMove(new Solver.Move(1,-2,-5));
		l.AddSolutionMove(new Solver.Move(0,2,3));

		l = AddLayoutLevel(layouts[5], "90b2cc75", "1-24", 3);
		l.AddTarget(new Level.LevelBoxShape(1,2,3,4));
		l.AddSolutionMove(new Solver.Move(1,-5,-4));
		l.AddSolutionMove(new Solver.Move(2,-3,0));
		l.AddSolutionMove(new Solver.Move(0,3,0));

		l = AddLayoutLevel(layouts[6], "f502a2af", "1-25", 2);
		l.AddTarget(new Level.LevelBoxShape(5,5,5,4));
		l.AddSolutionMove(new Solver.Move(1,1,3));
		l.AddSolutionMove(new Solver.Move(0,4,-1));

		l = AddLayoutLevel(layouts[7], "7139dd18", "1-26", 3);
		l.AddTarget(new Level.LevelBoxShape(0,2,9,2));
		l.AddSolutionMove(new Solver.Move(0,4,-2));
		l.AddSolutionMove(new Solver.Move(2,-2,-2));
		l.AddSolutionMove(new Solver.Move(0,-1,-6));

		l = AddLayoutLevel(layouts[8], "342ffac4", "1-27", 3);
		l.AddTarget(new Level.LevelBoxShape(2,2,6,4));
		l.AddTarget(new Level.LevelBoxShape(3,0,4,2));
		l.AddSolutionMove(new Solver.Move(0,2,0));
		l.AddSolutionMove(new Solver.Move(1,1,-2));
		l.AddSolutionMove(new Solver.Move(3,-3,-6));

		l = AddLayoutLevel(layouts[9], "153472d4", "2-5", 3);
		l.AddTarget(new Level.LevelTriangleShape(0,0,4,4,1));
		l.AddTarget(new Level.LevelTriangleShape(1,2,4,4,3));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(2,-4,0));
		l.AddSolutionMove(new Solver.Move(1,-1,-6));

		l = AddLayoutLevel(layouts[10], "87ee073e", "2-6", 3);
		l.AddTarget(new Level.LevelBoxShape(5,8,4,3));
		l.AddSolutionMove(new Solver.Move(0,4,7));
		l.AddSolutionMove(new Solver.Move(2,3,-3));
		l.AddSolutionMove(new Solver.Move(3,-1,3));

		l = AddLayoutLevel(layouts[11], "a8bb1124", "3-9", 3);
		l.AddTarget(new Level.LevelDiamondShape(0,1,4,4));
		l.AddTarget(new Level.LevelDiamondShape(5,4,4,4));
		l.AddSolutionMove(new Solver.Move(1,-4,-2));
		l.AddSolutionMove(new Solver.Move(2,-2,-2));
		// An x offset of 5 needs all of piece 1's vertices at x 4 or less to pass TestMove.
		l.AddSolutionMove(new Solver.Move(1,5,-1));

		l = AddLayoutLevel(layouts[12], "cbc0bf97", "3-10", 3);
		l.AddTarget(new Level.LevelDiamondShape(3,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(6,4,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(0,2,2));
		l.AddSolutionMove(new Solver.Move(0,5,0));

		l = AddLayoutLevel(layouts[13], "7f560781", "3-11", 3);
		l.AddTarget(new Level.LevelDiamondShape(2,7,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,4,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,4,4,4));
		l.AddSolutionMove(new Solver.Move(0,4,-4));
		// Offsets (-4,5) need piece 2's vertices at x of 4 or more and y of 6 or less.
		l.AddSolutionMove(new Solver.Move(2,-4,5));
		l.AddSolutionMove(new Solver.Move(1,-2,4));

		l = AddLayoutLevel(layouts[14], "c5d50814", "3-12", 3);
		l.AddTarget(new Level.LevelDiamondShape(0,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,5,4,4));
		l.AddTarget(new Level.LevelDiamondShape(6,6,4,4));
		l.AddSolutionMove(new Solver.Move(0,2,2));
		l.AddSolutionMove(new Solver.Move(2,0,3));
		l.AddSolutionMove(new Solver.Move(0,-2,-5));

		l = AddLayoutLevel(layouts[15], "b76f95ca", "4-7", 3);
		l.AddTarget(new Level.LevelBoxShape(4,8,3,3));
		l.AddSolutionMove(new Solver.Move(2,-5,2));
		l.AddSolutionMove(new Solver.Move(0,3,1));
		l.AddSolutionMove(new Solver.Move(0,1,6));

		l = AddLayoutLevel(layouts[16], "edfa0a87", "4-8", 3);
		l.AddTarget(new Level.LevelBoxShape(3,0,3,3));
		l.AddSolutionMove(new Solver.Move(0,3,3));
		l.AddSolutionMove(new Solver.Move(1,-3,-3));
		l.AddSolutionMove(new Solver.Move(0,0,-3));

		l = AddLayoutLevel(layouts[17], "a28dff4b", "4-9", 3);
		l.AddTarget(new Level.LevelBoxShape(6,7,4,4));
		l.AddSolutionMove(new Solver.Move(2,0,6));
		l.AddSolutionMove(new Solver.Move(1,6,0));
		// Pieces 2, 1 and 0 each move once, the reverse of their id order.
		l.AddSolutionMove(new Solver.Move(0,6,6));

		l = AddLayoutLevel(layouts[18], "bc4c474f", "5-9", 3);
		l.AddTarget(new Level.LevelBoxShape(0,0,2,5));
		l.AddSolutionMove(new Solver.Move(1,-6,-8));
		l.AddSolutionMove(new Solver.Move(2,-2,0));
		// Piece 2 twice in a row. The hint compares each played move with this list, so any other
		// order counts as off the solution and rewinds to the start.
		l.AddSolutionMove(new Solver.Move(2,-2,1));

		l = AddLayoutLevel(layouts[19], "f60537a8", "5-10", 3);
		l.AddTarget(new Level.LevelBoxShape(4,7,6,2));
		l.AddSolutionMove(new Solver.Move(0,6,0));
		l.AddSolutionMove(new Solver.Move(0,-2,7));
		// Piece 0 moves twice before piece 1; with an allowance of 3, any other move in between
		// leaves none for the last step.
		l.AddSolutionMove(new Solver.Move(1,0,5));

		l = AddLayoutLevel(layouts[20], "f640af91", "5-11", 3);
		l.AddTarget(new Level.LevelBoxShape(6,6,4,4));
		l.AddSolutionMove(new Solver.Move(1,2,4));
		l.AddSolutionMove(new Solver.Move(0,6,6));
		l.AddSolutionMove(new Solver.Move(2,2,-4));

		l = AddLayoutLevel(layouts[21], "61ae1d38", "5-12", 3);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,5));
		l.AddTarget(new Level.LevelBoxShape(0,10,4,2));
		l.AddSolutionMove(new Solver.Move(2,-6,1));
		l.AddSolutionMove(new Solver.Move(4,-6,0));
		l.AddSolutionMove(new Solver.Move(3,0,-5));

		l = AddLayoutLevel(layouts[22], "eb977c66", "6-3", 3);
		l.AddTarget(new Level.LevelDiamondShape(0,7,4,4));
		l.AddTarget(new Level.LevelDiamondShape(5,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(6,1,4,4));
		l.AddSolutionMove(new Solver.Move(1,5,-5));
		l.AddSolutionMove(new Solver.Move(2,1,-5));
		l.AddSolutionMove(new Solver.Move(0,-1,5));

		l = AddLayoutLevel(layouts[23], "ac62756b", "7-3", 3);
		l.AddTarget(new Level.LevelBoxShape(0,0,4,4));
		// A box target and a diamond target together, on a layout whose other levels use box
		// targets only.
		l.AddTarget(new Level.LevelDiamondShape(3,2,2,2));
		l.AddSolutionMove(new Solver.Move(1,-3,-6));
		l.AddSolutionMove(new Solver.Move(2,-2,-1));
		l.AddSolutionMove(new Solver.Move(2,0,-2));

		l = AddLayoutLevel(layouts[24], "505bc162", "8-5", 3);
		l.AddTarget(new Level.LevelBoxShape(1,2,4,6));
		l.AddSolutionMove(new Solver.Move(4,-4,-3));
		// Id 6 on the second move means at least seven pieces exist after the first move's re-cut.
		l.AddSolutionMove(new Solver.Move(6,-4,-2));
		l.AddSolutionMove(new Solver.Move(4,-2,-2));

		l = AddLayoutLevel(layouts[25], "59d78ba0", "8-6", 3);
		l.AddTarget(new Level.LevelBoxShape(2,5,3,2));
		l.AddTarget(new Level.LevelBoxShape(4,3,2,2));
		l.AddSolutionMove(new Solver.Move(2,-2,-2));
		l.AddSolutionMove(new Solver.Move(0,1,2));
		l.AddSolutionMove(new Solver.Move(4,-1,-1));

		l = AddLayoutLevel(layouts[26], "b082c626", "9-5", 3);
		l.AddTarget(new Level.LevelDiamondShape(0,6,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(0,0,8));
		// Piece 0 moves by (0,8) and again later; the y offset of 8 needs its vertices at y 3 or
		// less at that point.
		l.AddSolutionMove(new Solver.Move(0,-3,-2));

		l = AddLayoutLevel(layouts[27], "f555bdfb", "9-6", 3);
		l.AddTarget(new Level.LevelDiamondShape(2,1,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,3,2,2));
		l.AddSolutionMove(new Solver.Move(0,-1,-1));
		l.AddSolutionMove(new Solver.Move(1,0,-6));
		l.AddSolutionMove(new Solver.Move(2,-1,2));

		l = AddLayoutLevel(layouts[28], "07079b3e", "10-3", 3);
		l.AddTarget(new Level.LevelBoxShape(5,2,5,4));
		l.AddTarget(new Level.LevelBoxShape(1,0,4,4));
		l.AddSolutionMove(new Solver.Move(0,0,-1));
		l.AddSolutionMove(new Solver.Move(1,1,-5));
		l.AddSolutionMove(new Solver.Move(2,-1,2));

		l = AddLayoutLevel(layouts[29], "f013f23e", "11-3", 1);
		l.AddTarget(new Level.LevelTriangleShape(0,1,8,8,1));
		l.AddSolutionMove(new Solver.Move(0,0,1));

		l = AddLayoutLevel(layouts[30], "227e186b", "12-3", 3);
		l.AddTarget(new Level.LevelTriangleShape(1,7,4,4,1));
		l.AddTarget(new Level.LevelTriangleShape(5,7,4,4,0));
		l.AddTarget(new Level.LevelTriangleShape(6,8,3,3,3));
		l.AddSolutionMove(new Solver.Move(0,0,7));
		l.AddSolutionMove(new Solver.Move(4,1,-1));
		l.AddSolutionMove(new Solver.Move(0,3,0));

		l = AddLayoutLevel(layouts[31], "e885465c", "13-3", 3);
		l.AddTarget(new Level.LevelTriangleShape(5,7,5,5,0));
		l.AddTarget(new Level.LevelTriangleShape(5,7,1,1,1));
		l.AddSolutionMove(new Solver.Move(0,2,0));
		l.AddSolutionMove(new Solver.Move(4,-1,0));
		// Piece 0 moves first and last; the later id 0 is read from the pieces current at that
		// time.
		l.AddSolutionMove(new Solver.Move(0,2,-2));

		l = AddLayoutLevel(layouts[32], "5a79bc54", "14-3", 3);
		l.AddTarget(new Level.LevelBoxShape(1,4,6,2));
		l.AddTarget(new Level.LevelBoxShape(3,4,2,4));
		l.AddSolutionMove(new Solver.Move(4,-2,-3));
		l.AddSolutionMove(new Solver.Move(1,0,2));
		l.AddSolutionMove(new Solver.Move(3,-5,-2));

		l = AddLayoutLevel(layouts[33], "5bb66a2c", "15-3", 3);
		l.AddTarget(new Level.LevelBoxShape(6,0,3,4));
		l.AddSolutionMove(new Solver.Move(1,0,-7));
		l.AddSolutionMove(new Solver.Move(3,-2,-2));
		l.AddSolutionMove(new Solver.Move(0,3,0));

		// The fourth pass covers only layouts 0 to 15; counting from an empty list 1-28 is index
		// 106 and gets scheme 10.
		l = AddLayoutLevel(layouts[0], "e49d3906", "1-28", 1);
		l.AddTarget(new Level.LevelBoxShape(0,8,4,4));
		l.AddSolutionMove(new Solver.Move(0,-1,6));

		l = AddLayoutLevel(layouts[1], "06142266", "1-29", 3);
		l.AddTarget(new Level.LevelBoxShape(5,8,5,2));
		l.AddSolutionMove(new Solver.Move(0,4,2));
		l.AddSolutionMove(new Solver.Move(1,1,2));
		l.AddSolutionMove(new Solver.Move(0,1,4));

		l = AddLayoutLevel(layouts[2], "20ae48b4", "1-30", 3);
		l.AddTarget(new Level.LevelBoxShape(4,1,2,7));
		l.AddSolutionMove(new Solver.Move(1,-4,-6));
		l.AddSolutionMove(new Solver.Move(1,2,0));
		l.AddSolutionMove(new Solver.Move(0,4,3));

		l = AddLayoutLevel(layouts[3], "7088a62f", "1-31", 3);
		l.AddTarget(new Level.LevelBoxShape(3,0,2,5));
		l.AddSolutionMove(new Solver.Move(1,-2,-6));
		l.AddSolutionMove(new Solver.Move(0,2,-1));
		l.AddSolutionMove(new Solver.Move(3,-2,-1));

		l = AddLayoutLevel(layouts[4], "eb8e51f0", "1-32", 3);
		l.AddTarget(new Level.LevelBoxShape(4,6,2,6));
		l.AddSolutionMove(new Solver.Move(0,4,8));
		l.AddSolutionMove(new Solver.Move(1,-2,0));
		l.AddSolutionMove(new Solver.Move(1,-4,-2));

		l = AddLayoutLevel(layouts[5], "eed9355b", "1-33", 3);
		l.AddTarget(new Level.LevelBoxShape(0,0,3,4));
		l.AddTarget(new Level.LevelBoxShape(4,0,3,4));
		l.AddSolutionMove(new Solver.Move(0,-1,-2));
		l.AddSolutionMove(new Solver.Move(1,-2,-6));
		l.AddSolutionMove(new Solver.Move(1,-2,0));

		l = AddLayoutLevel(layouts[6], "7290b6b0", "1-34", 3);
		l.AddTarget(new Level.LevelBoxShape(1,6,4,3));
		l.AddSolutionMove(new Solver.Move(1,-4,5));
		l.AddSolutionMove(new Solver.Move(2,0,-3));
		l.AddSolutionMove(new Solver.Move(2,0,-1));

		l = AddLayoutLevel(layouts[7], "cd7fdc33", "1-35", 3);
		l.AddTarget(new Level.LevelBoxShape(4,1,4,3));
		// The two boxes overlap; CheckVictory counts a triangle marked by both as one covered
		// triangle.
		l.AddTarget(new Level.LevelBoxShape(4,2,5,2));
		l.AddSolutionMove(new Solver.Move(0,0,2));
		l.AddSolutionMove(new Solver.Move(0,3,-6));
		l.AddSolutionMove(new Solver.Move(2,-1,-3));

		l = AddLayoutLevel(layouts[8], "fd798923", "1-36", 3);
		l.AddTarget(new Level.LevelBoxShape(5,1,4,6));
		l.AddTarget(new Level.LevelBoxShape(6,4,4,4));
		l.AddSolutionMove(new Solver.Move(1,3,0));
		l.AddSolutionMove(new Solver.Move(0,4,3));
		l.AddSolutionMove(new Solver.Move(1,0,-7));

		l = AddLayoutLevel(layouts[9], "9beadb37", "2-7", 3);
		l.AddTarget(new Level.LevelBoxShape(1,6,4,4));
		l.AddTarget(new Level.LevelBoxShape(1,6,5,2));
		l.AddSolutionMove(new Solver.Move(0,1,4));
		// Piece 6 moves second, so layout 9 must have at least seven pieces once piece 0 has
		// moved.
		l.AddSolutionMove(new Solver.Move(6,-5,2));
		l.AddSolutionMove(new Solver.Move(0,2,-4));

		l = AddLayoutLevel(layouts[10], "63637379", "2-8", 3);
		l.AddTarget(new Level.LevelBoxShape(1,1,3,4));
		l.AddSolutionMove(new Solver.Move(1,-5,-6));
		l.AddSolutionMove(new Solver.Move(4,-1,2));
		l.AddSolutionMove(new Solver.Move(0,1,0));

		l = AddLayoutLevel(layouts[11], "d3e2be00", "3-13", 3);
		l.AddTarget(new Level.LevelDiamondShape(2,3,4,4));
		l.AddTarget(new Level.LevelDiamondShape(3,4,4,4));
		l.AddSolutionMove(new Solver.Move(1,-2,-4));
		l.AddSolutionMove(new Solver.Move(0,3,3));
		l.AddSolutionMove(new Solver.Move(2,-1,3));

		l = AddLayoutLevel(layouts[12], "f592e00c", "3-14", 3);
		l.AddTarget(new Level.LevelDiamondShape(1,0,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,0,4,4));
		l.AddSolutionMove(new Solver.Move(1,0,-4));
		l.AddSolutionMove(new Solver.Move(2,-2,2));
		l.AddSolutionMove(new Solver.Move(1,1,-4));

		l = AddLayoutLevel(layouts[13], "1babab53", "3-15", 3);
		l.AddTarget(new Level.LevelDiamondShape(6,7,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,2,4,4));
		l.AddTarget(new Level.LevelDiamondShape(4,2,4,4));
		l.AddSolutionMove(new Solver.Move(0,2,-6));
		l.AddSolutionMove(new Solver.Move(2,0,5));
		l.AddSolutionMove(new Solver.Move(1,0,2));

		l = AddLayoutLevel(layouts[14], "9f9c41f3", "3-16", 3);
		l.AddTarget(new Level.LevelDiamondShape(2,1,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,5,4,4));
		l.AddTarget(new Level.LevelDiamondShape(2,3,4,4));
		l.AddSolutionMove(new Solver.Move(1,-2,-2));
		l.AddSolutionMove(new Solver.Move(0,2,0));
		l.AddSolutionMove(new Solver.Move(3,-2,0));

		// The last level, 4-10, makes 122 entries in all; counting from an empty list, its index
		// 121 gives scheme 1.
		l = AddLayoutLevel(layouts[15], "df74f5d3", "4-10", 3);
		l.AddTarget(new Level.LevelBoxShape(4,6,6,3));
		l.AddSolutionMove(new Solver.Move(0,-1,-5));
		l.AddSolutionMove(new Solver.Move(1,-2,1));
		l.AddSolutionMove(new Solver.Move(0,4,4));
	}

	/// <summary>
	/// A level on its own copy of a layout, with its own solution, added in turn: colour schemes
	/// 0-11 follow the level's place in the list.
	/// </summary>
	Level AddLayoutLevel(Level layout, string id, string name, int moves)
	{
		// Targets and moves go to the level GetCopy returns; the same layout object is passed in
		// for up to four levels.
		Level l = layout.GetCopy();
		// A new Solution, so the moves added afterwards belong to this level alone.
		l.solution = new Solver.Solution();
		l.SetId(id);
		l.SetName(name);
		l.SetMoves(moves);
		// The scheme comes from the list's length before adding: with 4 levels present the new one
		// gets 4 % 12 = 4, with 12 present it gets 0.
		l.SetColorSchemeId(levels.Count % 12);
		// Added before returning; the caller then adds targets and moves to the same object, which
		// is already in the list.
		levels.Add(l);
		return l;
	}
}
