/// <summary>
/// The difficulty levels, easiest first; Medium is the default.
/// </summary>
public class AllDifficultyMode
{
	public static DifficultyMode[] allDifficultyModes = {
		new DifficultyMode("Easy", 0.55f, 0.5f, 22f, 27f, 0.08f, 5f),
		new DifficultyMode("Medium", 0.7f, 0.7f, 26f, 31f, 0.05f, 7f),
		new DifficultyMode("Hard", 0.85f, 0.85f, 30f, 36f, 0.03f, 9f)
	};
	public static int defaultDifficultyIndex = 1;
}
