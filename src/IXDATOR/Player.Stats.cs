/*
 * Copies one player's stats into a DataRow supplied by the caller, for the stats tables. The two
 * flags pick the stats object and the type string picks which columns are written; the same row is
 * returned. The row must already have every column written for that type, because assigning to a
 * missing column throws.
 */
using System.Data;

namespace IXDATOR
{
	public partial class Player
	{
		/// <summary>
		/// Fills a stats-table row of the type with this player's season (or career, when
		/// Historical) regular-season or postseason stats. Columns the stats do not keep stay
		/// empty.
		/// </summary>
		public DataRow PlayerStatDataRow(DataRow row, string type, bool Historical, bool Playoffs)
		{
			// Both flags set gives CareerBowlStats, only Historical gives CareerStats, only
			// Playoffs gives PlayoffStats, and neither gives SeasonStats.
			PlayerStats s = Historical ? (Playoffs ? CareerBowlStats : CareerStats) : (Playoffs ? PlayoffStats : SeasonStats);
			row["Player ID: "] = PlayerID;
			row["Team"] = TeamAbbreviation;
			row["Player"] = FullName;
			// Experience counts from 0, so a first-year player shows 1.
			row["Year"] = Experience + 1;
			// Stored as the enum's integer, e.g. QB is 0 and WR is 3.
			row["Pos"] = (int)Position;
			row["Class"] = DisplayYear;
			// An unknown type writes only the identity columns above.
			switch (type)
			{
				case "Passing":
					row["Comp"] = s.PassingCompletions;
					row["Att"] = s.PassingAttempts;
					row["Yds"] = s.PassingYards;
					row["Pct"] = s.PassingCompletionPercentage;
					row["TD"] = s.PassingTouchdowns;
					row["Int"] = s.PassingInterceptions;
					row["Sck"] = s.WasSacked;
					row["Lng"] = s.LongestPass;
					row["Y/G"] = s.PassingYardsPerGame;
					row["Rate"] = s.PassingRating;
					break;
				case "Rushing":
					row["Att"] = s.RushingAttempts;
					row["Yds"] = s.RushingYards;
					// Zero attempts give 0 instead of dividing by zero; otherwise the average is
					// rounded to one decimal, e.g. 100 yards on 30 carries gives 3.3.
					row["Y/A"] = s.RushingAttempts == 0 ? 0 : System.Math.Round((double)s.RushingYards / s.RushingAttempts, 1);
					row["Lng"] = s.LongestRun;
					row["TD"] = s.RushingTouchdowns;
					// The cast drops the fraction, e.g. 87.9 becomes 87.
					row["Y/G"] = (int)s.RushingYardsPerGame;
					row["Fum"] = s.Fumbles;
					break;
				case "Receiving":
					row["Rec"] = s.Catches;
					row["Yds"] = s.ReceivingYards;
					row["Y/R"] = s.Catches == 0 ? 0 : System.Math.Round((double)s.ReceivingYards / s.Catches, 1);
					row["TD"] = s.ReceivingTouchdowns;
					row["Lng"] = s.LongestCatch;
					row["Y/G"] = (int)s.ReceivingYardsPerGame;
					break;
				case "Blocking":
					row["Pancakes"] = s.Pancakes;
					row["Sacks Allowed"] = s.SacksAllowed;
					break;
				case "Defense":
					row["Tkl"] = s.Tackles;
					row["Comb."] = s.Tackles;
					row["Sck"] = s.Sacks;
					row["TFL"] = s.TacklesForLoss;
					row["Int"] = s.Interceptions;
					row["FF"] = s.ForcedFumbles;
					row["FR"] = s.RecoveredFumbles;
					break;
				case "Special Teams":
					row["PR"] = s.PuntReturns;
					row["YDs"] = s.PuntReturnYards;
					// Same zero guard and rounding as the rushing average.
					row["Y/PR"] = s.PuntReturns == 0 ? 0 : System.Math.Round((double)s.PuntReturnYards / s.PuntReturns, 1);
					row["KR"] = s.KickoffReturns;
					row["Yds"] = s.KickoffReturnYards;
					row["Y/KR"] = s.KickoffReturns == 0 ? 0 : System.Math.Round((double)s.KickoffReturnYards / s.KickoffReturns, 1);
					break;
				case "Kicking":
					row["FGA"] = s.FGAttempted;
					row["FGM"] = s.FGMade;
					row["FG%"] = s.FGPct;
					row["XPA"] = s.XPAttempted;
					row["XPM"] = s.XPMade;
					row["XP%"] = s.XPPct;
					row["Punts"] = s.Punts;
					row["Yds"] = s.PuntYards;
					row["Y/P"] = s.PuntAverage;
					break;
				case "Punts":
					row["Punts"] = s.Punts;
					row["Yds"] = s.PuntYards;
					break;
			}
			return row;
		}
	}
}
