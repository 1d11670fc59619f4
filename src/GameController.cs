/*
 * Runs the level flow of the game scene. NextLevel picks and clamps an index, and UnloadLevel
 * stops the current level. ChangeLevel then updates the labels and schedules StartLevel 1.5 s
 * later, which prepares the widget, stores the opening position as history entry 0 and marks the
 * level loaded. Move passes each move to the widget and then either handles a win, saving progress
 * and advancing after 2.5 s, or reacts to running out of moves. While a level is loaded, Update
 * adds one stored second per elapsed second, and the Msg methods serve as the UI buttons' entry
 * points.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour {
  const int nx = 10;
  const int ny = 12;

  [Header("Top")]
  public UnityEngine.UI.Text LevelText;
  public GameObject PreviousButton;
  public GameObject NextButton;
  [Header("Game")]
  public GameObject LevelNumberText;
  public GameWidget GameWidgetObject;
  public GameObject Grid;
  public GameObject TutorialWidget;
  public GameObject Canvas;
  [Header("Bottom")]
  public GameObject MenuButton;
  public GameObject RestartButton;
  public GameObject UndoButton;
  public GameObject HintButton;
  public GameObject NoMovesLeft;

	/// <summary>
	/// Static handle, set in Awake, that other objects use to reach the current controller.
	/// </summary>
	public static GameController instance;

  /// <summary>
  /// Counts Next/Previous presses since the last StartLevel. From the sixth press before a level
  /// starts onward, each press jumps five levels.
  /// </summary>
  int skipcounter=0;
  private int levelIndex=0;
  bool levelLoaded = false;

  public bool autoplay = false;
  private float time = 0;

  string levelname = string.Empty;

	void Awake(){
		instance = this;
	}
	void Start () {
    Canvas.GetComponent<FadeCanvasGroup>().Enable(true);
    // -1 means nothing is loaded yet, so NextLevel reads the saved current level instead of
    // stepping.
    levelIndex=-1;
    NextLevel(1);
	}

  public int GetMovesLeft(){
    return GameWidgetObject.MovesLeft;
  }

  public int GetMoves(){
    return GameWidgetObject.Moves;
  }

  public int GetLevelIndex(){
    return levelIndex;
  }

  void ChangeLevel(){
    //update top texts
    LevelText.text="Level " + (levelIndex + 1);
    LevelNumberText.GetComponent<TextMesh>().text = (levelIndex+1).ToString();
    LevelNumberText.GetComponent<TitleLetter>().ShowBrief();
    PreviousButton.SetActive(levelIndex>0);
    NextButton.SetActive(levelIndex < PersistenceManager.GetMaxLevel());

    GameWidgetObject.SetLevel(levelIndex);
    // Cancelling first leaves only one pending StartLevel during rapid changes, and it uses the
    // last index chosen.
    CancelInvoke("StartLevel");
    Invoke("StartLevel", 1.5f);
  }

  void StartLevel(){
    PersistenceManager.SetCurrentLevel(levelIndex);
    skipcounter=0;
    TutorialWidget.GetComponent<TutorialWidget>().Show(levelIndex, 0);
    GameWidgetObject.StartLevel();
    Grid.GetComponent<Grid>().Show();
    GameWidgetObject.Recut(true);

    // Saved after Recut, so history entry 0 is the starting position that MsgRestartButton
    // recalls.
    GameWidgetObject.SaveCurrentToHistory();
    levelLoaded = true;
    GameWidgetObject.rewindAvailable = true;
    GameWidgetObject.hintAvailable = true;
  }

  public bool TestMove(int id, GameWidget.Point start, GameWidget.Point end){
    return GameWidgetObject.TestMove(id,start,end);
  }

  public void Move(int pieceId, GameWidget.Point start, GameWidget.Point end){
    TutorialWidget.GetComponent<TutorialWidget>().OnMove(pieceId,start,end);
    GameWidgetObject.Move(pieceId, start, end);
    if(GameWidgetObject.CheckVictory()){
      levelLoaded = false;
      AudioController.Play(AudioController.Audio.SFX_SUCCESS);
      Grid.GetComponent<Grid>().Hide();
      TutorialWidget.GetComponent<TutorialWidget>().Hide();
      int lastmaxlevel = PersistenceManager.GetMaxLevel();
      // Progress and the analytics event are recorded only when the highest unlocked level is
      // beaten. For example, with a max of 4, solving index 4 raises the max to 5.
      if(levelIndex+1 > lastmaxlevel){
        PersistenceManager.SetMaxLevel(levelIndex+1);
        Dictionary<string, string> eventValues = new Dictionary<string, string>();
        int levelNumber = levelIndex+1;
        eventValues.Add("af_level", levelNumber.ToString());
        string id = GameWidgetObject.levels[levelIndex].id;
        eventValues.Add("af_level_id", id);
        int seconds = PersistenceManager.GetSecondsOnLevel(id);
        eventValues.Add("af_seconds", seconds.ToString());
        int rewinds = PersistenceManager.GetRewindsOnLevel(id);
        eventValues.Add("af_rewinds", rewinds.ToString());
        int hints = PersistenceManager.GetHintsOnLevel(id);
        eventValues.Add("af_hints", hints.ToString());
        AppsFlyer.trackRichEvent ("af_level_achieved", eventValues);
        Debug.Log("Logged level " + levelNumber + " id " + id + " seconds " + seconds + " rewinds " + rewinds + " hints " + hints);
      }
      GameWidgetObject.rewindAvailable = false;
      GameWidgetObject.hintAvailable = false;
      // NextLevel cancels this pending call, so a manual level change during the delay takes
      // precedence.
      Invoke("VictoryNextLevel", 2.5f);
    }else{
      // When moves run out without a win, the board greys out and Undo/Restart pulse alongside the
      // no-moves notice until a button clears them.
      if(GameWidgetObject.MovesLeft == 0){
        GameWidgetObject.FadeToGrey();
        EnableRewindHighlight(true);
      }
      AudioController.Play(AudioController.Audio.SFX_MOVE_DOWN);
    }
  }

  public void VictoryNextLevel(){
    // After the last level, the game returns to the menu instead of advancing.
    if(levelIndex == GameWidgetObject.levels.Count - 1){
      MsgMenuButton();
    }else{
      NextLevel(1);
    }

  }

  void UnloadLevel(){
    levelLoaded = false;
    GameWidgetObject.StopLevel();
    TutorialWidget.GetComponent<TutorialWidget>().Hide();
    // A negative index leaves for the Menu scene; otherwise the new level is shown.
    if(levelIndex > -1){
      ChangeLevel();
    }else{
      CancelInvoke("StartLevel");
      Application.LoadLevel("Menu");
    }
  }

  public  void NextLevel ( int val, bool ignoreMaxLevel = false ){
    CancelInvoke("VictoryNextLevel");
    // The first call takes the saved level as is, and later calls step by val and then clamp.
    if(levelIndex==-1){
      levelIndex = PersistenceManager.GetCurrentLevel();
   }else{
      Grid.GetComponent<Grid>().Hide();
      // For example, index 3 with val 5 and a max unlocked of 4 goes to 8 and is then clamped to
      // 4.
      levelIndex+=val;
      if(levelIndex<0){
        levelIndex=0;
      }
      // Clamps to the highest unlocked level unless told to ignore the limit, and always to the
      // last level.
      if(!ignoreMaxLevel && levelIndex > PersistenceManager.GetMaxLevel()){
        levelIndex=PersistenceManager.GetMaxLevel();
      }
      if(levelIndex >= GameWidgetObject.levels.Count){
        levelIndex=GameWidgetObject.levels.Count - 1;
      }
    }
    UnloadLevel();
  }

  void Update(){
    if(levelLoaded){
      // Counting runs only while levelLoaded is true, so it pauses between unloading and
      // StartLevel and after a win.
      if(time > 1.0f){
        IncrementSecondsOnLevel();
        time = 0.0f;
      }
      time += Time.deltaTime;
    }
  }

  public void MsgMenuButton(){
    Canvas.GetComponent<FadeCanvasGroup>().Enable(false);
    Grid.GetComponent<Grid>().Hide();
    GameWidgetObject.StopLevel();
    TutorialWidget.GetComponent<TutorialWidget>().Hide();
    CancelInvoke("StartLevel");
    // The Menu scene loads 0.5 s later, after the 0.25 s canvas fade has finished.
    Invoke("LoadMenu", 0.5f);
  }

  public  void MsgHintButton(){
    GameWidgetObject.ShowHint(false);
  }

  void LoadMenu(){
    Application.LoadLevel("Menu");
  }

  public void MsgNextButton(){
    skipcounter++;
    NextLevel(skipcounter>5 ?  5: 1 );
    EnableRewindHighlight(false);
  }

  public void MsgPreviousButton(){
    skipcounter++;
    NextLevel(skipcounter>5 ?  -5: -1 );
    EnableRewindHighlight(false);
  }

  public void MsgFastNextButton(){
    NextLevel( 5 );
  }

  public void MsgFastPreviousButton(){
    NextLevel( -5 );
  }

  public  void MsgRestartButton(){
    GameWidgetObject.RecallFromHistory(0);
    EnableRewindHighlight(false);
  }

  public void MsgUndoButton(){
    // Steps back to the second-to-last history entry. With only one entry, nothing is recalled.
    if(GameWidgetObject.history.Count>1){
      GameWidgetObject.RecallFromHistory(GameWidgetObject.history.Count-2);
    }
    EnableRewindHighlight(false);
  }

  public void IncrementRewindsOnLevel(){
    // Each counter reads the per-level value keyed by the level's id, increments it and writes it
    // back.
    string id = GameWidgetObject.levels[levelIndex].id;
    int rewinds = PersistenceManager.GetRewindsOnLevel(id);
    rewinds++;
    PersistenceManager.SetRewindsOnLevel(id, rewinds);
  }

  public void IncrementSecondsOnLevel(){
    string id = GameWidgetObject.levels[levelIndex].id;
    int seconds = PersistenceManager.GetSecondsOnLevel(id);
    seconds++;
    PersistenceManager.SetSecondsOnLevel(id, seconds);
    // After more than two minutes on the highest unlocked level, the hint button pulses at each
    // whole minute: 180, 240, 300 seconds, and so on.
    if(seconds > 120 && (seconds % 60) == 0 && levelIndex == PersistenceManager.GetMaxLevel()){
      HintButton.GetComponent<CurvedAnimation>().enabled = true;
    }
  }

  public void IncrementHintsOnLevel(){
    string id = GameWidgetObject.levels[levelIndex].id;
    int hints = PersistenceManager.GetHintsOnLevel(id);
    hints++;
    PersistenceManager.SetHintsOnLevel(id, hints);
    EnableRewindHighlight(false);
  }

  void EnableRewindHighlight(bool enable){
    // Switches the Undo/Restart pulse and the no-moves notice together. Turning CurvedAnimation
    // off restores the buttons' original scale.
    UndoButton.GetComponent<CurvedAnimation>().enabled = enable;
    RestartButton.GetComponent<CurvedAnimation>().enabled = enable;
    NoMovesLeft.SetActive(enable);
  }



}
