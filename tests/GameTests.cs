// The game screen, played with the player's commands.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from a reset engine, a fresh prefs file and 0.1 seconds already played, so no
/// progress carries over between tests.
/// </summary>
public class GameTests : GameTest
{
    [Fact]
    public void GameStartResumesTheStoredLevelAndShowsTheBoardLater()
    {
        // Level indexes count from 0 but are shown from 1, so index 2 is "Level 3". Because index
        // 2 is also the max, there is no NextButton.
        PersistenceManager.SetMaxLevel(2);
        PersistenceManager.SetCurrentLevel(2);
        // At 0.5 seconds only the intro shows; 1.2 seconds later the board has been drawn.
        string screen = Run("load Game", "wait 0.5", "show");
        Assert.Contains("text LevelText \"Level 3\"", screen);
        Assert.Contains("text LevelNumberText \"3\"", screen);
        Assert.Contains("button PreviousButton", screen);
        Assert.DoesNotContain("NextButton", screen);
        Assert.DoesNotContain("moves:", screen);
        screen = Run("wait 1.2", "show");
        Assert.DoesNotContain("LevelNumberText", screen);
        Assert.Contains("sprite Grid", screen);
        Assert.Contains("moves: C .", screen);
        Assert.Contains("sprite TutorialObject(Clone)#1 ArrowSmall", screen);
        Assert.Contains(" 7 |  .  .  .  .  .  .  .  .  .  . | . # # # # # # . . .", screen);
        Assert.Contains(" 1 |  1  1  1  .  .  .  .  .  .  . | . . . . . . . . . .", screen);
        // Two whole corner cells: each outline has two edges on the grid border and two inside.
        int[,,] corners = new int[10, 12, 4];
        for (int v = 0; v < 4; v++)
            corners[0, 0, v] = corners[9, 11, v] = 1;
        // Counting the renderers first isolates the new ones: 2 cells × 4 edges = 8, border edges
        // included.
        int lines = Board.target.GetComponentsInChildren<LineRenderer>().Length;
        Board.target.CreateTargetLines(corners);
        Assert.Equal(lines + 8, Board.target.GetComponentsInChildren<LineRenderer>().Length);
    }

    [Fact]
    public void MoveSnapsToCellsAndOnlyLegalDropsCount()
    {
        Open(1, 1);
        string start = Run("show");
        // A drag by (−3, 0) is refused: nothing plays, the screen is unchanged and both moves
        // remain.
        Assert.DoesNotContain("plays", Drag(0, -3, 0));
        Assert.Equal(start, Run("show"));
        Assert.Equal(2, Board.MovesLeft);
        // The offset (3.3, −2.8) snaps to whole cells. History holds the start plus one entry per
        // move, so 1 + 1 = 2.
        Assert.Contains("source 2 plays", Drag(0, 3.3f, -2.8f));
        Assert.Equal(1, Board.MovesLeft);
        Assert.Equal(2, Board.history.Count);
        Assert.Equal(new[] { 1 }, Board.level.sheets[4, 5, 0]);
        Assert.Contains("moves: U C", Run("show"));
    }

    [Fact]
    public void WinStacksUnlocksReportsOnceAndOpensTheNextLevel()
    {
        Open(1, 1);
        // Solving index 1 leaves ids 2 and 1 in cell [4,5], layer 0. It also reports af_level=2
        // and raises the max from 1 to 2.
        string won = Solve(1);
        Assert.Equal(new[] { 2, 1 }, Board.level.sheets[4, 5, 0]);
        Assert.Contains("source 1 plays", won);
        Assert.Contains("AppsFlyer event af_level_achieved: af_level=2, af_level_id=" + Id(1) + ", af_seconds=", won);
        Assert.Equal(2, PersistenceManager.GetMaxLevel());
        Assert.DoesNotContain("sprite Grid", Run("show"));
        Assert.Contains("text LevelText \"Level 3\"", Run("wait 1.6", "show"));
        // Replaying an older level sends no event and leaves the max at 2.
        Open(0, 2);
        Assert.DoesNotContain("AppsFlyer", Solve(0));
        Assert.Equal(2, PersistenceManager.GetMaxLevel());
    }

