using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>A conference: its divisions of teams.</summary>
	public partial class Conference
	{
		public int ConferenceID { get; set; }
		public string Name { get; set; } = string.Empty;
		public List<Division> Divisions { get; set; } = new List<Division>();
		public int ConfPrestige { get; set; }
		public bool ConferenceChampionship { get; set; }
		public Image OverrideConferenceLogo { get; set; }
		public Image ConferenceLogo { get { return OverrideConferenceLogo; } }
	}

	public partial class Division
	{
		public string Name { get; set; } = string.Empty;
		public List<Team> Teams { get; set; } = new List<Team>();
	}

	/// <summary>One season's games, its playoff seeds and its all-star rosters.</summary>
	public partial class Schedule
	{
		public int Season { get; set; }
		public List<Game> Games { get; set; } = new List<Game>();
		public IEnumerable<Game> BowlGames { get { return Games.Where(a => a.GameType == GameType.BowlGame); } }
		public int ChampionshipWinner { get; set; }
		/// <summary>PlayerIDs of the two all-star rosters.</summary>
		public List<int> SeniorBowlNorth { get; set; } = new List<int>();
		public List<int> SeniorBowlSouth { get; set; } = new List<int>();

		// Playoff seeds (TeamIDs, 0 when empty) of the first (NFC) and second (AFC) conference.
		public int NFCDivision1 { get; set; }
		public int NFCDivision2 { get; set; }
		public int NFCDivision3 { get; set; }
		public int NFCDivision4 { get; set; }
		public int NFCWildcard1 { get; set; }
		public int NFCWildcard2 { get; set; }
		public int AFCDivision1 { get; set; }
		public int AFCDivision2 { get; set; }
		public int AFCDivision3 { get; set; }
		public int AFCDivision4 { get; set; }
		public int AFCWildcard1 { get; set; }
		public int AFCWildcard2 { get; set; }

		public Team NFCDivision1_Team { get { return Seed(NFCDivision1); } }
		public Team NFCDivision2_Team { get { return Seed(NFCDivision2); } }
		public Team NFCDivision3_Team { get { return Seed(NFCDivision3); } }
		public Team NFCDivision4_Team { get { return Seed(NFCDivision4); } }
		public Team NFCWildcard1_Team { get { return Seed(NFCWildcard1); } }
		public Team NFCWildcard2_Team { get { return Seed(NFCWildcard2); } }
		public Team AFCDivision1_Team { get { return Seed(AFCDivision1); } }
		public Team AFCDivision2_Team { get { return Seed(AFCDivision2); } }
		public Team AFCDivision3_Team { get { return Seed(AFCDivision3); } }
		public Team AFCDivision4_Team { get { return Seed(AFCDivision4); } }
		public Team AFCWildcard1_Team { get { return Seed(AFCWildcard1); } }
		public Team AFCWildcard2_Team { get { return Seed(AFCWildcard2); } }

		private static Team Seed(int teamId)
		{
			return teamId == 0 ? null : LeagueProvider.CurrentLeague.GetTeamByID(teamId);
		}
	}

	/// <summary>One game of a schedule.</summary>
	public partial class Game
	{
		public Game()
		{
		}

		/// <summary>A game between two teams; either may be null while the matchup is open.</summary>
		public Game(Team home, Team away, GameType type, int week)
		{
			HomeTeamID = home == null ? 0 : home.TeamID;
			AwayTeamID = away == null ? 0 : away.TeamID;
			GameType = type;
			WeekNumber = week;
		}

		public int GameID { get; set; }
		public int WeekNumber { get; set; }
		public GameType GameType { get; set; }
		public BowlType BowlGameType { get; set; }
		public string BowlName { get; set; } = string.Empty;
		public int HomeTeamID { get; set; }
		public int AwayTeamID { get; set; }
		public Team HomeTeam { get { return LeagueProvider.CurrentLeague.GetTeamByID(HomeTeamID); } }
		public Team AwayTeam { get { return LeagueProvider.CurrentLeague.GetTeamByID(AwayTeamID); } }
		public int HomeScore { get; set; }
		public int AwayScore { get; set; }
		/// <summary>A game is played once it has a score (a game cannot end 0-0).</summary>
		public bool HasntBeenPlayed { get { return HomeScore == 0 && AwayScore == 0; } }
		/// <summary>The conference of a conference championship game.</summary>
		public string Conference { get; set; } = string.Empty;
		/// <summary>The title of a conference championship game; empty for other games.</summary>
		public string ConferenceChampionship { get; set; } = string.Empty;
	}

	/// <summary>A mail to a team or coach.</summary>
	public partial class Message
	{
		public string From { get; set; } = string.Empty;
		public string Subject { get; set; } = string.Empty;
		public string Text { get; set; } = string.Empty;
		public int Week { get; set; }
		public int Season { get; set; }
		/// <summary>The team that sends the message.</summary>
		public int FromTeamID { get; set; }
		/// <summary>The team the message concerns.</summary>
		public int TeamID { get; set; }
		public MessageType Type { get; set; }
		public MessageSubType Subtype { get; set; }
	}

	/// <summary>A news article of the league paper.</summary>
	public partial class NewsMessage
	{
		public string ArticleHeader { get; set; } = string.Empty;
		public string ArticleText { get; set; } = string.Empty;
		public System.DateTime ArticleDate { get; set; }
		public NewsMessageType Type { get; set; }
		public int TeamID { get; set; }
	}
}
