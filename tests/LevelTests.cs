// The level select screen, the level library, the solver, shapes and colour schemes.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Scenes are driven through the inherited Run and Get helpers. The board tests put a level on the
/// shared Board in the order SetLevel, StartLevel, Recut(false) before any move.
/// </summary>
public class LevelTests : GameTest
{
    /// <summary>
    /// The sequence is read from the LevelSequence singleton on every access, so each index below
    /// is a position in that list.
    /// </summary>
    static List<Level> Sequence { get { return LevelSequence.GetInstance().levels; } }

    [Fact]
    public void LevelSelectShowsProgressIgnoresLockedLevelsAndOpensTheChosenOne()
    {
        // With stored max level 5, the test expects widget 6 to pulse, widget 7 to be locked and
        // widget 5 to be plain. So widget numbers run one above the stored index.
        PersistenceManager.SetMaxLevel(5);
        string screen = Run("load Levels", "show");
        // Counting lines that start with "level " checks that there is one widget per level in the
        // sequence.
        Assert.Equal(Sequence.Count, screen.Split('\n').Count(l => l.StartsWith("level ")));
        Assert.Contains("level LevelWidget#6 \"6\" pulsing\n", screen);
        Assert.Contains("level LevelWidget#7 locked\n", screen);
        Assert.Contains("level LevelWidget#5 \"5\"\n", screen);
        // At low progress the widget container stays at y 0. With max level 60 it is expected at
        // 700.
        Assert.Equal(0, Get<RectTransform>("LevelWidgetContainer").anchoredPosition.y);
        // Pressing the locked widget 7 must leave the level screen open rather than start a game.
        Run("send LevelWidget#7 MsgPressed", "wait 0.1");
        Assert.NotNull(Get<LevelScreen>("LevelScreen"));
        Assert.Contains("\"Level 3\"", Run("send LevelWidget#3 MsgPressed", "wait 0.1", "show"));
        PersistenceManager.SetMaxLevel(60);
        Run("load Levels");
        Assert.Equal(700, Get<RectTransform>("LevelWidgetContainer").anchoredPosition.y);
        // The back message must return from the level screen to the menu scene.
        Run("send LevelScreen MsgBackPressed", "wait 0.1");
        Assert.NotNull(Get<MenuController>("MenuController"));
    }

    [Fact]
    public void LibraryHoldsALevelForEveryIdOfTheSequenceAndProgressIsStoredById()
    {
        List<Level> library = LevelLib.GetInstance().levels;
        // The sequence is expected to hold exactly 122 levels, and each one must also be an entry
        // of the library.
        Assert.Equal(122, Sequence.Count);
        Assert.All(Sequence, l => Assert.Contains(l, library));
        // Ids must be unique because progress is saved as an id, not as an index.
        Assert.Equal(Sequence.Count, Sequence.Select(l => l.id).Distinct().Count());
        PersistenceManager.SetMaxLevel(3);
        // SetMaxLevel(3) saves the id of the level at index 3 under the MaxLevelId key.
        Assert.Equal(Sequence[3].id, PlayerPrefs.GetString("MaxLevelId"));
        // The new sequence is cleared first so that InitializeConsequtive alone fills it. It must
        // then equal, in library order, the library levels whose id is non-empty.
        LevelSequence consecutive = new LevelSequence();
        consecutive.levels.Clear();
        consecutive.InitializeConsequtive();
        Assert.Equal(library.Where(l => !string.IsNullOrEmpty(l.id)), consecutive.levels);
    }

    // Every level is won by its stored solution in exactly its moves, and not before.
    [Fact]
    public void EveryLevelIsWonByItsSolutionOnItsLastMove()
    {
        // The Game scene is loaded so that Board exists before levels are set on it.
        Run("load Game", "wait 0.1");
        GameWidget board = Board;
        GameWidget.Point origin = new GameWidget.Point(0, 0);
        for (int i = 0; i < Sequence.Count; i++)
        {
            board.SetLevel(i);
            board.StartLevel();
            board.Recut(false);
            List<Solver.Move> moves = board.level.solution.moves;
            // The level's move count must equal the length of its stored solution.
            Assert.Equal(board.level.moves, moves.Count);
            Assert.False(board.CheckVictory(), Sequence[i].id);
            foreach (Solver.Move move in moves)
            {
                Assert.False(board.CheckVictory(), Sequence[i].id);
                GameWidget.Point end = new GameWidget.Point(move.x, move.y);
                // Every move is passed with start (0,0) and end at the move's x and y. Each move
                // must pass TestMove before Move applies it.
                Assert.True(board.TestMove(move.id, origin, end), Sequence[i].id);
                board.Move(move.id, origin, end);
            }
            // Victory is checked before every move and only holds after the last one, so no
            // solution wins early.
            Assert.True(board.CheckVictory(), Sequence[i].id);
        }
    }

