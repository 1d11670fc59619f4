/*
 * Stores player progress and settings in PlayerPrefs. Current and maximum level are saved both as
 * an index and as a level id, but read back only by id and mapped through the level sequence. A
 * saved level therefore follows its level if the sequence order changes. It also keeps per-level
 * counters, on/off settings that default to on, and the first install version and time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class PersistenceManager
{
	/// <summary>
	/// Captured once from the sequence singleton when the class is first used.
	/// </summary>
	static List<Level> levels = LevelSequence.GetInstance().levels;

	public static int GetCurrentLevel() {
		// Without a saved id this gives the first level's index, and an id no longer in the
		// sequence gives FindIndex's -1.
		return LevelIdToIndex(PlayerPrefs.GetString("LevelId", levels[0].id));
	}

	public static void SetCurrentLevel(int levelIndex) {
		// The integer key is written, but the getters here read only the id key.
		PlayerPrefs.SetInt("Level", levelIndex);
		PlayerPrefs.SetString("LevelId", LevelIndexToId(levelIndex));
	}

	public static int GetMaxLevel() {
		return LevelIdToIndex(PlayerPrefs.GetString("MaxLevelId", levels[0].id));
	}

	public static void SetMaxLevel(int levelIndex) {
		PlayerPrefs.SetInt("MaxLevel", levelIndex);
		PlayerPrefs.SetString("MaxLevelId", LevelIndexToId(levelIndex));
	}

	private static int LevelIdToIndex(string levelId) {
		// The match is on id, so the result is -1 when no level in the sequence has it.
		return LevelSequence.GetInstance().levels.FindIndex(x => x.id == levelId);
	}

	private static string LevelIndexToId(int levelIndex) {
		// An index past the end gives the last level's id, so progress stays valid after the last level.
		return LevelSequence.GetInstance().levels[Math.Min(levelIndex, levels.Count - 1)].id;
	}

	public static int GetSecondsOnLevel(string levelId) {
		// Counters are keyed per level id, and a level never recorded reads 0.
		return PlayerPrefs.GetInt("SecondsOnLevel_" + levelId, 0);
	}

	public static void SetSecondsOnLevel(string levelId, int seconds) {
		PlayerPrefs.SetInt("SecondsOnLevel_" + levelId, seconds);
	}

	public static int GetRewindsOnLevel(string levelId) {
		return PlayerPrefs.GetInt("RewindsOnLevel_" + levelId, 0);
	}

	public static void SetRewindsOnLevel(string levelId, int rewinds) {
		PlayerPrefs.SetInt("RewindsOnLevel_" + levelId, rewinds);
	}

	public static int GetHintsOnLevel(string levelId) {
		return PlayerPrefs.GetInt("HintsOnLevel_" + levelId, 0);
	}
	
	public static void SetHintsOnLevel(string levelId, int hints) {
		PlayerPrefs.SetInt("HintsOnLevel_" + levelId, hints);
	}

	public static bool GetColorOn() {
		// The default of 1 means color is on until the player turns it off.
		return PlayerPrefs.GetInt("ColorOn", 1) == 1;
	}

	public static void SetColorOn(bool value) {
		PlayerPrefs.SetInt("ColorOn", value ? 1 : 0);
	}

	public static bool GetMusicOn() {
		return PlayerPrefs.GetInt("MusicOn", 1) == 1;
	}

	public static void SetMusicOn(bool value) {
		PlayerPrefs.SetInt("MusicOn", value ? 1 : 0);
	}
	
	public static bool GetSfxOn() {
		return PlayerPrefs.GetInt("SfxOn", 1) == 1;
	}

	public static void SetSfxOn(bool value) {
		PlayerPrefs.SetInt("SfxOn", value ? 1 : 0);
	}

	public static string GetFirstInstallVersion() {
		// Null signals that nothing was recorded, which Loader uses to write the version only
		// once.
		if(!PlayerPrefs.HasKey("FirstInstallVersion"))
			return null;
		return PlayerPrefs.GetString("FirstInstallVersion");
	}
	public static void SetFirstInstallVersion(string version) {
		 PlayerPrefs.SetString("FirstInstallVersion", version);
	}

	public static DateTime? GetFirstInstallTime() {
		// A fixed culture is used for both writing and parsing, so the stored text reads back the
		// same on any device locale.
		CultureInfo culture = new CultureInfo("en-US");
		
		// no value set
		if(!PlayerPrefs.HasKey("FirstInstallTime"))
			return null;

		var valueString = PlayerPrefs.GetString("FirstInstallTime");
		try {
			return DateTime.Parse(valueString, culture);
		} catch (Exception) {
			// An unparsable value is treated as unset, so Loader records a new time.
			return null;
		}
	}
	public static void SetFirstInstallTime(DateTime dateTime) {
		CultureInfo culture = new CultureInfo("en-US");
		PlayerPrefs.SetString("FirstInstallTime", dateTime.ToString(culture));
	}
}
