/*
 * Puts a semifinal's winner into the first empty side (team id 0) of the schedule's championship
 * game, home before away. Equal scores pick the away team, and nothing changes when there is no
 * championship game or both sides are already filled.
 */
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>Moves the winner of a semifinal into the championship game.</summary>
	public static class BowlScheduler
	{
		public static void ProcessSemiFinal(Game game)
		{
			Team winner = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
			Game final = LeagueContext.GameSettings.Schedule.Games.FirstOrDefault(g => g.BowlGameType == BowlType.Championship);
			if (final == null)
			{
				return;
			}
			if (final.HomeTeamID == 0)
			{
				final.HomeTeamID = winner.TeamID;
			}
			else if (final.AwayTeamID == 0)
			{
				final.AwayTeamID = winner.TeamID;
			}
		}
	}
}
