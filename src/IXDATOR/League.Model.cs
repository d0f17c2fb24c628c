using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// The league's teams, conferences, schedules and settings, and the parts its pages share.
	/// </summary>
	public partial class League
	{
		#region Data
		List<Player> retiredplayers = new List<Player>();
		List<Player> transfers = new List<Player>();
		List<Player> _draftclass = new List<Player>();
		List<PlayData> m_GameHighlights;

		public string LeagueName { get { return leaguename; } set { leaguename = value; } }
		public List<Team> Teams { get; set; } = new List<Team>();
		public List<Conference> Conferences { get; set; } = new List<Conference>();
		public List<Schedule> Schedules { get; set; } = new List<Schedule>();
		public List<NewsMessage> NewsMessages { get; set; } = new List<NewsMessage>();

		/// <summary>The schedule of the current season.</summary>
		public Schedule Schedule { get { return Schedules.FirstOrDefault(a => a.Season == CurrentSeason); } }

		/// <summary>The active players of every team.</summary>
		public List<Player> AllActivePlayers { get { return Teams.SelectMany(a => a.Players).Where(a => a.IsActive).ToList(); } }

		/// <summary>Every team's players and the retired players.</summary>
		public List<Player> AllPlayers { get { return Teams.SelectMany(a => a.Players).Concat(RetiredPlayers).ToList(); } }

		public LeagueFormat LeagueFormat { get { return m_LeagueFormat; } set { m_LeagueFormat = value; } }
		public LeagueType LeagueType { get { return m_LeagueType; } set { m_LeagueType = value; } }
		public LeagueState State { get { return state; } set { state = value; } }
		public PrestigeChange PrestigeChangeSetting { get { return _PrestigeChangeSetting; } set { _PrestigeChangeSetting = value; } }
		public OvertimeFormat LeagueOvertimeFormat { get { return _LeagueOvertimeFormat; } set { _LeagueOvertimeFormat = value; } }
		public bool PersonalitiesEnabled { get { return _PersonalitiesEnabled; } set { _PersonalitiesEnabled = value; } }
		public bool DisablePlayDisplay { get { return _DisablePlayDisplay; } set { _DisablePlayDisplay = value; } }
		public Guid ExportKey { get { return exportkey; } set { exportkey = value; } }
		public Records Records { get { return m_Records; } set { m_Records = value; } }
		public RecruitingClass RecruitingClass { get { return m_RecruitingClass; } set { m_RecruitingClass = value; } }
		public int CurrentSeason { get { return currentseason; } set { currentseason = value; } }
		public int CurrentWeek { get; set; }
		public int NumberofWeeks { get; set; }
		/// <summary>Set while the user is signed in to an online league.</summary>
		public bool LoggedIn { get; set; }

		/// <summary>The folder the league's team logos are saved in.</summary>
		public string LogoPath { get; set; } = Path.Combine(Path.GetTempPath(), "IXDATOR", "Logos");

		/// <summary>A new player id, one above the last given.</summary>
		public int NextPlayerID() { return ++lastplayerid; }

		/// <summary>A new coach id, one above the last given.</summary>
		public int NextCoachID() { return ++lastcoachid; }

		/// <summary>A new game id, one above the last given.</summary>
		public int NextGameID() { return ++lastgameid; }
		#endregion

		public Team GetTeamByID(int id)
		{
			return Teams.FirstOrDefault(a => a.TeamID == id) ?? new[] { _NFCProBowlTeam, _AFCProBowlTeam }.FirstOrDefault(a => a != null && a.TeamID == id);
		}
	}
}
