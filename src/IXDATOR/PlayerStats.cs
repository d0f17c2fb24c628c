/*
 * Holds one set of football counts for a player, a team or a staff member, and derives rates,
 * per-game averages and a passer rating from them. Every count is a plain int property that starts
 * at 0. The derived properties are computed on each read through the private helpers Pct and
 * PerGame, which return 0 when the divisor is 0. Add merges another set into this one by
 * reflecting over every writable int property except Season, Week and ID: it sums the counts and
 * keeps the larger Longest value. Sum folds a sequence through Add into a fresh object, and
 * PerformanceDisplay turns a player's counts into a one-line summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace IXDATOR
{
	/// <summary>
	/// Statistics of a player or a team over one game, season or postseason.
	/// </summary>
	public partial class PlayerStats
	{
		/// <summary>
		/// Leaves Season, Week and ID at 0. Sum builds its total this way, so a summed object
		/// carries no season, week or ID.
		/// </summary>
		public PlayerStats()
		{
		}

		public PlayerStats(int season)
		{
			Season = season;
		}

		/// <summary>
		/// Identifies a single week's line for one player or team; all counts still start at 0.
		/// </summary>
		public PlayerStats(int season, int week, int id)
		{
			Season = season;
			Week = week;
			ID = id;
		}

		public int Season { get; set; }
		public int Week { get; set; }
		/// <summary>The player or team these stats belong to.</summary>
		public int ID { get; set; }

		// Team results
		public int Games { get; set; }
		/// <summary>
		/// Wins, Losses and Ties together form WinPct's divisor, so 7 wins, 2 losses and 1 tie give
		/// 0.7.
		/// </summary>
		public int Wins { get; set; }
		public int Losses { get; set; }
		public int Ties { get; set; }
		/// <summary>
		/// UpdateGameStats sets Championships and the per-level bowl fields to 1 within a season
		/// rather than counting them, so Add turns them into career totals when seasons are summed.
		/// </summary>
		public int Championships { get; set; }
		public int MadeBowlGame { get; set; }
		public int MadePlayoffs { get; set; }
		public int RegularBowlWins { get; set; }
		public int RegularBowlLosses { get; set; }
		public int QuarterFinalBowlWins { get; set; }
		public int QuarterFinalBowlLosses { get; set; }
		public int SemiFinalBowlWins { get; set; }
		public int SemiFinalBowlLosses { get; set; }
		public int ChampionshipBowlWins { get; set; }
		public int ChampionshipBowlLosses { get; set; }
		/// <summary>
		/// BowlGame and Championships_Years are strings, so Add skips them and an object built by
		/// Sum keeps both empty.
		/// </summary>
		public string BowlGame { get; set; } = string.Empty;
		public string Championships_Years { get; set; } = string.Empty;
		public int PointsFor { get; set; }
		public int PointsAgainst { get; set; }
		public int PassingYardsAgainst { get; set; }
		public int RushingYardsAgainst { get; set; }
		public int RushingAttemptsAllowed { get; set; }
		public int PassingTouchdownsAllowed { get; set; }
		public int OffensiveTurnovers { get; set; }
		public int OffensiveTurnoversAllowed { get; set; }
		public int FGAllowed { get; set; }

		// Passing
		public int PassingAttempts { get; set; }
		public int PassingCompletions { get; set; }
		public int PassingYards { get; set; }
		public int PassingTouchdowns { get; set; }
		public int PassingInterceptions { get; set; }
		public int Pass20 { get; set; }
		public int Pass40 { get; set; }
		/// <summary>
		/// LongestPass, LongestRun, LongestCatch, LongestFG and LongestPunt are the only fields
		/// that Add merges with Math.Max instead of summing, because their names start with
		/// Longest.
		/// </summary>
		public int LongestPass { get; set; }
		public int WasSacked { get; set; }

		// Rushing and receiving
		public int RushingAttempts { get; set; }
		public int RushingYards { get; set; }
		public int RushingTouchdowns { get; set; }
		public int Rush20 { get; set; }
		public int Rush40 { get; set; }
		public int LongestRun { get; set; }
		public int Fumbles { get; set; }
		public int FumblesLost { get; set; }
		public int Catches { get; set; }
		public int ReceivingYards { get; set; }
		public int ReceivingTouchdowns { get; set; }
		public int Rec20 { get; set; }
		public int Rec40 { get; set; }
		public int LongestCatch { get; set; }
		public int DroppedPasses { get; set; }
		public int Targeted { get; set; }

		// Blocking and defense
		public int Pancakes { get; set; }
		public int SacksAllowed { get; set; }
		public int Tackles { get; set; }
		public int TacklesForLoss { get; set; }
		public int Sacks { get; set; }
		public int Safeties { get; set; }
		public int ForcedFumbles { get; set; }
		public int RecoveredFumbles { get; set; }
		public int Interceptions { get; set; }
		public int PassesDefensed { get; set; }
		public int CatchesAllowed { get; set; }

		// Kicking and returns
		public int FGAttempted { get; set; }
		public int FGMade { get; set; }
		public int LongestFG { get; set; }
		public int XPAttempted { get; set; }
		public int XPMade { get; set; }
		public int Punts { get; set; }
		public int PuntYards { get; set; }
		public int PuntsInside20 { get; set; }
		public int LongestPunt { get; set; }
		public int PuntReturns { get; set; }
		public int PuntReturnYards { get; set; }
		public int KickoffReturns { get; set; }
		public int KickoffReturnYards { get; set; }

		// Honours
		public int PerformanceValue { get; set; }
		public int PlayerOfGame { get; set; }
		public int PlayerOfWeek { get; set; }

		// Derived values
		public double WinPct { get { return Pct(Wins, Wins + Losses + Ties); } }
		/// <summary>
		/// The bowl rates count only games of that level, so a line with no semifinal games gives 0
		/// rather than NaN.
		/// </summary>
		public double SemiFinalBowlWinPct { get { return Pct(SemiFinalBowlWins, SemiFinalBowlWins + SemiFinalBowlLosses); } }
		public double ChampionshipBowlWinPct { get { return Pct(ChampionshipBowlWins, ChampionshipBowlWins + ChampionshipBowlLosses); } }
		/// <summary>
		/// Percentages are scaled to 0-100 and rounded to one decimal with Math.Round's default
		/// to-even midpoint rule. For example, 18 completions in 30 attempts gives 60.0.
		/// </summary>
		public double PassingCompletionPercentage { get { return Math.Round(Pct(PassingCompletions, PassingAttempts) * 100, 1); } }
		public double FGPct { get { return Math.Round(Pct(FGMade, FGAttempted) * 100, 1); } }
		public double XPPct { get { return Math.Round(Pct(XPMade, XPAttempted) * 100, 1); } }
		/// <summary>
		/// PuntAverage stays in yards and uses Pct only for its zero guard: 1234 yards on 30 punts
		/// gives 41.1.
		/// </summary>
		public double PuntAverage { get { return Math.Round(Pct(PuntYards, Punts), 1); } }
		/// <summary>
		/// The per-game values divide by Games and round to one decimal, so 1000 yards in 12 games
		/// gives 83.3 and 0 games gives 0.
		/// </summary>
		public double PassingYardsPerGame { get { return PerGame(PassingYards); } }
		public double RushingYardsPerGame { get { return PerGame(RushingYards); } }
		public double ReceivingYardsPerGame { get { return PerGame(ReceivingYards); } }
		public double PointsForPerGame { get { return PerGame(PointsFor); } }
		public double PointsAgainstPerGame { get { return PerGame(PointsAgainst); } }
		public double YardsForPerGame { get { return PerGame(PassingYards + RushingYards); } }
		public double YardsAgainstPerGame { get { return PerGame(PassingYardsAgainst + RushingYardsAgainst); } }
		public double PassingYardsAgainstPerGame { get { return PerGame(PassingYardsAgainst); } }
		public double RushingYardsAgainstPerGame { get { return PerGame(RushingYardsAgainst); } }

		/// <summary>The college passer rating; 0 with no attempts.</summary>
		public double PassingRating
		{
			get
			{
				// Without this guard the double division below would give NaN or infinity instead
				// of 0.
				if (PassingAttempts == 0)
					return 0;
				// Example: 20 of 30 for 250 yards, 2 TD and 1 INT gives (2100 + 660 + 2000 - 200)
				// / 30 = 152.0.
				return Math.Round((8.4 * PassingYards + 330.0 * PassingTouchdowns + 100.0 * PassingCompletions - 200.0 * PassingInterceptions) / PassingAttempts, 1);
			}
		}

		/// <summary>A passer qualifies with at least 15 attempts per game played.</summary>
		public bool Qualified { get { return PassingAttempts > 0 && PassingAttempts >= 15 * Games; } }

		/// <summary>
		/// One line about a player's season: position, name, team, the stats of his position
		/// and, when ShowAwards is set, his awards.
		/// </summary>
		public string PerformanceDisplay(Player p, bool UsePlayerLink, bool ShowAwards)
		{
			StringBuilder sb = new StringBuilder();
			// Position, short name (linked when UsePlayerLink is set) and team abbreviation always
			// open the line, even when no stat group follows.
			sb.Append(p.Position + " " + p.ShortNameWithLink(UsePlayerLink) + " (" + p.TeamAbbreviation + "): ");
			List<string> parts = new List<string>();
			// A group is added only when its leading count is positive, so a lineman with 3
			// pancakes and nothing else gets only that group. Groups always appear in the fixed
			// order from passing down to punting.
			if (PassingAttempts > 0) parts.Add(PassingCompletions + "/" + PassingAttempts + ", " + PassingYards + " pass yds, " + PassingTouchdowns + " TD, " + PassingInterceptions + " INT");
			if (RushingAttempts > 0) parts.Add(RushingAttempts + " rushes, " + RushingYards + " yds, " + RushingTouchdowns + " TD");
			if (Catches > 0) parts.Add(Catches + " catches, " + ReceivingYards + " yds, " + ReceivingTouchdowns + " TD");
			if (Pancakes > 0) parts.Add(Pancakes + " pancakes");
			// The defensive group appears when any of its three counts is positive. Interceptions
			// here are the ones the player made, kept apart from the PassingInterceptions he
			// threw.
			if (Tackles > 0 || Sacks > 0 || Interceptions > 0) parts.Add(Tackles + " tackles, " + Sacks + " sacks, " + Interceptions + " INT");
			if (FGAttempted > 0 || XPAttempted > 0) parts.Add(FGMade + "/" + FGAttempted + " FG, " + XPMade + "/" + XPAttempted + " XP");
			if (Punts > 0) parts.Add(Punts + " punts, " + PuntAverage + " avg");
			// With no group at all, the line ends right after the colon and space.
			sb.Append(string.Join("; ", parts));
			// p.Awards is read only when ShowAwards is true. The award strings come from the
			// player's Awards list, which the championship step of UpdateGameStats adds to.
			if (ShowAwards && p.Awards.Count > 0)
				sb.Append(" - " + string.Join(", ", p.Awards));
			return sb.ToString();
		}

		/// <summary>Adds every count of the other stats to these (longest values take the larger).</summary>
		public void Add(PlayerStats other)
		{
			// GetProperties also returns the read-only derived properties; the int-type and
			// CanWrite tests leave those out, as well as Qualified and the string fields.
			foreach (PropertyInfo prop in typeof(PlayerStats).GetProperties())
			{
				// Season, Week and ID identify the line rather than count anything, so they keep
				// this object's values.
				if (prop.PropertyType != typeof(int) || !prop.CanWrite || prop.Name == "Season" || prop.Name == "Week" || prop.Name == "ID")
					continue;
				// other must be non-null here. Sum filters out nulls before it calls this method.
				int mine = (int)prop.GetValue(this, null);
				int theirs = (int)prop.GetValue(other, null);
				// Example: PassingYards of 200 and 150 become 350, while LongestPass values of 45
				// and 62 become 62.
				prop.SetValue(this, prop.Name.StartsWith("Longest") ? Math.Max(mine, theirs) : mine + theirs, null);
			}
		}

		/// <summary>The total of several stats.</summary>
		public static PlayerStats Sum(IEnumerable<PlayerStats> stats)
		{
			// The total starts at all zeros, so an empty sequence returns an all-zero line with
			// Season, Week and ID of 0.
			PlayerStats total = new PlayerStats();
			// Null entries are skipped, so callers such as Team.CareerStats can append a
			// SeasonStats that has not been assigned.
			foreach (PlayerStats s in stats.Where(a => a != null))
				total.Add(s);
			return total;
		}

		private double PerGame(int value)
		{
			// The cast to double comes before the division, so 25 yards in 2 games gives 12.5
			// rather than 12.
			return Games == 0 ? 0 : Math.Round((double)value / Games, 1);
		}

		private static double Pct(int part, int whole)
		{
			// Returns a fraction, not a percentage; callers multiply by 100 where they need a
			// percentage.
			return whole == 0 ? 0 : (double)part / whole;
		}
	}
}
