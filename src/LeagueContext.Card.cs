using System.Linq;
using IXDATOR;

public static partial class LeagueContext
{
    /// <summary>The user's team: the first team the computer does not run, or null.</summary>
    public static Team GetNcaaTeam()
    {
        return GameSettings.Teams.FirstOrDefault(t => !t.CPURun);
    }
}
