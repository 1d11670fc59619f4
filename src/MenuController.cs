/*
 * Runs the main menu: it shows the titles, reveals the buttons after a delay, and keeps the music,
 * sound and color toggles in step with saved settings. Settings are read in Start and applied to
 * the toggles in ShowNavigation, which is invoked 1.25 seconds later. The play button hides the
 * controls and loads the game scene after a short delay.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	public GameObject TitleWidget, SubTitleWidget;
	public GameObject GameButton;
	public GameObject GameButtonFlash;

	public GameObject MusicButton, SfxButton, ColorButton;
	public GameObject PrivacyPolicyButton, PrivacyPolicyButtonLabel;


	/// <summary>
	/// These local flags mirror stored settings and drive what the toggle buttons display.
	/// </summary>
	bool MusicOn = true;
	bool SfxOn = true;
	bool ColorOn = true;

	void Start() {
		// Logo
		TitleWidget.GetComponent<TitleWidget>().Show();
		SubTitleWidget.GetComponent<TitleWidget>().Show();

		// The buttons stay disabled until this delay ends, so they appear after the titles.
		Invoke("ShowNavigation", 1.25f);

		MusicOn = AudioController.GetMusicEnabled();
		SfxOn = AudioController.GetSfxEnabled();
		ColorOn = PersistenceManager.GetColorOn();
	}

	void ShowNavigation() {
		// Game button
		GameButton.GetComponent<Button>().Enable(true);
		GameButtonFlash.GetComponent<Fader>().Enable(true);

		// Game button
		GameButton.GetComponent<Button>().Enable(true);

		// Music button
		MusicButton.GetComponent<ToggleButton>().Enable(true);
		// Toggles are set from the flags read in Start, which runs before this delayed call.
		MusicButton.GetComponent<ToggleButton>().Toggle(MusicOn);

		// Sfx button
		SfxButton.GetComponent<ToggleButton>().Enable(true);
		SfxButton.GetComponent<ToggleButton>().Toggle(SfxOn);

		// Color button
		ColorButton.GetComponent<ToggleButton>().Enable(true);
		ColorButton.GetComponent<ToggleButton>().Toggle(ColorOn);

		// Privacy policy button
		PrivacyPolicyButton.GetComponent<Button>().Enable(true);
		PrivacyPolicyButtonLabel.GetComponent<Fader>().Enable(true);
	}

	void Update() {
	}
	
	/// <summary>
	/// Disables every control so no second press or setting change happens while the scene is being
	/// left.
	/// </summary>
	void MsgGameButton() {
		// Game button
		GameButton.GetComponent<Button>().Enable(false);
		GameButtonFlash.GetComponent<Fader>().Enable(false);
		PrivacyPolicyButtonLabel.GetComponent<Fader>().Enable(false);

		// Logo
		TitleWidget.GetComponent<TitleWidget>().Hide();
		SubTitleWidget.GetComponent<TitleWidget>().Hide();

		// Go to game view
		Invoke("LoadGame", 0.75f);

		// Music button
		MusicButton.GetComponent<ToggleButton>().Enable(false);

		// Sfx button
		SfxButton.GetComponent<ToggleButton>().Enable(false);

		// Color button
		ColorButton.GetComponent<ToggleButton>().Enable(false);
	}

	void LoadGame() {
		Application.LoadLevel("Game");
	}
	
	void MsgMusicButton() {
		AudioController.SetMusicEnabled(!MusicOn);
		// The flag is re-read after the write, so the button shows what AudioController actually
		// holds.
		MusicOn = AudioController.GetMusicEnabled();
		MusicButton.GetComponent<ToggleButton>().Toggle(MusicOn);
	}

	void MsgSfxButton() {
		AudioController.SetSfxEnabled(!SfxOn);
		SfxOn = AudioController.GetSfxEnabled();
		// The toggle shows the value re-read from AudioController.
		SfxButton.GetComponent<ToggleButton>().Toggle(SfxOn);
	}

	void MsgColorButton() {
		// The local flag and the stored value are flipped separately, so they stay in step only
		// because Start loaded one from the other.
		ColorOn = !ColorOn;
		ColorButton.GetComponent<ToggleButton>().Toggle(ColorOn);
		PersistenceManager.SetColorOn(!PersistenceManager.GetColorOn());
	}
	
	void MsgPrivacyPolicyButton() {
		Application.OpenURL("https://www.meldalio.example/zengrams/privacy/");
	}
}