    [Fact]
    public void SolverFindsTheStoredSolutionOfAOneMoveLevelLastMoveFirst()
    {
        Run("load Game", "wait 0.1");
        // The level at SolverLevel must have a one-move solution; Single throws otherwise.
        Level level = Sequence[SolverLevel];
        Board.SetLevel(SolverLevel);
        Board.StartLevel();
        Board.Recut(false);
        Solver.Move move = level.solution.moves.Single();
        // The stored move is applied so that Board.level.sheets becomes the goal layout for the
        // solver.
        Board.Move(move.id, new GameWidget.Point(0, 0), new GameWidget.Point(move.x, move.y));
        // The solver searches from a fresh copy of the start sheets to the moved board with a
        // limit of 1. Its results must include the stored move with the same id, x and y.
        List<Solver.Solution> found = new Solver().Solve(level.GetCopy().sheets, Board.level.sheets, 1);
        Assert.Contains(found, s => s.moves.Count == 1 && s.moves[0].id == move.id && s.moves[0].x == move.x && s.moves[0].y == move.y);
        // With a limit of 0 no solution is found, because at least one move is needed.
        Assert.Empty(new Solver().Solve(level.GetCopy().sheets, Board.level.sheets, 0));
        // Two full rows, two apart, to be put one on the other: the pair fits at 11 heights, each found once.
        Level rows = new Level(), touching = new Level();
        rows.AddSheet(new Level.LevelBoxShape(0, 0, 10, 1), 1);
        rows.AddSheet(new Level.LevelBoxShape(0, 2, 10, 1), 2);
        touching.AddSheet(new Level.LevelBoxShape(0, 0, 10, 1), 1);
        touching.AddSheet(new Level.LevelBoxShape(0, 1, 10, 1), 2);
        Assert.Equal(11, new Solver().Solve(rows.sheets, touching.sheets, 2).Count);
    }

    /// <summary>
    /// This is an index into Sequence, used by the solver test.
    /// </summary>
    const int SolverLevel = 5;

    [Fact]
    public void ShapesCoverTheirTrianglesAsTheirCommentsSay()
    {
        List<Level> layouts = new List<Level>();
        InitialStateLib.InitializeInitialStateSet(layouts);
        // A cell triangle holds a list of sheet ids; here triangle 1 of cell (4,5) holds 2 then 1.
        Assert.Equal(new[] { 2, 1 }, layouts.Single(l => l.name == "T1-9").sheets[4, 5, 1]);
        Level t21 = layouts.Single(l => l.name == "T2-1");
        // A box of width 0 covers nothing, not even its own corner.
        Assert.False(new Level.LevelBoxShape(1, 2, 0, 4).IsIncluded(1, 2, 0));
        // A box at x 1 of width 4 does not reach x 5, so its right edge is exclusive.
        Assert.False(new Level.LevelBoxShape(1, 2, 4, 4).IsIncluded(5, 2, 0));
        Level.LevelDiamondShape diamond = new Level.LevelDiamondShape(0, 0, 4, 4);
        // The third index picks a triangle within a cell. The 4 by 4 diamond covers triangle 0 of
        // (1,1) but not triangle 2 of (0,0).
        Assert.True(diamond.IsIncluded(1, 1, 0) && !diamond.IsIncluded(0, 0, 2));
        // SetOffset moves what the diamond covers by 2 in x while its x field stays 0.
        diamond.SetOffset(2, 0);
        Assert.True(diamond.IsIncluded(3, 1, 0) && diamond.x == 0);
        // A vertical shape covers only the triangle index it was made with.
        Assert.True(new Level.LevelVertShape(3, 4, 2).IsIncluded(3, 4, 2) && !new Level.LevelVertShape(3, 4, 2).IsIncluded(3, 4, 1));
        Level level = new Level("abc");
        // The offset set on the level moves the box given at (0,0) into cell (1,1).
        level.SetOffset(1, 1);
        level.AddSheet(new Level.LevelBoxShape(0, 0, 1, 1), 1);
        level.AddSheet("5,5,0,21;6,6,3,1;");
        level.AddTargetSheet("7,7,2,12;");
        level.AddTarget(new Level.LevelBoxShape(0, 0, 1, 1));
        Assert.Equal(new[] { 1 }, level.sheets[1, 1, 0]);
        Assert.Equal(new[] { 2, 1 }, level.sheets[5, 5, 0]);
        Assert.Equal(new[] { 1, 2 }, level.targetSheets[7, 7, 2]);
        // Both ways of adding a target must leave bit 1 set in the triangles they cover.
        Assert.Equal(1, level.targets[7, 7, 2] & level.targets[1, 1, 3]);
        // GetCopy gives its own sheet lists and target array, so the edits below leave the
        // original unchanged. The solution object is shared, not copied, and the id is kept.
        Level copy = level.GetCopy();
        copy.sheets[1, 1, 0].Add(2);
        copy.targets[1, 1, 0] = 0;
        Assert.Equal(new[] { 1 }, level.sheets[1, 1, 0]);
        Assert.Equal(1, level.targets[1, 1, 0]);
        Assert.Same(level.solution, copy.solution);
        Assert.Equal("abc", copy.id);
        Assert.Equal(new[] { 1 }, t21.sheets[4, 6, 0]);
        Assert.Equal(new[] { 2 }, t21.sheets[4, 6, 2]);
    }

    [Fact]
    public void ColourSchemesHoldThreeColoursForIdsZeroToEleven()
    {
        // Ids 0 to 11 each give three colours, while 12 and -1 give an empty list rather than an
        // error.
        Assert.All(Enumerable.Range(0, 12), id => Assert.Equal(3, ColorSchemeLib.GetSheetColors(id).Count));
        Assert.Empty(ColorSchemeLib.GetSheetColors(12));
        Assert.Empty(ColorSchemeLib.GetSheetColors(-1));
        // The expected colour is built from bytes divided by 255 and compared with the first
        // colour of scheme 1.
        Assert.Equal(new Color(1, 0x3C / 255f, 0xA0 / 255f, 0xCD / 255f), ColorSchemeLib.GetSheetColors(1)[0]);
    }
}
