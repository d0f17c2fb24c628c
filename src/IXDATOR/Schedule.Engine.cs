/*
 * Adds a team news item naming the season's champion when Schedule.ChampionshipWinner matches a
 * team, and posts nothing otherwise.
 */
using System;

namespace IXDATOR
{
	public partial class Schedule
	{
		/// <summary>Reports the season's champion in the league paper.</summary>
		public void ProcessYearEndReports()
		{
			League league = LeagueContext.GameSettings;
			Team champion = league.GetTeamByID(ChampionshipWinner);
			if (champion != null)
			{
				league.NewsMessages.Add(new NewsMessage { ArticleHeader = Season + " National Champion", ArticleText = champion.TeamName, ArticleDate = DateTime.Now, Type = Enums.NewsMessageType.TeamNews, TeamID = champion.TeamID });
			}
		}
	}
}
