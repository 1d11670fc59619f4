/*
 * Keeps one lazily created LevelLib whose public level list starts empty before the constructor
 * calls Initialize.
 */
using System.Collections.Generic;

public partial class LevelLib {
    private static LevelLib instance;
    public List<Level> levels = new List<Level>();

    public LevelLib() {
        Initialize();
    }

    public static LevelLib GetInstance() {
        // The first call builds the instance, and later calls return that same one.
        if (instance == null) {
            instance = new LevelLib();
        }
        return instance;
    }
}
