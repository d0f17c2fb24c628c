using IXDATOR;

/// <summary>The running game's state.</summary>
public static partial class LeagueContext
{
	/// <summary>The play-calling screen of the game being played.</summary>
	public static GameForm GameForm;

	/// <summary>The user's last called offensive play.</summary>
	public static Play CalledOffensivePlay;

	/// <summary>The registered flag behind the trial check; nothing sets it.</summary>
	public static bool hlo;

	/// <summary>Per-game texts, reset before each game.</summary>
	public static string hns;
	public static string hnr;
}
