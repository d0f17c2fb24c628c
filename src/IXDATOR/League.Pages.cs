using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// The parts the league's HTML pages share, the playoff seeds and the award records.
	/// </summary>
	public partial class League
	{
		/// <summary>
		/// The page head: title, style and, with ShowTitle, the league name as a heading. The
		/// external format links the published style sheet; the standard format embeds the
		/// league's own style.
		/// </summary>
		public string GetHeader(bool ShowTitle, HtmlFormat htmltype)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<html><head><meta charset=\"utf-8\"><title>" + LeagueName + "</title>");
			if (htmltype == HtmlFormat.external)
				sb.Append("<link rel=\"stylesheet\" href=\"league.css\">");
			else
				sb.Append("<style>table{border-collapse:collapse}td,th{padding:2px 6px}.table-active{background:#eee}" + m_Style + _CustomCSS + "</style>");
			sb.Append("</head><body>");
			if (ShowTitle)
				sb.Append("<h1>" + LeagueName + "</h1>");
			return sb.ToString();
		}

		/// <summary>The page foot: the league paper's name and the closing tags.</summary>
		public string GetFooter(HtmlFormat htmltype)
		{
			return "<div class=\"footer\">" + _LeagueNewspaperName + "</div></body></html>";
		}

		/// <summary>The address pages link to; a page parameter (e.g. "pgID=") follows it.</summary>
		public string GetRoot()
		{
			return "index.html?";
		}

		/// <summary>
		/// Sets the current schedule's seeds: for each of the first two conferences, each division
		/// winner in standings order (up to four), then the two best other teams as wildcards.
		/// Empty seeds are 0.
		/// </summary>
		public void GetCurrentPlayoffOrder()
		{
			Schedule s = Schedule;
			int[] nfc = SeedConference(Conferences.Count > 0 ? Conferences[0] : null);
			int[] afc = SeedConference(Conferences.Count > 1 ? Conferences[1] : null);
			s.NFCDivision1 = nfc[0]; s.NFCDivision2 = nfc[1]; s.NFCDivision3 = nfc[2]; s.NFCDivision4 = nfc[3]; s.NFCWildcard1 = nfc[4]; s.NFCWildcard2 = nfc[5];
			s.AFCDivision1 = afc[0]; s.AFCDivision2 = afc[1]; s.AFCDivision3 = afc[2]; s.AFCDivision4 = afc[3]; s.AFCWildcard1 = afc[4]; s.AFCWildcard2 = afc[5];
		}

		/// <summary>Four division seeds then two wildcards of one conference, as TeamIDs.</summary>
		private static int[] SeedConference(Conference c)
		{
			int[] seeds = new int[6];
			if (c == null)
				return seeds;
			List<Team> winners = c.Divisions.Where(d => d.Teams.Count > 0).Select(d => Team.GetOrderedTeamListByStandings(d.Teams)[0]).Take(4).ToList();
			winners = Team.GetOrderedTeamListByStandings(winners);
			for (int i = 0; i < winners.Count; i++)
				seeds[i] = winners[i].TeamID;
			List<Team> rest = Team.GetOrderedTeamListByStandings(c.Divisions.SelectMany(d => d.Teams).Where(t => !winners.Contains(t)).ToList());
			for (int i = 0; i < 2 && i < rest.Count; i++)
				seeds[4 + i] = rest[i].TeamID;
			return seeds;
		}

		/// <summary>Gives a player a season award: it joins his awards, with the season; a null player gets none.</summary>
		private void AddAward(string award, Player p)
		{
			if (p != null)
				p.Awards.Add(CurrentSeason + " " + award);
		}

		/// <summary>Appends one award's table: its title, then a row per finisher.</summary>
		private void Addtodoc(StringBuilder css, string award, List<Player> players)
		{
			css.Append("<table class=tableHead>");
			css.Append("<tr><th colspan=20>" + award + "</th></tr>");
			bool shade = false;
			foreach (Player p in players)
			{
				shade = !shade;
				css.Append(shade ? "<tr class=tableRowShade>" : "<tr class=tableRowNoShade>");
				css.Append("<td>" + p.SeasonStats.PerformanceDisplay(p, false, false) + "</td></tr>");
			}
			css.Append("</table><br>");
		}

		/// <summary>An incoming player of four or five stars (the QUALITY column).</summary>
		private static bool NoExperienceQualityFilter(Player a)
		{
			return a.Experience == 0 && a.StarRating >= 4;
		}

		/// <summary>An incoming player at a skill position (QB, RB, WR, TE).</summary>
		private static bool NoExperienceSkillFilter(Player a)
		{
			return a.Experience == 0 && (a.Position == Position.QB || a.Position == Position.RB || a.Position == Position.WR || a.Position == Position.TE);
		}
	}
}
