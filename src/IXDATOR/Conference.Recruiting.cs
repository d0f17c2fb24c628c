using System.Collections.Generic;
using System.Linq;

namespace IXDATOR
{
	public partial class Conference
	{
		/// <summary>Sets each conference's prestige to the average prestige of its teams.</summary>
		public static void UpdateConfPrestige()
		{
			foreach (Conference conference in LeagueContext.GameSettings.Conferences)
			{
				List<Team> teams = LeagueContext.GameSettings.Teams.Where(t => t.Conference == conference.Name).ToList();
				if (teams.Count > 0)
				{
					conference.ConfPrestige = (int)teams.Average(t => t.Prestige);
				}
			}
		}
	}
}
