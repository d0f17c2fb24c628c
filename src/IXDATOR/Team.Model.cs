/*
 * Exposes a team's identity, record, ratings, stats, rosters and settings as properties over its
 * backing fields. Season totals such as Wins and PointsFor are read from SeasonStats, which game
 * processing fills. The home, away, conference and division splits, the streak and the schedule
 * ratings are recounted on every read from the played games in the schedule of
 * LeagueProvider.CurrentLeague. Career totals are rebuilt on every read by summing StatsCollection
 * with the current SeasonStats through PlayerStats.Sum. Opponents are looked up through the
 * league's GetTeamByID; an opponent that cannot be found counts as outside the conference and as a
 * 0 win percentage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using IXDATOR.Enums;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>
	/// Team names, record, stats, rosters, images and colours.
	/// </summary>
	public partial class Team
	{
		/// <summary>Most scholarship players a team may carry.</summary>
		public const int ScholarshipLimit = 85;

		#region Names
		public string School { get { return school; } set { school = value; } }
		public string Abbreviation { get { return abbreviation; } set { abbreviation = value; } }
		public string Mascot { get { return mascot; } set { mascot = value; } }
		public string Conference { get { return conference; } set { conference = value; } }
		public string Division { get { return division; } set { division = value; } }
		public string State { get { return _State; } set { _State = value; } }
		public string HeadCoach { get { return _HeadCoach; } set { _HeadCoach = value; } }
		public string TeamName { get { return School; } }
		/// <summary>
		/// Shows only wins and losses; ties recorded in SeasonStats are not part of the text.
		/// </summary>
		public string TeamNameWithRecord { get { return TeamName + " (" + Wins + "-" + Losses + ")"; } }
		#endregion

		#region Record
		/// <summary>The played games of the current schedule that this team took part in.</summary>
		private List<Game> PlayedGames
		{
			get
			{
				// The league is looked up on every read, so the splits always follow whichever
				// league is current.
				League league = LeagueProvider.CurrentLeague;
				if (league == null || league.Schedule == null)
					return new List<Game>();
				// A game counts once it has been played and either side is this team, whatever its
				// game type. Each read returns a fresh list.
				return league.Schedule.Games.Where(g => !g.HasntBeenPlayed && (g.HomeTeamID == TeamID || g.AwayTeamID == TeamID)).ToList();
			}
		}

		/// <summary>
		/// A tied game is neither Won nor Lost, so it drops out of every win and loss split.
		/// </summary>
		private bool Won(Game g) { return g.HomeTeamID == TeamID ? g.HomeScore > g.AwayScore : g.AwayScore > g.HomeScore; }
		private bool Lost(Game g) { return g.HomeTeamID == TeamID ? g.HomeScore < g.AwayScore : g.AwayScore < g.HomeScore; }
		/// <summary>
		/// CurrentLeague is used here without a null check. This is only reached for games that
		/// PlayedGames returned, and PlayedGames returns games only when a league exists.
		/// </summary>
		private Team Opponent(Game g) { return LeagueProvider.CurrentLeague.GetTeamByID(g.HomeTeamID == TeamID ? g.AwayTeamID : g.HomeTeamID); }
		/// <summary>
		/// An empty Conference means no game counts as a conference game, and an opponent that
		/// cannot be found gives false.
		/// </summary>
		private bool InConference(Game g) { Team o = Opponent(g); return o != null && !string.IsNullOrEmpty(Conference) && o.Conference == Conference; }
		/// <summary>
		/// InConference runs first, so o.Division is read only when o exists. A division game must
		/// also be a conference game.
		/// </summary>
		private bool InDivision(Game g) { Team o = Opponent(g); return InConference(g) && o.Division == Division; }

		// The totals are the season stats the games record; the splits come from the schedule.
		public int Wins { get { return SeasonStats.Wins; } }
		public int Losses { get { return SeasonStats.Losses; } }
		public int GamesPlayed { get { return SeasonStats.Games; } }
		public double WinPct { get { return SeasonStats.WinPct; } }
		public int PointsFor { get { return SeasonStats.PointsFor; } }
		public int PointsAgainst { get { return SeasonStats.PointsAgainst; } }
		/// <summary>
		/// Each split rebuilds PlayedGames, so reading all eight splits scans the schedule eight
		/// times.
		/// </summary>
		public int HomeWins { get { return PlayedGames.Count(g => g.HomeTeamID == TeamID && Won(g)); } }
		public int HomeLosses { get { return PlayedGames.Count(g => g.HomeTeamID == TeamID && Lost(g)); } }
		public int AwayWins { get { return PlayedGames.Count(g => g.AwayTeamID == TeamID && Won(g)); } }
		public int AwayLosses { get { return PlayedGames.Count(g => g.AwayTeamID == TeamID && Lost(g)); } }
		public int ConferenceWins { get { return PlayedGames.Count(g => InConference(g) && Won(g)); } }
		public int ConferenceLosses { get { return PlayedGames.Count(g => InConference(g) && Lost(g)); } }
		public int DivisionWins { get { return PlayedGames.Count(g => InDivision(g) && Won(g)); } }
		public int DivisionLosses { get { return PlayedGames.Count(g => InDivision(g) && Lost(g)); } }
		/// <summary>Wins of past seasons and this one.</summary>
		public int TotalWins { get { return CareerStats.Wins; } }
		/// <summary>
		/// YardsFor adds this team's passing and rushing yards. YardsAgainst uses the Against
		/// totals that UpdateGameStats charges from the opponents' players.
		/// </summary>
		public int YardsFor { get { return SeasonStats.PassingYards + SeasonStats.RushingYards; } }
		public int YardsAgainst { get { return SeasonStats.PassingYardsAgainst + SeasonStats.RushingYardsAgainst; } }

		/// <summary>The run of wins ("W3") or losses ("L2") that the latest games make.</summary>
		public string Streak
		{
			get
			{
				// Sorts the latest week first. Games in the same week keep their schedule order,
				// because OrderByDescending is stable.
				List<Game> games = PlayedGames.OrderByDescending(g => g.WeekNumber).ToList();
				if (games.Count == 0)
					return string.Empty;
				bool won = Won(games[0]);
				// Counts back from the latest game while the result matches it, so latest results
				// W, W, L give "W2". A tie has Won false, so it counts on the L side.
				int n = games.TakeWhile(g => Won(g) == won).Count();
				return (won ? "W" : "L") + n;
			}
		}

		/// <summary>The average winning percentage of the opponents played.</summary>
		public double SOSRating
		{
			get
			{
				List<Game> games = PlayedGames;
				// An opponent that cannot be found adds 0 to the average instead of being left
				// out, so it lowers the rating.
				return games.Count == 0 ? 0 : games.Average(g => Opponent(g) == null ? 0 : Opponent(g).WinPct);
			}
		}

		/// <summary>The average points margin, adjusted by the strength of schedule.</summary>
		public double SRSRating
		{
			get
			{
				List<Game> games = PlayedGames;
				if (games.Count == 0)
					return 0;
				// The margin is taken from this team's side: a 28-21 home win adds 7, and an away
				// loss by 10 to 17 adds -7.
				int margin = games.Sum(g => g.HomeTeamID == TeamID ? g.HomeScore - g.AwayScore : g.AwayScore - g.HomeScore);
				// The schedule term adds at most 10 while opponents' WinPct stays within 0 to 1.
				// For example, margins of +7 and -3 with an SOS of 0.6 give 2.0 + 6.0 = 8.0.
				return (double)margin / games.Count + SOSRating * 10;
			}
		}

		/// <summary>
		/// The setter moves the old rank into _lastRank first, so after two sets in a row the last
		/// rank holds the first new value.
		/// </summary>
		public int TeamRank { get { return _currentRank; } set { _lastRank = _currentRank; _currentRank = value; } }
		public int PowerRanking { get; set; }
		public int Prestige { get { return _Prestige; } set { _Prestige = value; } }

		/// <summary>The team's overall rating: the average rating of its 22 best players.</summary>
		public int Overall
		{
			get
			{
				// Only the 22 highest PlayerRating values are averaged; a roster with fewer
				// players averages all of them.
				List<int> best = Players.Select(a => a.PlayerRating).OrderByDescending(a => a).Take(22).ToList();
				// The cast truncates, so an average of 80.5 gives 80. An empty roster returns 0
				// here instead of reaching Average, which throws on an empty sequence.
				return best.Count == 0 ? 0 : (int)best.Average();
			}
		}
		#endregion

		#region Stats
		public PlayerStats SeasonStats { get { return seasonstats; } set { seasonstats = value; } }
		public PlayerStats BowlStats { get { return bowlstats; } set { bowlstats = value; } }
		/// <summary>
		/// CareerStats calls Concat on StatsCollection, so this list must be non-null. Null entries
		/// in it, or a null SeasonStats, are skipped by Sum.
		/// </summary>
		public List<PlayerStats> StatsCollection { get { return statscollection; } set { statscollection = value; } }
		public List<PlayerStats> BowlStatsCollection { get { return bowlstatscollection; } set { bowlstatscollection = value; } }
		/// <summary>Past seasons' stats together with this season's.</summary>
		public PlayerStats CareerStats { get { return PlayerStats.Sum(StatsCollection.Concat(new[] { SeasonStats })); } }
		/// <summary>Past postseasons' stats together with this postseason's.</summary>
		public PlayerStats CareerBowlStats { get { return PlayerStats.Sum(BowlStatsCollection.Concat(new[] { BowlStats })); } }
		public Records Records { get { return m_Records; } set { m_Records = value; } }
		#endregion

		#region Flags
		public bool CPURun { get { return cpurun; } set { cpurun = value; } }
		/// <summary>Set while the team's user is signed in to an online league.</summary>
		public bool LoggedIn { get; set; }
		public bool AutoRecruit { get { return _AutoRecruit; } set { _AutoRecruit = value; } }
		public bool AutoScout { get { return _AutoScout; } set { _AutoScout = value; } }
		public bool SaveBoxscores { get { return saveboxscores; } set { saveboxscores = value; } }
		public bool SaveGameLogs { get { return savegamelogs; } set { savegamelogs = value; } }
		public int LastYearStandings { get { return lastyearstandings; } set { lastyearstandings = value; } }
		#endregion

		#region Lists
		public List<Player> Players { get { return players; } set { players = value; } }
		/// <summary>
		/// AllPlayers returns the same list object as Players, not a copy, while PlayerList is
		/// backed by a separate list.
		/// </summary>
		public List<Player> AllPlayers { get { return players; } }
		public List<Player> ReleasedPlayers { get { return releasedplayers; } set { releasedplayers = value; } }
		public List<Player> PlayerList { get { return transientPlayers; } set { transientPlayers = value; } }
		public List<int> WatchList { get { return _WatchList; } set { _WatchList = value; } }
		public List<Formation> OffensiveFormations { get { return m_OffensiveFormations; } set { m_OffensiveFormations = value; } }
		public List<Formation> DefensiveFormations { get { return m_DefensiveFormations; } set { m_DefensiveFormations = value; } }
		public List<Formation> SpecialTeamsFormations { get { return m_SpecialTeamsFormations; } set { m_SpecialTeamsFormations = value; } }
		public List<Message> Messages { get { return messages; } set { messages = value; } }
		public List<Message> OutboundMessages { get { return outboundmessages; } set { outboundmessages = value; } }
		#endregion

		#region Recruiting and staff
		public RecruitingCenter RecruitingCenter { get { return _RecruitingCenter; } set { _RecruitingCenter = value; } }

		/// <summary>
		/// Scholarships still open: the limit less the players who stay next season and the
		/// scholarships offered.
		/// </summary>
		public int FreeScholarShips
		{
			// Every player who is not a Senior counts as returning, and each target with
			// ScholarshipOffer set takes one scholarship. For example, 70 returning players and 10
			// offers leave 85 - 70 - 10 = 5. Nothing stops the result from going below 0, and
			// RecruitingCenter must be set.
			get { return ScholarshipLimit - Players.Count(a => a.Class != PlayerClass.Senior) - RecruitingCenter.TargetPlayers.Count(a => a.ScholarshipOffer); }
		}

		public TeamStaff TeamStaff { get { return _TeamStaff; } set { _TeamStaff = value; } }
		public double Latitude { get { return _Latitude; } set { _Latitude = value; } }
		public double Longitude { get { return _Longitude; } set { _Longitude = value; } }
		#endregion
	}
}
