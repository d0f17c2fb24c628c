using System.Linq;

namespace IXDATOR
{
	/// <summary>The league steps that a game sets off.</summary>
	public partial class League
	{
		/// <summary>
		/// Cuts a roster down to the scholarship limit, releasing the least valuable players; when
		/// notify is set the team is told who went.
		/// </summary>
		public void RunRosterCuts(Team team, bool notify)
		{
			foreach (Player player in team.Players.OrderBy(p => p.PlayerValue).Take(team.Players.Count - Team.ScholarshipLimit).ToList())
			{
				team.Players.Remove(player);
				team.ReleasedPlayers.Add(player);
				if (notify)
				{
					team.Messages.Add(new Message { Type = Enums.MessageType.Transaction, TeamID = team.TeamID, Subject = "Roster cut", Text = player.FullName });
				}
			}
		}

		/// <summary>Ranks the teams by winning percentage, then by points margin; the power ranking follows.</summary>
		public void UpdateRankings()
		{
			int rank = 1;
			foreach (Team team in Teams.OrderByDescending(t => t.WinPct).ThenByDescending(t => t.PointsFor - t.PointsAgainst).ToList())
			{
				team.PowerRanking = team.TeamRank = rank++;
			}
		}
	}
}
