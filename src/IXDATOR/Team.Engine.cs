using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>What the engine reads and writes on a team.</summary>
	public partial class Team
	{
		/// <summary>True while the user calls this team's plays.</summary>
		public bool CallPlays { get { return _CallPlays; } set { _CallPlays = value; } }
		public int StrategyPrimaryReceiver { get { return _StrategyPrimaryReceiver; } set { _StrategyPrimaryReceiver = value; } }
		public int HistoricalWins { get { return CareerStats.Wins; } }
		public int HistoricalLosses { get { return CareerStats.Losses; } }
		public List<PlayCallingPreference> OffensivePlaycallingPreferences { get { return _OffensivePlaycallingPreferences; } }
		public List<PlayCallingPreference> DefensivePlaycallingPreferences { get { return _DefensivePlaycallingPreferences; } }
		public Dictionary<int, int> VersusTeamWins { get { return _VersusTeamWins; } }
		public Dictionary<int, int> VersusTeamLosses { get { return _VersusTeamLosses; } }
		public Dictionary<int, int> VersusTeamTies { get { return _VersusTeamTies; } }
		public Dictionary<int, int> VersusTeamPlayoffWins { get { return _VersusTeamPlayoffWins; } }
		public Dictionary<int, int> VersusTeamPlayoffLosses { get { return _VersusTeamPlayoffLosses; } }

		/// <summary>
		/// Gives the team a game plan when it has none, filling an unset plan with a balanced
		/// defense, and makes its best receiver the primary target.
		/// </summary>
		public void AutoSetStrategy()
		{
			if (ActiveGamePlan == null)
			{
				ActiveGamePlan = new GamePlan();
			}
			if (ActiveGamePlan.DefenseFocus == SchemeFocus.NotSet)
			{
				ActiveGamePlan.DefenseFocus = SchemeFocus.Balanced;
				ActiveGamePlan.LBRole = LBRole.RunSupport;
				ActiveGamePlan.DLRole = DLRole.PassRush;
			}
			Player receiver = Players.Where(p => p.Position == Position.WR).OrderByDescending(p => p.GetPositionSkill(Position.WR)).FirstOrDefault();
			StrategyPrimaryReceiver = receiver == null ? 0 : receiver.PlayerID;
		}

		public void InitializePackageSettings()
		{
			PackageSettings = new TeamPackageSettings();
		}

		/// <summary>
		/// Empties every package that lists an injured player or one no longer on the team, so that
		/// it is filled again before the game.
		/// </summary>
		public void ResetInvalidDepthCharts()
		{
			if (PackageSettings == null)
			{
				return;
			}
			foreach (Package package in PackageSettings.Packages)
			{
				if (package.PlayerIDs.Any(id => !Players.Any(p => p.PlayerID == id && p.InjurySeverity == 0)))
				{
					package.PlayerIDs.Clear();
				}
			}
		}

		/// <summary>Adds a player's game to the team's season (the result is counted apart).</summary>
		public void AddGameToSeason(PlayerStats game)
		{
			SeasonStats.AddGame(game, false);
		}

		public void AddGameToPlayoffs(PlayerStats game)
		{
			BowlStats.AddGame(game, false);
		}
	}
}
