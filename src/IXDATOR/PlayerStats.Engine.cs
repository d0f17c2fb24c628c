using System;

namespace IXDATOR
{
	/// <summary>The engine's side of the stats: the team a game line belongs to and game summaries.</summary>
	public partial class PlayerStats
	{
		/// <summary>The team the player played for in this game.</summary>
		public int Team { get; set; }

		/// <summary>
		/// Adds a game's counts. The result (win, loss or tie) and a game played are counted only
		/// when countsResult is set; teams and coaches count their results apart.
		/// </summary>
		internal void AddGame(PlayerStats game, bool countsResult)
		{
			int wins = Wins;
			int losses = Losses;
			int ties = Ties;
			int team = Team;
			Add(game);
			Team = team;
			if (countsResult)
			{
				Games++;
			}
			else
			{
				Wins = wins;
				Losses = losses;
				Ties = ties;
			}
		}

		/// <summary>Points for what the player did in the game, used to name the players of the game.</summary>
		internal int ComputePerformance()
		{
			return PassingYards / 25 + PassingTouchdowns * 4 - PassingInterceptions * 2 + (RushingYards + ReceivingYards) / 10
				+ (RushingTouchdowns + ReceivingTouchdowns) * 6 + Catches / 2 - FumblesLost * 2 + Tackles + TacklesForLoss
				+ Sacks * 3 + Interceptions * 4 + ForcedFumbles * 3 + RecoveredFumbles * 2 + PassesDefensed
				+ FGMade * 3 + XPMade + PuntYards / 40 + PuntsInside20;
		}

		/// <summary>The player's line of the game for a message.</summary>
		public string MessagePerformanceDisplay(Player p, bool UsePlayerLink)
		{
			return PerformanceDisplay(p, UsePlayerLink, false);
		}

		/// <summary>The player's name and stats of the game so far, without team.</summary>
		public string ShortPerformanceDisplay(Player p, bool UsePlayerLink, bool ShowAwards)
		{
			string line = PerformanceDisplay(p, UsePlayerLink, ShowAwards);
			return p.ShortName + line.Substring(line.IndexOf(':'));
		}
	}
}
