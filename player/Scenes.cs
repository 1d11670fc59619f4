// The console start's scenes: the objects Unity's scene files would hold, made and wired in code (blank art).
using UnityEngine;
using UnityEngine.UI;

public static partial class Player
{
    /// <summary>
    /// Must match the names RegisterScenes gives Engine; the load command checks this list before
    /// calling LoadLevel.
    /// </summary>
    static readonly string[] SceneNames = { "Loader", "Menu", "Game", "Levels" };

    static void RegisterScenes()
    {
        Engine.RegisterScene("Loader", BuildLoader);
        Engine.RegisterScene("Menu", BuildMenu);
        Engine.RegisterScene("Game", BuildGame);
        Engine.RegisterScene("Levels", BuildLevels);
    }

    static void BuildLoader()
    {
        // The Loader scene has no camera or canvas; it holds only the loader and the audio
        // controller.
        Make("Loader").AddComponent<Loader>();
        GameObject audio = Make("AudioController");
        audio.AddComponent<AudioController>();
        for (int i = 0; i < 4; i++)
            audio.AddComponent<AudioSource>(); // MUSIC, SFX_SUCCESS, SFX_MOVE_DOWN, SFX_BUTTON
    }

    static void BuildMenu()
    {
        MakeCamera();
        MakeCanvas();
        GameObject menu = Make("MenuController");
        MenuController mc = menu.AddComponent<MenuController>();

        // One prefab serves both titles; its components are added before MakeTitle hands it to
        // them.
        GameObject letter = Engine.Prefab("TitleLetter");
        letter.AddComponent<TextMesh>();
        letter.AddComponent<MeshRenderer>();
        letter.AddComponent<TitleLetter>();
        // Both titles sit at x 5; the y values 9 and 7.5 put the subtitle 1.5 units lower.
        mc.TitleWidget = MakeTitle("TitleWidget", letter, "SHEETS", 9);
        mc.SubTitleWidget = MakeTitle("SubTitleWidget", letter, "PUZZLE", 7.5f);

        // A null parent leaves the button at the scene root.
        mc.GameButton = MakeFaded(MakeButton("GameButton", "MsgGameButton", menu, null));
        mc.GameButtonFlash = MakeFaded(Make("GameButtonFlash"));
        mc.MusicButton = MakeToggle("MusicButton", "MsgMusicButton", menu);
        mc.SfxButton = MakeToggle("SfxButton", "MsgSfxButton", menu);
        mc.ColorButton = MakeToggle("ColorButton", "MsgColorButton", menu);
        // Button.Enable switches the collider only together with a Fader, so this button has one too.
        mc.PrivacyPolicyButton = MakeFaded(MakeButton("PrivacyPolicyButton", "MsgPrivacyPolicyButton", menu, null));
        mc.PrivacyPolicyButtonLabel = MakeFaded(MakeText("PrivacyPolicyButtonLabel", "Privacy policy"));
        // Both buttons start without an enabled collider, so show lists them as unclickable and
        // click refuses them until it is switched on.
        mc.GameButton.GetComponent<Collider>().enabled = false;
        mc.PrivacyPolicyButton.GetComponent<Collider>().enabled = false;
    }