    [Fact]
    public void WinningTheLastLevelKeepsProgressValidAndReturnsToTheMenu()
    {
        // On the last index, af_level is last + 1 while the max stays at last.
        int last = LevelSequence.GetInstance().levels.Count - 1;
        Open(last, last);
        Assert.Contains("af_level=" + (last + 1), Solve(last));
        Assert.Equal(last, PersistenceManager.GetMaxLevel());
        Run("wait 3");
        Assert.NotNull(Get<MenuController>("MenuController"));
        Open(last, last);
        // Even a direct NextLevel call keeps the last index.
        Get<GameController>("GameController").NextLevel(1, true);
        Assert.Contains("\"Level " + (last + 1) + "\"", Run("wait 2", "show"));
    }

    [Fact]
    public void OutOfMovesGreysTheSheetsAndPulsesUndoAndRestart()
    {
        Open(0, 0);
        // On level 0, one drag uses up every move.
        Drag(0, 1, 0);
        string screen = Run("show");
        Assert.Contains("g1", screen);
        Assert.Contains("text NoMovesLeft", screen);
        Assert.Contains("button UndoButton clickable pulsing", screen);
        Assert.Contains("button RestartButton clickable pulsing", screen);
        Assert.Contains("AppsFlyer", Run("click UndoButton", "wait 0.5") + Solve(0));
    }

    [Fact]
    public void UndoRestartAndMoveIndicatorsGoBackAndCountRewinds()
    {
        Open(1, 1);
        // A restart before any move counts no rewind.
        Run("click RestartButton");
        Assert.Equal(0, PersistenceManager.GetRewindsOnLevel(Id(1)));
        Drag(0, 1, 0);
        Run("click UndoButton");
        Assert.Single(Board.history);
        Assert.Equal(2, Board.MovesLeft);
        Drag(0, 1, 0);
        Drag(0, 1, 0);
        // The second indicator rewinds to the state after the first drag: history 2, with one move
        // left.
        Run("send MovesIndicator#2 MsgPressed");
        Assert.Equal(2, Board.history.Count);
        Assert.Equal(1, Board.MovesLeft);
        Assert.Equal(new[] { 1 }, Board.level.sheets[2, 8, 0]);
        Run("click RestartButton");
        Assert.Equal(new[] { 1 }, Board.level.sheets[1, 8, 0]);
        // Undo, indicator and restart count one rewind each: 0 + 1 + 1 + 1 = 3.
        Assert.Equal(3, PersistenceManager.GetRewindsOnLevel(Id(1)));
        Solve(1);
        // Once the level is won, these controls change nothing. History stays at 3 (the start plus
        // both moves), and no rewind or hint is counted.
        Run("click UndoButton", "click RestartButton", "send MovesIndicator#1 MsgPressed", "click HintButton");
        Assert.Equal(3, Board.history.Count);
        Assert.Equal(3, PersistenceManager.GetRewindsOnLevel(Id(1)));
        Assert.Equal(0, PersistenceManager.GetHintsOnLevel(Id(1)));
    }

    [Fact]
    public void HintPreviewsTheNextSolutionMoveAfterRewindingOffSolutionMoves()
    {
        Open(1, 1);
        Run("click HintButton", "wait 0.5");
        // Midway, the hint moves piece 0 right and down along the solution. By 2 seconds it is
        // back, and nothing was recorded.
        Assert.True(Piece(0).transform.position.x > 1 && Piece(0).transform.position.y < -1);
        Run("wait 1.5");
        Assert.Equal(new Vector3(0, 0, 1), Piece(0).transform.position);
        Assert.Single(Board.history);
        Drag(0, 3, -3);
        Run("click HintButton", "wait 0.5");
        Assert.True(Piece(1).transform.position.x < -1 && Piece(1).transform.position.y > 1);
        Run("wait 1.5");
        Drag(1, -1, 0);
        // After an off-solution drag, the hint rewinds to the start and previews piece 0 again.
        // That rewind counts 1, and the hints count 3.
        Run("click HintButton", "wait 0.5");
        Assert.Single(Board.history);
        Assert.True(Piece(0).transform.position.x > 1);
        Assert.Equal(3, PersistenceManager.GetHintsOnLevel(Id(1)));
        Assert.Equal(1, PersistenceManager.GetRewindsOnLevel(Id(1)));
    }

