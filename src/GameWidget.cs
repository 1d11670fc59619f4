using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The board. It plays on a copy of the level, whose sheets hold each triangle's stack of colours
/// (high to low), and recuts the pieces from that state after every move.
/// </summary>
public class GameWidget : MonoBehaviour {

	public class Point {
		public int x, y;

		public Point(int x, int y) {
			this.x = x;
			this.y = y;
		}
	}

	public Target target;
	public Level level;
	public List<Level> levels = LevelSequence.GetInstance().levels;
	public int Moves, MovesLeft;
	/// <summary>
	/// Entry 0 is the starting state, then one entry per move.
	/// </summary>
	public List<List<int>[,,]> history = new List<List<int>[,,]>();
	public bool rewindAvailable, hintAvailable;

	// The moves made (id, dx, dy), one per history entry after the first
	List<Solver.Move> played = new List<Solver.Move>();
	List<SheetBuilder.Shape> shapes;
	// Destroy waits for the end of the frame, so the current sheets are kept here
	List<Sheet> sheets = new List<Sheet>();
	Solver solver = new Solver();

	public void SetLevel(int index) {
		level = levels[index].GetCopy();
	}

	public void StartLevel() {
		Moves = MovesLeft = level.moves;
		history.Clear();
		played.Clear();
		foreach(Transform child in target.transform) {
			Destroy(child.gameObject);
		}
		target.CreateTargetLines(level.targets);
		target.Show();
	}

	public void StopLevel() {
		foreach(Sheet sheet in sheets) {
			sheet.Hide();
		}
		target.Hide();
		Moves = MovesLeft = 0;
		// No undo or hint on a stopped level; StartLevel's caller turns them back on.
		rewindAvailable = false;
		hintAvailable = false;
	}

	/// <summary>
	/// Pieces are found as Solver's GenerateShapes finds them, so piece i is shape i of a
	/// Solver.Move.
	/// </summary>
	public void Recut(bool fade) {
		foreach(Sheet sheet in sheets) {
			Destroy(sheet.gameObject);
		}
		sheets.Clear();

		shapes = solver.GenerateShapes(level.sheets);

		List<Color> colors = ColorSchemeLib.GetSheetColors(PersistenceManager.GetColorOn() ? level.colorscheme : 0);
		for(int i = 0; i < shapes.Count; i++) {
			Sheet sheet = SheetBuilder.CreateObject(shapes[i], colors, true, transform).GetComponent<Sheet>();
			sheet.id = i;
			sheet.Show(fade);
			sheets.Add(sheet);
		}
	}

	public void SaveCurrentToHistory() {
		history.Add(level.GetCopy().sheets);
	}

	public void RecallFromHistory(int index) {
		if(!rewindAvailable || index < 0 || index >= history.Count - 1) {
			return;
		}
		// The entry becomes the state; a copy of it is saved again as the last entry.
		level.sheets = history[index];
		history.RemoveRange(index, history.Count - index);
		played.RemoveRange(index, played.Count - index);
		SaveCurrentToHistory();
		MovesLeft = Moves - index;
		Recut(false);
		GameController.instance.IncrementRewindsOnLevel();
	}

	public bool TestMove(int id, Point start, Point end) {
		int dx = end.x - start.x;
		int dy = end.y - start.y;
		if(MovesLeft <= 0 || (dx == 0 && dy == 0)) {
			return false;
		}
		foreach(SheetBuilder.Vert vert in shapes[id].points) {
			if(vert.x + dx < 0 || vert.x + dx > 9 || vert.y + dy < 0 || vert.y + dy > 11) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// As in Solver.Solve: the piece leaves its triangles and its colours join the stacks where it
	/// lands, kept high to low.
	/// </summary>
	public void Move(int id, Point start, Point end) {
		int dx = end.x - start.x;
		int dy = end.y - start.y;
		SheetBuilder.Shape shape = shapes[id];
		foreach(SheetBuilder.Vert vert in shape.points) {
			level.sheets[vert.x, vert.y, vert.v].Clear();
		}
		foreach(SheetBuilder.Vert vert in shape.points) {
			List<int> stack = level.sheets[vert.x + dx, vert.y + dy, vert.v];
			stack.AddRange(shape.type);
			stack.Sort();
			stack.Reverse();
		}
		MovesLeft--;
		played.Add(new Solver.Move(id, dx, dy));
		Recut(false);
		SaveCurrentToHistory();
	}

	/// <summary>
	/// Only coverage counts: the covered triangles must be exactly the target's.
	/// </summary>
	public bool CheckVictory() {
		for(int x = 0; x < 10; x++) {
			for(int y = 0; y < 12; y++) {
				for(int v = 0; v < 4; v++) {
					if((level.sheets[x, y, v].Count > 0) != (level.targets[x, y, v] == 1)) {
						return false;
					}
				}
			}
		}
		return true;
	}

	public void FadeToGrey() {
		foreach(Sheet sheet in sheets) {
			sheet.FadeToGrey();
		}
	}

	/// <summary>
	/// Previews the next move of the level's solution (play order). Moves that left the solution
	/// are rewound first, as a restart.
	/// </summary>
	public void ShowHint(bool apply) {
		if(!hintAvailable) {
			return;
		}
		List<Solver.Move> solution = level.solution.moves;
		bool onSolution = played.Count < solution.Count;
		for(int i = 0; onSolution && i < played.Count; i++) {
			onSolution = played[i].id == solution[i].id && played[i].x == solution[i].x && played[i].y == solution[i].y;
		}
		if(!onSolution) {
			RecallFromHistory(0);
		}
		Solver.Move move = solution[played.Count];
		sheets[move.id].AnimateHint(new Vector3(move.x, move.y, 0), apply);
		GameController.instance.IncrementHintsOnLevel();
	}
}