    static void BuildGame()
    {
        MakeCamera();
        GameObject game = Make("GameController");
        GameController gc = game.AddComponent<GameController>();

        GameObject board = Make("GameWidget");
        GameWidget gw = board.AddComponent<GameWidget>();
        // The target is a child of the board. Its line prefab gets the LineRenderer after being
        // assigned, so the field and the prefab are the same object carrying the component.
        gw.target = Make("Target", board.transform).AddComponent<Target>();
        gw.target.TargetLinePrefab = Engine.Prefab("TargetLine");
        gw.target.TargetLinePrefab.AddComponent<LineRenderer>();
        gc.GameWidgetObject = gw;

        // The Fader must exist: Grid's Show and Hide look it up with GetComponent.
        gc.Grid = MakeFaded(Make("Grid"));
        gc.Grid.AddComponent<Grid>();

        GameObject canvas = MakeCanvas();
        // The canvas group lets the whole UI fade; show treats anything under a canvas group with
        // alpha 0 as not seen.
        canvas.AddComponent<CanvasGroup>();
        canvas.AddComponent<FadeCanvasGroup>();
        gc.Canvas = canvas;
        RectTransform area = Make("GameArea", canvas.transform).AddComponent<RectTransform>();
        // Both bars use this area as their SetUIHeight target.
        area.sizeDelta = new Vector2(640, 853);
        Transform top = MakeBar("TopBar", canvas, area);
        Transform bottom = MakeBar("BottomBar", canvas, area);

        gc.LevelText = Make("LevelText", top).AddComponent<Text>();
        gc.PreviousButton = MakeButton("PreviousButton", "MsgPreviousButton", game, top);
        gc.NextButton = MakeButton("NextButton", "MsgNextButton", game, top);
        gc.MenuButton = MakeButton("MenuButton", "MsgMenuButton", game, bottom);
        // MakePulse adds CurvedAnimation disabled; show prints these buttons as pulsing only while
        // it is enabled.
        gc.RestartButton = MakePulse(MakeButton("RestartButton", "MsgRestartButton", game, bottom));
        gc.UndoButton = MakePulse(MakeButton("UndoButton", "MsgUndoButton", game, bottom));
        gc.HintButton = MakePulse(MakeButton("HintButton", "MsgHintButton", game, bottom));
        gc.HintButton.GetComponent<CurvedAnimation>().once = true; // one pulse each minute

        gc.NoMovesLeft = Make("NoMovesLeft");
        gc.NoMovesLeft.AddComponent<TextMesh>().text = "No moves left";
        // Inactive from the start, so show skips it, and a plain-name click or send reports no
        // object until it is activated.
        gc.NoMovesLeft.SetActive(false);
        gc.LevelNumberText = MakeText("LevelNumberText", "");
        // Starts with empty text; it has no parent, so show prints it on its own and does not join
        // it to a title.
        gc.LevelNumberText.AddComponent<TitleLetter>();

        TutorialWidget tw = Make("TutorialWidget").AddComponent<TutorialWidget>();
        tw.TutorialObjectPrefab = Engine.Prefab("TutorialObject");
        tw.TutorialObjectPrefab.AddComponent<SpriteRenderer>();
        tw.ArrowSmall = Art("ArrowSmall");
        tw.ArrowLarge = Art("ArrowLarge");
        tw.Corner = Art("Corner");
        tw.TopTutorialBox = MakeBox("TopTutorialBox", canvas.transform);
        tw.BottomTutorialBox = MakeBox("BottomTutorialBox", canvas.transform);
        gc.TutorialWidget = tw.gameObject;

        // Under the bottom bar; the indicator prefab's three child images are what show reads to
        // print U, C, . or *.
        MovesWidget mw = Make("MovesWidget", bottom).AddComponent<MovesWidget>();
        mw.GameControllerObject = game;
        mw.MovesIndicatorPrefab = Engine.Prefab("MovesIndicator");
        mw.MovesIndicatorPrefab.AddComponent<CanvasGroup>();
        MovesIndicator mi = mw.MovesIndicatorPrefab.AddComponent<MovesIndicator>();
        mi.unused = Make("Unused", mi.transform).AddComponent<Image>();
        mi.used = Make("Used", mi.transform).AddComponent<Image>();
        mi.current = Make("Current", mi.transform).AddComponent<Image>();
        mw.MovesIndicatorPending = Art("MovesIndicatorPending");
        mw.MovesIndicatorDone = Art("MovesIndicatorDone");
        mw.MovesIndicatorActive = Art("MovesIndicatorActive");
    }

    static void BuildLevels()
    {
        MakeCamera();
        GameObject canvas = MakeCanvas();
        GameObject prefab = Engine.Prefab("LevelWidget");
        prefab.AddComponent<RectTransform>();
        LevelWidget lw = prefab.AddComponent<LevelWidget>();
        // Text and Locked are children of the prefab; show prints the text only while it is
        // enabled, and adds locked while the Locked image is.
        lw.text = Make("Text", prefab.transform).AddComponent<Text>();
        lw.scaleTween = prefab.AddComponent<ScaleTween>();
        lw.locked = Make("Locked", prefab.transform).AddComponent<Image>();

        GameObject scroll = Make("ScrollRect", canvas.transform);
        LevelScreen ls = Make("LevelScreen").AddComponent<LevelScreen>();
        ls.levelWidgetPrefab = prefab;
        ls.scrollRect = scroll.AddComponent<ScrollRect>();
        ls.levelWidgetContainer = Make("LevelWidgetContainer", scroll.transform).AddComponent<RectTransform>();
    }

