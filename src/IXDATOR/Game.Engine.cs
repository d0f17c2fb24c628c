using System.Collections.Generic;
using System.Linq;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>A game as the engine plays it: who has the ball, timeouts, plays and awards.</summary>
	public partial class Game
	{
		public Team OffensiveTeam;
		public Team DefensiveTeam;
		public int HomeTimeOuts = 3;
		public int AwayTimeOuts = 3;
		public int OffensivePlayerOfTheGame;
		public int DefensivePlayerOfTheGame;
		public bool Overtime;
		public bool HomeOffenseStartersSet;
		public bool AwayOffenseStartersSet;
		public bool HomeDefenseStartersSet;
		public bool AwayDefenseStartersSet;
		public string Weather = string.Empty;
		public List<PlayData> GamePlayData = new List<PlayData>();
		/// <summary>Each team's totals of the game (the box score), kept by RecordStats.</summary>
		public PlayerStats HomeStats;
		public PlayerStats AwayStats;

		/// <summary>Set once the engine has played the game and recorded its stats.</summary>
		public bool Simmed;

		/// <summary>Gives a team without a full staff one.</summary>
		public void FixMissingStaff()
		{
			foreach (Team team in new[] { HomeTeam, AwayTeam })
			{
				if (team.TeamStaff == null)
				{
					team.TeamStaff = new TeamStaff();
				}
				if (team.TeamStaff.HeadCoach == null || team.TeamStaff.OffensiveCoordinator == null || team.TeamStaff.DefensiveCoordinator == null)
				{
					team.TeamStaff.CPUFillStaff(team);
				}
			}
		}

		/// <summary>The game is played in the home team's weather.</summary>
		public void SetWeather()
		{
			HomeTeam.SetWeather();
			Weather = HomeTeam.WeatherModel;
		}

		/// <summary>Starts the game over: no score, plays, overtime or awards.</summary>
		public void ClearStats()
		{
			HomeScore = 0;
			AwayScore = 0;
			HomeTimeOuts = 3;
			AwayTimeOuts = 3;
			Overtime = false;
			OffensivePlayerOfTheGame = 0;
			DefensivePlayerOfTheGame = 0;
			GamePlayData.Clear();
		}

		/// <summary>Keeps each team's totals of the game.</summary>
		public void RecordStats()
		{
			HomeStats = PlayerStats.Sum(HomeTeam.Players.Select(p => p.GameStats));
			AwayStats = PlayerStats.Sum(AwayTeam.Players.Select(p => p.GameStats));
		}
	}
}