    [Fact]
    public void NavigationStopsAtTheNewestLevelAndSkipsFiveAfterFivePresses()
    {
        Open(0, 1);
        Run("click NextButton");
        Assert.DoesNotContain("NextButton", Run("show"));
        Assert.StartsWith("error", Run("click NextButton"));
        Open(0, 30);
        for (int i = 0; i < 7; i++)
            Run("click NextButton");
        // Seven presses reach index 15: five single steps, then two skips of five.
        Assert.Contains("\"Level 16\"", Run("show"));
        Run("send GameController MsgFastNextButton", "send GameController MsgFastPreviousButton", "send GameController MsgFastPreviousButton");
        // 15 + 5 − 10 = 10, which is shown as "Level 11".
        Assert.Contains("\"Level 11\"", Run("show"));
        Run("click PreviousButton", "wait 2");
        // Previous from index 10 also skips five, so the stored level is 5.
        Assert.Equal(5, PersistenceManager.GetCurrentLevel());
        for (int i = 0; i < 6; i++)
            Run("click NextButton");
        // From index 5, five single steps reach 10 and the sixth press skips to 15.
        Assert.Contains("\"Level 16\"", Run("show"));
    }

    [Fact]
    public void MenuButtonFadesOutAndOpensTheMenuLater()
    {
        Open(0, 0);
        Run("click MenuButton", "wait 0.4");
        // There is no menu 0.4 seconds after the click, but there is one by 0.6.
        Assert.Null(Get<MenuController>("MenuController"));
        Run("wait 0.2");
        Assert.NotNull(Get<MenuController>("MenuController"));
    }

    [Fact]
    public void SecondsCountWhilePlayableAndTheHintPulsesOnceAMinuteOnTheNewestLevel()
    {
        Open(0, 1);
        PersistenceManager.SetSecondsOnLevel(Id(0), 178);
        Run("wait 3");
        // Time counts while the level is playable, so 178 + 3 passes 180.
        Assert.True(PersistenceManager.GetSecondsOnLevel(Id(0)) >= 180);
        // Index 0 is not the newest level, so its hint does not pulse.
        Assert.DoesNotContain("HintButton clickable pulsing", Run("show"));
        Open(1, 1);
        PersistenceManager.SetSecondsOnLevel(Id(1), 178);
        Run("wait 3");
        Assert.Contains("HintButton clickable pulsing", Run("show"));
        // On the newest level, the pulse is over 5 seconds later.
        Assert.DoesNotContain("HintButton clickable pulsing", Run("wait 5", "show"));
        Solve(1);
        int seconds = PersistenceManager.GetSecondsOnLevel(Id(1));
        Run("wait 1");
        // A solved level stops counting seconds.
        Assert.Equal(seconds, PersistenceManager.GetSecondsOnLevel(Id(1)));
    }

    [Fact]
    public void TutorialStepsOnTheMovesItWaitsFor()
    {
        Open(1, 1);
        Assert.DoesNotContain("TopTutorialText", Run("show"));
        // The tutorial's step moves to 1 only on the drag it waits for.
        Drag(0, 3, -3);
        Assert.Equal(1, Get<TutorialWidget>("TutorialWidget").GetStep());
        Assert.Contains("text TopTutorialText \"Shapes can overlap to make exact fit\"", Run("wait 1", "show"));
        for (int level = 0; level < 4; level++)
        {
            Open(level, level);
            Solve(level);
            // GetStep gives −1 once each of levels 0 to 3 is solved.
            Assert.Equal(-1, Get<TutorialWidget>("TutorialWidget").GetStep());
        }
    }
}
