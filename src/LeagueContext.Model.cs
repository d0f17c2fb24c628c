using System.Linq;
using IXDATOR;

public static partial class LeagueContext
{
	/// <summary>The current league.</summary>
	public static League GameSettings;

	/// <summary>The team the user runs: the first team not run by the computer, or null.</summary>
	public static Team GetNcaaTeam()
	{
		return GameSettings == null ? null : GameSettings.Teams.FirstOrDefault(a => !a.CPURun);
	}
}
