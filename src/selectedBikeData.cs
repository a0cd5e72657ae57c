/// <summary>
/// The truck chosen for the next level: the name of its prefab under Resources, "truck1" to "truck5".
/// </summary>
public class selectedBikeData {
	public static string selectedbike;
}
