/// <summary>
/// PlayerPrefs key names. gameEnum names the same saved values under the spellings some screens use, so the menu's
/// first-run defaults, the level complete screen's writes and the other screens' reads meet.
/// </summary>
public class GameEnums {
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string Score = "Score";
	public const string NoAdsDone = "NoAdsDone";
	public const string Truck2unlocked = "Truck2unlocked";
	public const string Truck3unlocked = "Truck3unlocked";
	public const string Truck4unlocked = "Truck4unlocked";
	public const string Truck5unlocked = "Truck5unlocked";
	public const string gplusclicked = "gplusclicked";
}

public class gameEnum {
	public const string LevelsUnlocked = GameEnums.TotalUnlockedLevs;
	public const string Score = GameEnums.Score;
	public const string Truck2UnLocked = GameEnums.Truck2unlocked;
	public const string Truck3UnLocked = GameEnums.Truck3unlocked;
	public const string Truck4UnLocked = GameEnums.Truck4unlocked;
	public const string Truck5UnLocked = GameEnums.Truck5unlocked;
}