    /// <summary>
    /// Without a parent the object stays at the scene root.
    /// </summary>
    static GameObject Make(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// A sprite with only its name set; show prints that name when it differs from the object's
    /// name.
    /// </summary>
    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    static void MakeCamera()
    {
        Make("Main Camera").AddComponent<Camera>();
    }

    static GameObject MakeCanvas()
    {
        GameObject canvas = Make("Canvas");
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<CanvasScaler>();
        canvas.AddComponent<CanvasScalerUtil>();
        return canvas;
    }

    /// <summary>
    /// Each bar is a canvas child whose SetUIHeight measures against the canvas rect and the game
    /// area, with a minimum of 100.
    /// </summary>
    static Transform MakeBar(string name, GameObject canvas, RectTransform area)
    {
        GameObject bar = Make(name, canvas.transform);
        bar.AddComponent<RectTransform>();
        SetUIHeight height = bar.AddComponent<SetUIHeight>();
        height.screen = canvas.GetComponent<RectTransform>();
        height.target = area;
        height.minHeight = 100;
        return bar.transform;
    }

    /// <summary>
    /// Size 100 and spacing 1.2 are fixed for both titles; only the word and y differ.
    /// </summary>
    static GameObject MakeTitle(string name, GameObject letter, string word, float y)
    {
        GameObject go = Make(name);
        go.transform.position = new Vector3(5, y, 0);
        TitleWidget title = go.AddComponent<TitleWidget>();
        title.TitleLetterPrefab = letter;
        title.word = word;
        title.size = 100;
        title.spacing = 1.2f;
        return go;
    }

    static GameObject MakeText(string name, string text)
    {
        GameObject go = Make(name);
        go.AddComponent<TextMesh>().text = text;
        go.AddComponent<MeshRenderer>();
        return go;
    }

    static GameObject MakeFaded(GameObject go)
    {
        // A renderer already present is kept: MakeText objects have a MeshRenderer, so the privacy
        // label gets only the Fader, while GameButtonFlash gets a sprite named GameButtonFlash.
        if (go.GetComponent<Renderer>() == null)
            go.AddComponent<SpriteRenderer>().sprite = Art(go.name);
        go.AddComponent<Fader>();
        return go;
    }

    static GameObject MakeButton(string name, string message, GameObject handler, Transform parent)
    {
        GameObject go = Make(name, parent);
        Button button = go.AddComponent<Button>();
        button.MessageHandler = handler;
        button.Message = message;
        // A 3D collider; Clickable accepts either a Collider or a Collider2D, and the click
        // command checks it before sending OnMouseDown.
        go.AddComponent<Collider>();
        return go;
    }

    static GameObject MakePulse(GameObject go)
    {
        go.AddComponent<CurvedAnimation>().enabled = false;
        return go;
    }

    static GameObject MakeToggle(string name, string message, GameObject handler)
    {
        // MakeFaded gives the toggle a sprite named after the object, e.g. MusicButton, which is
        // neither MusicButtonOn nor MusicButtonOff, so show prints it as off while that sprite is
        // in place.
        GameObject go = MakeFaded(Make(name));
        ToggleButton toggle = go.AddComponent<ToggleButton>();
        toggle.MessageHandler = handler;
        toggle.Message = message;
        toggle.SpriteOn = Art(name + "On");
        toggle.SpriteOff = Art(name + "Off");
        // The 2D collider starts disabled, so toggles start unclickable.
        go.AddComponent<Collider2D>().enabled = false;
        return go;
    }

    static TutorialBox MakeBox(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<CanvasGroup>();
        TutorialBox box = go.AddComponent<TutorialBox>();
        // The text child's name swaps Box for Text: TopTutorialBox gets TopTutorialText.
        box.text = Make(name.Replace("Box", "Text"), go.transform).AddComponent<Text>();
        return box;
    }
}
