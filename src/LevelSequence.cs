/*
 * Holds the single ordered list of levels that the level screen and saved progress index into. The
 * constructor fills it from a fixed list of ids, each resolved against the level library. A second
 * filler appends every library level in library order. A generator appends the remaining levels
 * greedily by difficulty while spacing out levels of the same family.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;


public class LevelSequence
{
	/// <summary>
	/// Lazily created by GetInstance, and every caller shares the same list through it.
	/// </summary>
	private static LevelSequence instance;

	public List<Level> levels = new List<Level>();

	/// <summary>
	/// A new sequence always starts from the fixed id order.
	/// </summary>
	public LevelSequence() {
		InitializeOrdered();
	}

	static public LevelSequence GetInstance() {
		if(instance == null) {
			instance = new LevelSequence();
		}
		return instance;
	}
		
	/// <summary>
	/// Appends every library level in library order, and ids already present are logged and skipped
	/// by AddOrderedLevel.
	/// </summary>
	public void InitializeConsequtive() {
		foreach(var level in LevelLib.GetInstance().levels) {
			AddOrderedLevel(level.id);
		}
	}

	/// <summary>
	/// Position in this list is the level's index everywhere else, so reordering these lines
	/// changes which level each saved index points to.
	/// </summary>
	public void InitializeOrdered() {
		AddOrderedLevel("c11d3efc");
		AddOrderedLevel("7df28beb");
		AddOrderedLevel("64e694dd");
		AddOrderedLevel("024f39bd");
		AddOrderedLevel("22c0c488");
		AddOrderedLevel("e0c5d3b7");
		AddOrderedLevel("4702ce3c");
		AddOrderedLevel("6464f65a");
		AddOrderedLevel("231a8b21");
		AddOrderedLevel("314f7a75");
		AddOrderedLevel("da783cc1");
		AddOrderedLevel("a507da9a");
		AddOrderedLevel("76c4c699");
		AddOrderedLevel("232cd836");
		AddOrderedLevel("99eb8dff");
		AddOrderedLevel("cffd0481");
		AddOrderedLevel("c5541697");
		AddOrderedLevel("5ea789c9");
		AddOrderedLevel("303f9965");
		AddOrderedLevel("fc3dd0dc");
		AddOrderedLevel("be3c4a92");
		AddOrderedLevel("7411828f");
		AddOrderedLevel("6918e7cd");
		AddOrderedLevel("2c489911");
		AddOrderedLevel("e1d71613");
		AddOrderedLevel("205ac4af");
		AddOrderedLevel("f2c32e24");
		AddOrderedLevel("2dcb3d9e");
		AddOrderedLevel("72bfc337");
		AddOrderedLevel("0616e92b");
		AddOrderedLevel("4d5038e9");
		AddOrderedLevel("e4f370fc");
		AddOrderedLevel("5a10fcee");
		AddOrderedLevel("cc1e9f96");
		AddOrderedLevel("83fad027");
		AddOrderedLevel("718076ea");
		AddOrderedLevel("bc054f92");
		AddOrderedLevel("6f7f4171");
		AddOrderedLevel("95babc5d");
		AddOrderedLevel("933e0e37");
		AddOrderedLevel("2c5b5a1d");
		AddOrderedLevel("3583b9ad");
		AddOrderedLevel("5b8217b8");
		AddOrderedLevel("f2ab543a");
		AddOrderedLevel("b9e91fca");
		AddOrderedLevel("133108e1");
		AddOrderedLevel("8a3fa519");
		AddOrderedLevel("ac4da8c3");
		AddOrderedLevel("6cb49c6e");
		AddOrderedLevel("acc98ecd");
		AddOrderedLevel("f0107d96");
		AddOrderedLevel("dabb1db5");
		AddOrderedLevel("1dfcfad9");
		AddOrderedLevel("dca7a2b4");
		AddOrderedLevel("ba341707");
		AddOrderedLevel("5b84869e");
		AddOrderedLevel("7f485b12");
		AddOrderedLevel("248afc80");
		AddOrderedLevel("eb9521ee");
		AddOrderedLevel("5a57e1f7");
		AddOrderedLevel("68135a70");
		AddOrderedLevel("1811bc09");
		AddOrderedLevel("b3cd2b1e");
		AddOrderedLevel("677d3fd0");
		AddOrderedLevel("a72d6043");
		AddOrderedLevel("8da80231");
		AddOrderedLevel("d2e2f92c");
		AddOrderedLevel("1aaa2a1f");
		AddOrderedLevel("36d5ea6b");
		AddOrderedLevel("1085055f");
		AddOrderedLevel("ed2d66a7");
		AddOrderedLevel("2592a833");
		AddOrderedLevel("6283d582");
		AddOrderedLevel("12012823");
		AddOrderedLevel("d6dc1fb8");
		AddOrderedLevel("561d2a70");
		AddOrderedLevel("8a82a9f0");
		AddOrderedLevel("90b2cc75");
		AddOrderedLevel("f502a2af");
		AddOrderedLevel("7139dd18");
		AddOrderedLevel("342ffac4");
		AddOrderedLevel("153472d4");
		AddOrderedLevel("87ee073e");
		AddOrderedLevel("a8bb1124");
		AddOrderedLevel("cbc0bf97");
		AddOrderedLevel("7f560781");
		AddOrderedLevel("c5d50814");
		AddOrderedLevel("b76f95ca");
		AddOrderedLevel("edfa0a87");
		AddOrderedLevel("a28dff4b");
		AddOrderedLevel("bc4c474f");
		AddOrderedLevel("f60537a8");
		AddOrderedLevel("f640af91");
		AddOrderedLevel("61ae1d38");
		AddOrderedLevel("eb977c66");
		AddOrderedLevel("ac62756b");
		AddOrderedLevel("505bc162");
		AddOrderedLevel("59d78ba0");
		AddOrderedLevel("b082c626");
		AddOrderedLevel("f555bdfb");
		AddOrderedLevel("07079b3e");
		AddOrderedLevel("f013f23e");
		AddOrderedLevel("227e186b");
		AddOrderedLevel("e885465c");
		AddOrderedLevel("5a79bc54");
		AddOrderedLevel("5bb66a2c");
		AddOrderedLevel("e49d3906");
		AddOrderedLevel("06142266");
		AddOrderedLevel("20ae48b4");
		AddOrderedLevel("7088a62f");
		AddOrderedLevel("eb8e51f0");
		AddOrderedLevel("eed9355b");
		AddOrderedLevel("7290b6b0");
		AddOrderedLevel("cd7fdc33");
		AddOrderedLevel("fd798923");
		AddOrderedLevel("9beadb37");
		AddOrderedLevel("63637379");
		AddOrderedLevel("d3e2be00");
		AddOrderedLevel("f592e00c");
		AddOrderedLevel("1babab53");
		AddOrderedLevel("9f9c41f3");
		AddOrderedLevel("df74f5d3");
	}

	/// <summary>
	/// A moves value of 0 takes the whole library, and any other value keeps only levels with that
	/// move count.
	/// </summary>
	void GenerateSequenceOfRemainingLevels(int moves = 0) {
		var all = (moves == 0)
			? LevelLib.GetInstance().levels
			: LevelLib.GetInstance().levels.Where(x => x.moves == moves).ToList();
		
		// A separate list is built, so removing picks from it leaves the library untouched.
		var unknown = new List<Level>(all.Where(x => !levels.Contains(x)));
		
		var familyQueue = new Queue<int>();

		string output = string.Empty;

		var previousDifficulty = -1;
		var difficultyReverseCount = 0;

		// Each pass picks the easiest remaining level whose family is not among the up to three
		// most recently picked families.
		while(unknown.Count > 0) {			
			// Get easy lvl not from recent family
			var level = unknown
				.Where(lvl => !familyQueue.Contains(lvl.family))
				.OrderBy(lvl => lvl.difficulty)
				.FirstOrDefault();
			
			// If there's none, release the oldest family from the queue
			if(level == null) {
				// This cannot loop forever, because once the queue is empty every remaining level
				// passes the filter and one is found.
				familyQueue.Dequeue();
				continue;
			}
			
			// Generate
			output += "AddOrderedLevel(\"" + level.id + "\");\r\n";

			// Remove from list
			unknown.RemoveAt(unknown.IndexOf(level));

			// Apply
			AddOrderedLevel(level.id);

			// Save family
			familyQueue.Enqueue(level.family);
			// With families 1, 2 and 3 queued, picking from family 4 makes the count 4, so family
			// 1 is dropped and may be picked again.
			if(familyQueue.Count > 3) {
				familyQueue.Dequeue();
			}

			Debug.Log("Level " + level.id + " picked for sequence from family " + level.family + ". Family queue size " + familyQueue.Count);

			// A drop in difficulty counts as a reversal, so picking difficulty 3 and then 2 adds
			// one to the count logged at the end.
			if(level.difficulty < previousDifficulty) {
				difficultyReverseCount++;
			}
			previousDifficulty = level.difficulty;
		}
	
		Debug.Log("Difficulty reversed time " + difficultyReverseCount);
	}

	/// <summary>
	/// Null or empty ids are ignored silently.
	/// </summary>
	void AddOrderedLevel(string id) {
		if(id == null || id == string.Empty) return;

		// Duplicates are rejected, so each id appears at most once in the sequence.
		if(levels.Any(x => x.id == id)) {
			Debug.LogError("Id " + id + " is already added to level sequence.");
			return;
		}
		
		// List.Find returns null when no library level has this id, and that null is appended as
		// it is.
		levels.Add(LevelLib.GetInstance().levels.Find(lvl => lvl.id == id));
	}

}
