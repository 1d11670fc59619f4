/*
 * Searches breadth-first for sequences of shape moves that turn a board into a target pattern,
 * within a move limit. A board is a 10 by 12 grid whose cells each hold four triangles, and each
 * triangle holds a list of layer types. Every dequeued board is split into shapes by flood fill,
 * each shape is tried at every in-grid offset, and each resulting board is copied, hashed and
 * queued if its hash is new. A board matches when it equals the target after both are shifted to
 * their lowest used x and y.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Solver {

	public class Move
	{
		public int id;
		public int x;
		public int y;

		public Move(int id, int x, int y)
		{
			this.id = id;
			this.x = x;
			this.y = y;
		}
	}

	public class Solution
	{
		public List<Move> moves;

		public Solution()
		{
			moves = new List<Move>();
		}

		public Solution(List<Move> moves)
		{
			this.moves = moves;
		}

		public void AddMove(Move move)
		{
			moves.Add(move);
		}
	}

	private class State
	{
		/// <summary>
		/// Indexed [x, y, v]; Solve keeps each list it writes in descending order.
		/// </summary>
		public List<int>[,,] state;
		public int moves;
		public State previous;
		/// <summary>
		/// Shape index in the parent's GenerateShapes order, plus the x and y offset applied.
		/// </summary>
		public Move moveFromPrevious;
	}

	private class ShapeExtends
	{
		public int minX;
		public int maxX;
		public int minY;
		public int maxY;

		/// <summary>
		/// Starting from the largest possible minimums and zero maximums lets the first triangle
		/// set all four bounds.
		/// </summary>
		public ShapeExtends(SheetBuilder.Shape shape)
		{
			minX = 10; minY = 12; maxX = 0; maxY = 0;
			foreach (SheetBuilder.Vert vert in shape.points)
			{
				minX = vert.x < this.minX ? vert.x : this.minX;
				minY = vert.y < this.minY ? vert.y : this.minY;
				maxX = vert.x > this.maxX ? vert.x : this.maxX;
				maxY = vert.y > this.maxY ? vert.y : this.maxY;
			}
		}
	}

	public List<Solution> Solve(List<int>[,,] initialStateArray, List<int>[,,] solutionArray, int maxMoves)
	{
		List<Solution> solutions = new List<Solution>();

		State solution = new State();
		solution.state = solutionArray;
		State initialState = new State();
		initialState.state = initialStateArray;
		initialState.moves = 0;
		initialState.previous = null;
		initialState.moveFromPrevious = null;

		// Hashes of every board queued so far; a child with a hash already here is dropped, so
		// equal hashes count as the same board.
		List<uint> visited = new List<uint>();
		Queue<State> queue = new Queue<State>();
		queue.Enqueue(initialState);

		uint hash = GenerateHashCode(initialState);
		visited.Add(hash);
Debug.Log("Hashcode " + hash);
		int count = 0;

		while (queue.Count > 0)
		{
Debug.Log("Iteration queue count is " + queue.Count);

			// Caps the search at 500 dequeued states even if the queue still holds more.
			if (++count > 500)
			{
Debug.Log("Break due to iteration count");
				break;
			}
			State state = queue.Dequeue();
			// Goal test
			if (isSolution(state, solution))
			{
Debug.Log("Found solution.");
				// A match is recorded but not expanded; since the search is breadth-first,
				// solutions arrive in order of move count.
				solutions.Add(new Solution(GenerateMoves(state)));
			} 
			else if (state.moves != maxMoves)
			{
				// Generate child nodes
				List<SheetBuilder.Shape> shapes = GenerateShapes(state);

				for (int i = 0; i < shapes.Count; i++)
				{
					ShapeExtends extend = new ShapeExtends(shapes[i]);

					// Offsets keep the whole shape on the grid: for a shape spanning x 2 to 4, j
					// runs from -2 to 5, placing it between x 0 and 9.
					for (int j = -extend.minX; j < 10 - extend.maxX; j++)
					{
						for (int k = -extend.minY; k < 12 - extend.maxY; k++)
						{
							if (j == 0 && k == 0) continue;

							List<int>[,,] newState = new List<int>[10, 12, 4];
							CopyState(state.state, newState);

							State child = new State();
							child.state = newState;
							child.moves = state.moves + 1;
							child.previous = state;
							child.moveFromPrevious = new Move(i, j, k);

							// Remove original shape
							foreach (SheetBuilder.Vert vert in shapes[i].points)
							{
								// Every triangle of the shape holds exactly the shape's type list,
								// so clearing removes only this shape.
								child.state[vert.x, vert.y, vert.v].Clear();
							}

							// Move shape
							SheetBuilder.Shape newShape = new SheetBuilder.Shape();
							foreach (SheetBuilder.Vert vert in shapes[i].points)
							{
								newShape.points.Add(new SheetBuilder.Vert(vert.x + j, vert.y + k, vert.v));
							}
							newShape.type.AddRange(shapes[i].type);

							// Set in state
							foreach (SheetBuilder.Vert vert in newShape.points)
							{
								// Types already on the destination triangle stay; sorting then
								// reversing keeps the list descending so later comparisons can go
								// element by element.
								child.state[vert.x, vert.y, vert.v].AddRange(newShape.type);
								child.state[vert.x, vert.y, vert.v].Sort();
								child.state[vert.x, vert.y, vert.v].Reverse();
							}

							// Visited test
							uint hashCode = GenerateHashCode(child);

							bool culled = visited.Contains(hashCode);
							if (culled)
{
Debug.Log("Culling visited " + hashCode);
							}

							if (!culled)
							{
								visited.Add(hashCode);
								queue.Enqueue(child);
							}
						}
					}
				}
			}
		}

		return solutions;
	}

	/// <summary>
	/// Follows previous links from the goal back to the start, so the list holds the last move
	/// first.
	/// </summary>
	private List<Move> GenerateMoves(State node)
	{
		List<Move> moves = new List<Move>();
		while (node.previous != null)
		{
			moves.Add(node.moveFromPrevious);
			node = node.previous;
		}
		return moves;
	}

	private List<SheetBuilder.Shape> GenerateShapes(State state)
	{
		List<SheetBuilder.Shape> shapeList = new List<SheetBuilder.Shape>();
		// Shared by every flood fill in this call so each triangle joins at most one shape; shape
		// indices follow the x, then y, then v scan order.
		int[,,] processed = new int[10, 12, 4];

		for (int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 12; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					if (state.state[x, y, v].Count > 0 && processed[x, y, v] == 0)
					{
						SheetBuilder.Shape shape = new SheetBuilder.Shape();
						shape.type.AddRange(state.state[x, y, v]);
						FloodFillIter(processed, state.state, shape.points, new SheetBuilder.Vert(x, y, v), shape.type);
						shapeList.Add(shape);
					}
				}
			}
		}

		return shapeList;
	}

/// <summary>
/// Grows a shape from p over triangles whose type list equals type, using an explicit stack. Each
/// triangle touches the two side triangles of its own cell and one triangle across its outer edge,
/// for example top to the bottom of the cell above. Off-grid neighbours are pushed but skipped when
/// popped.
/// </summary>
public void FloodFillIter(int[,,] processed, List<int>[,,] state, List<SheetBuilder.Vert> list, SheetBuilder.Vert p, List<int> type)
{
	var stack = new Stack<SheetBuilder.Vert>();
	stack.Push(p);
	int count = 0;

	while (stack.Count > 0)
	{
		count++;

		SheetBuilder.Vert start = stack.Pop();
		
		if (start.x < 0 || start.x > 9 || start.y < 0 || start.y > 11) 
			continue;

		// If already processed, skip
		if (processed[start.x, start.y, start.v] == 1) 
			continue;

		// Check if current triangle has the same type
		if (!IsSameType(state[start.x, start.y, start.v], type)) 
			continue;

		list.Add(start);
		processed[start.x, start.y, start.v] = 1;

		if (start.v == 0)
		{
			stack.Push(new SheetBuilder.Vert(start.x, start.y + 1, 2));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 1));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 3));
		}
		if (start.v == 1)
		{
			stack.Push(new SheetBuilder.Vert(start.x + 1, start.y, 3));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 0));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 2));
		}
		if (start.v == 2)
		{
			stack.Push(new SheetBuilder.Vert(start.x, start.y - 1, 0));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 1));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 3));
		}
		if (start.v == 3)
		{
			stack.Push(new SheetBuilder.Vert(start.x - 1, start.y, 1));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 0));
			stack.Push(new SheetBuilder.Vert(start.x, start.y, 2));
		}
	}
}	
	/// <summary>
	/// Order-sensitive, so equal sets of types match only when both lists share the same order.
	/// </summary>
	public bool IsSameType(List<int> type1, List<int> type2)
	{
		if (type1.Count != type2.Count) return false;

		for (int i = 0; i < type1.Count; i++)
		{
			if (type1[i] != type2[i]) return false;
		}
		return true;
	}

	private bool isEqual(State state1, State state2)
	{
		for (int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 10; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					if (state1.state[x, y, v].Count != state2.state[x, y, v].Count)
					{
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Compares boards up to a translation. If the target's lowest used x and y are 3 and 4 and the
	/// state's are 1 and 1, the offset is (2, 3) and target triangle (5, 6, v) is checked against
	/// state triangle (3, 3, v). The minimum x and minimum y are found independently.
	/// </summary>
	private bool isSolution(State state, State solution)
	{
		// Determine offset
		int minX = 10, minY = 12, minX2 = 10, minY2 = 12;
		for (int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 12; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					if (state.state[x, y, v].Count > 0) 
					{ 
						minX = x < minX ? x : minX;
						minY = y < minY ? y : minY;
					}
					if (solution.state[x, y, v].Count > 0) 
					{ 
						minX2 = x < minX2 ? x : minX2;
						minY2 = y < minY2 ? y : minY2;
					}
				}
			}
		}
		int offsetX = minX2 - minX;
		int offsetY = minY2 - minY;

		for (int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 12; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					if (solution.state[x, y, v].Count == 0) continue;
					if (x - offsetX < 0 || x - offsetX > 9 || y - offsetY < 0 || y - offsetY > 11 ) return false;
					if (state.state[x - offsetX, y - offsetY, v].Count != solution.state[x, y, v].Count)
					{
						return false;
					}

					for (int k = 0; k < state.state[x - offsetX, y - offsetY, v].Count; k++)
					{
						if (state.state[x - offsetX, y - offsetY, v][k] != solution.state[x, y, v][k])
						{
							return false;
						}
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// A fresh list per triangle means edits to a child board leave the parent's lists untouched;
	/// to must already be sized 10 by 12 by 4.
	/// </summary>
	private void CopyState(List<int>[,,] from, List<int>[,,] to)
	{
		for (int i = 0; i < 10; i++)
		{
			for (int j = 0; j < 12; j++)
			{
				for (int k = 0; k < 4; k++)
				{
					to[i, j, k] = new List<int>();
					to[i, j, k].AddRange(from[i, j, k]);
				}
			}
		}
	}
}
