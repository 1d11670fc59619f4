/*
 * Holds one puzzle level as a grid of 10 by 12 cells, each split into four sub-cells indexed 0 to
 * 3, with per-sub-cell lists of sheet types, a target flag and target sheet types, plus name, id,
 * difficulty, family, move and solution data. Shape classes answer whether they cover a given cell
 * and sub-cell; AddSheet, AddTarget, AddTargetSheet and ClearTarget shift a shape by the level's
 * offset and then test every sub-cell against it. The string overloads instead read explicit
 * x,y,v,digits entries. GetCopy duplicates the grids into fresh lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level {

	public class LevelBoxShape {
		public int x, y, w, h;

		public LevelBoxShape(int x,int y, int w, int h) {
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}
		
		/// <summary>
		/// The sub-cell index v is ignored and x runs from x to x+w-1, so (1,2,4,4) includes (4,5)
		/// but not (5,5).
		/// </summary>
		public virtual bool IsIncluded(int x, int y, int v) {
			if (x >= this.x && x < this.x+w && y >= this.y && y < this.y+h) return true;
			return false;
		}

		/// <summary>
		/// Moves the shape in place, so a shape passed to several Add calls with a nonzero level
		/// offset is shifted again each time.
		/// </summary>
		public virtual void SetOffset(int off_x, int off_y) {
			this.x += off_x;
			this.y += off_y;
		}
	}

	public class LevelTriangleShape : LevelBoxShape {
		/// <summary>
		/// Values outside 0 to 3 make IsIncluded return false for every point.
		/// </summary>
		public int r; // positions 0,1,2,3

		public LevelTriangleShape(int x,int y, int w, int h, int r):base(x,y,w,h) {
			this.r = r;
		}
		
		/// <summary>
		/// Cells strictly on one side of a diagonal are fully covered; cells on it are covered only
		/// in the two sub-cells chosen by the rotation. Rotations 0 and 2 use x-x0 = y-y0,
		/// rotations 1 and 3 use x+y = x0+y0+h-1.
		/// </summary>
		public override bool IsIncluded(int x, int y, int v) {
			// if point is within the box
			if (x >= this.x && x < this.x+w && y >= this.y && y < this.y+h) {
				// depending on the rotation, check whether point is inside the triangle
				if (r == 0) {
					// Example, box (0,0,4,4): (0,1) is covered, (1,1) only in sub-cells 0 and 3,
					// and (1,0) not at all.
					if (x-this.x < y-this.y || (x-this.x == y-this.y && (v==0 || v==3))) return true;
				}
				if (r == 1) {
					// Example, box (1,2,4,4): the line sum is 6, so (4,5) is covered and (1,5)
					// only in sub-cells 0 and 1.
					if (x+y > this.x+this.y+h-1 || (x+y == this.x+this.y+h-1 && (v==0 || v==1))) return true;
				}
				if (r == 2) {
					// Rotation 2 takes the opposite side of rotation 0, and 3 the opposite of 1,
					// so a 0/2 or 1/3 pair on the same box covers each sub-cell exactly once.
					if (x-this.x > y-this.y || (x-this.x == y-this.y && (v==1 || v==2))) return true;
				}
				if (r == 3) {
					if (x+y < this.x+this.y+h-1 || (x+y == this.x+this.y+h-1 && (v==2 || v==3))) return true;
				}
			}
			return false;
		}
	}

	public class LevelVertShape : LevelBoxShape {
		public int v; // vertex

		public LevelVertShape(int x,int y, int v):base(x,y,1,1) {
			this.v = v;
		}
		
		/// <summary>
		/// Covers exactly one sub-cell of one cell; the w and h of 1 play no part in this test.
		/// </summary>
		public override bool IsIncluded(int x, int y, int v) {
			return (x == this.x && y == this.y && v == this.v); 
		}
	}

	public class LevelDiamondShape : LevelBoxShape {
		public LevelTriangleShape shape0, shape1, shape2, shape3;
		/// <summary>
		/// Quadrants use integer halves, and each triangle's covered side faces the box center, so
		/// together they form a diamond.
		/// </summary>
		public LevelDiamondShape(int x, int y, int w, int h) : base(x,y,w,h) {
			shape0 = new LevelTriangleShape(x, y, w/2, h/2,1);
			shape1 = new LevelTriangleShape(x+ w/2, y, w/2, h/2,0);
			shape2 = new LevelTriangleShape(x+ w/2, y+ h/2, w/2, h/2, 3);
			shape3 = new LevelTriangleShape(x, y+ h/2, w/2, h/2, 2);
		}

		public override bool IsIncluded(int x, int y, int v) {
			if (shape0.IsIncluded(x, y, v)) return true;
			if (shape1.IsIncluded(x, y, v)) return true;
			if (shape2.IsIncluded(x, y, v)) return true;
			if (shape3.IsIncluded(x, y, v)) return true;
			return false;
		}

		/// <summary>
		/// Only the four triangles are shifted because IsIncluded consults them alone; the
		/// diamond's own x and y stay put.
		/// </summary>
		public override void SetOffset (int off_x, int off_y)
		{
			this.shape0.SetOffset (off_x, off_y);
			this.shape1.SetOffset (off_x, off_y);
			this.shape2.SetOffset (off_x, off_y);
			this.shape3.SetOffset (off_x, off_y);
		}
	}
	const int nx = 10;
	const int ny = 12;

	public int colorscheme;
	public string name;
	public string id;
	public int difficulty;
	public int family;
	public int familyIndex;
	public int zengramsLevel;
	public int off_x = 0, off_y = 0;
	/// <summary>
	/// Per-sub-cell sheet types; the shape-based AddSheet keeps each list descending, while the
	/// string overload keeps input order.
	/// </summary>
	public List<int>[,,] sheets = new List<int>[nx,ny,4];
	public int[,,] targets = new int[nx,ny,4];
	public List<int>[,,] targetSheets = new List<int>[nx,ny,4];
	public int moves = 0;
	public Color bg_color = new Color32(255,255,255,255);

	public Solver.Solution solution = new Solver.Solution();

	/// <summary>
	/// A null or empty id leaves id null; every list is allocated here, so no grid entry is null
	/// after construction.
	/// </summary>
	public Level(string id = null) {
		if (id != null && id != string.Empty) {
			this.SetId(id);
		}

		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					this.sheets[i,j,k] = new List<int>();
					this.targets[i,j,k] = 0;
					this.targetSheets[i,j,k] = new List<int>();
				}
			}
		}
	}

	public void SetMoves(int moves) {
		this.moves = moves;
	}

	/// <summary>
	/// Replaces every list with a new one instead of clearing it, so lists obtained earlier keep
	/// their contents.
	/// </summary>
	void Init () {
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					this.sheets[i,j,k] = new List<int>();
					this.targets[i,j,k] = 0;
					this.targetSheets[i,j,k] = new List<int>();				
				}
			}
		}
	}

	public void SetColorSchemeId(int i) {
		this.colorscheme = i;
	}
	
	public void SetOffset(int x, int y) {
		this.off_x = x;
		this.off_y = y;
	}

	/// <summary>
	/// Both dash-separated parts are parsed as integers; a FormatException is logged and stops
	/// parsing, so family may already be set while familyIndex is not, and a name without a dash
	/// throws IndexOutOfRangeException.
	/// </summary>
	public void SetName(string name) {
		this.name = name;
		string[] sa = name.Split('-');

		try {
			this.family = int.Parse(sa[0]);
			this.familyIndex = int.Parse(sa[1]);
		} catch (System.FormatException) {
			Debug.LogError("Error parsing level name " + name);
		}
	}

	public void SetId(string id) {
		this.id = id;
	}

	public void SetDifficulty(int difficulty) {
		this.difficulty = difficulty;
	}

	public void SetZengramsLevel(int zengramsLevel) {
		this.zengramsLevel = zengramsLevel;
	}
	
	public void SetFamily(int family) {
		this.family = family;
	}
	
	public void SetFamilyIndex(int familyIndex) {
		this.familyIndex = familyIndex;
	}

	/// <summary>
	/// Sort then Reverse after each insert keeps the list descending: adding type 1 then type 2 to
	/// one sub-cell gives [2, 1].
	/// </summary>
	public void AddSheet(LevelBoxShape shape, int type){
		shape.SetOffset (off_x, off_y);
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					if (shape.IsIncluded(i,j,k)) {
						this.sheets[i,j,k].Add(type);
						this.sheets[i,j,k].Sort();
						this.sheets[i,j,k].Reverse();
					}
				}
			}
		}
	}

	// add sheet from xml: x,y,v,123;x,y,v,123;
	public void AddSheet(string str) {
		// Each entry is x,y,v followed by one digit per sheet, so 2,3,1,21 appends 2 then 1 to
		// sheets[2,3,1]; no offset or sorting is applied, and malformed entries throw from
		// int.Parse or the array index.
		string[] token = str.Split(new char[] {';'}, System.StringSplitOptions.RemoveEmptyEntries);
		
		for (int n=0; n<token.Length; n++) {
			string[] a = token[n].Split(',');
			int x = int.Parse(a[0]);
			int y = int.Parse(a[1]);
			int v = int.Parse(a[2]);
			foreach (char c in a[3]) {
				this.sheets[x,y,v].Add(c - '0');
			}
		}
	}

	// targetsheet: x,y,v,123;x,y,v,123;
	public void AddTargetSheet(string str) {
		// The targets flag is set only when an entry carries at least one digit.
		string[] token = str.Split(new char[] {';'}, System.StringSplitOptions.RemoveEmptyEntries);
		
		for (int n=0; n<token.Length; n++) {
			string[] a = token[n].Split(',');
			int x = int.Parse(a[0]);
			int y = int.Parse(a[1]);
			int v = int.Parse(a[2]);
			foreach (char c in a[3]) {
				this.targetSheets[x,y,v].Add(c - '0');
				this.targets[x,y,v] = 1;
			}
		}
	}

	/// <summary>
	/// Only sets flags; targetSheets is left untouched.
	/// </summary>
	public void AddTarget(LevelBoxShape shape){
		shape.SetOffset (off_x, off_y);
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					if (shape.IsIncluded(i,j,k)) {
						this.targets[i,j,k] = 1;
					}
				}
			}
		}
	}

	public void AddSolutionMove(Solver.Move move) {
		this.solution.AddMove(move);
	}

	/// <summary>
	/// Every listed type is added to each covered sub-cell before the descending sort; targets
	/// flags stay as they were.
	/// </summary>
	public void AddTargetSheet(LevelBoxShape shape, List<int> types){
		shape.SetOffset (off_x, off_y);
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					if (shape.IsIncluded(i,j,k)) {
						foreach (int type in types) {
							this.targetSheets[i,j,k].Add(type);
						}
						this.targetSheets[i,j,k].Sort();
						this.targetSheets[i,j,k].Reverse();
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears flags only; targetSheets keeps its entries.
	/// </summary>
	public void ClearTarget(LevelBoxShape shape){
		shape.SetOffset (off_x, off_y);
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					if (shape.IsIncluded(i,j,k)) {
						this.targets[i,j,k] = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// The copy gets its own lists filled with AddRange, so editing its grids leaves this level
	/// alone; off_x and off_y are not copied and stay 0, and solution is assigned as is.
	/// </summary>
	public Level GetCopy(){
		Level newLevel = new Level ();
		for (int i=0;i<nx;i++) {
			for (int j=0;j<ny;j++) {
				for (int k=0;k<4;k++) {
					newLevel.sheets[i,j,k].AddRange(sheets[i,j,k]);
					newLevel.targetSheets[i,j,k].AddRange(targetSheets[i,j,k]);
					newLevel.targets[i,j,k] = targets[i,j,k];
				}
			}
		}
		newLevel.bg_color = this.bg_color;
		newLevel.moves = this.moves;
		newLevel.name = this.name;
		newLevel.colorscheme = this.colorscheme;
		newLevel.solution = this.solution;
		newLevel.difficulty = this.difficulty;
		newLevel.zengramsLevel = this.zengramsLevel;
		newLevel.family = this.family;
		newLevel.familyIndex = this.familyIndex;
		newLevel.id = this.id;
		return newLevel;
	}
	
}
