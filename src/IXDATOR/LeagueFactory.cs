using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>
	/// Creates the league the program starts with: two conferences of two divisions, 26 teams
	/// with full rosters and staffs, and the season's schedule with its bowl games.
	/// </summary>
	public static partial class LeagueFactory
	{
		/// <summary>School, mascot, abbreviation, state, latitude, longitude.</summary>
		static readonly object[][] Schools =
		{
			new object[] { "Northern State", "Huskies", "NST", "MN", 46.8, -92.1 },
			new object[] { "Lakeshore", "Gulls", "LKS", "MI", 43.0, -86.2 },
			new object[] { "Prairie Tech", "Bison", "PTC", "NE", 40.8, -96.7 },
			new object[] { "River City", "Rapids", "RVC", "IA", 41.6, -93.6 },
			new object[] { "Granite", "Miners", "GRN", "CO", 39.7, -105.2 },
			new object[] { "Capital", "Senators", "CAP", "OH", 39.9, -83.0 },
			new object[] { "Eastern Valley", "Hawks", "EVU", "PA", 40.6, -75.4 },
			new object[] { "Harbor", "Mariners", "HBR", "MA", 42.3, -71.0 },
			new object[] { "Summit", "Eagles", "SUM", "UT", 40.7, -111.9 },
			new object[] { "Iron Range", "Forge", "IRR", "WI", 44.5, -89.5 },
			new object[] { "Pine Ridge", "Timberwolves", "PNR", "OR", 44.0, -123.1 },
			new object[] { "Bay State", "Clippers", "BAY", "CT", 41.3, -72.9 },
			new object[] { "Metro", "Comets", "MET", "IL", 41.9, -87.6 },
			new object[] { "Gulf Coast", "Pelicans", "GCU", "LA", 30.4, -91.2 },
			new object[] { "Southern Plains", "Wranglers", "SPL", "TX", 33.6, -101.8 },
			new object[] { "Desert", "Scorpions", "DES", "AZ", 33.4, -111.9 },
			new object[] { "Palmetto", "Tigers", "PAL", "SC", 34.0, -81.0 },
			new object[] { "Bayou", "Gators", "BYU", "MS", 32.3, -90.2 },
			new object[] { "Magnolia", "Rebels", "MAG", "AL", 33.2, -87.5 },
			new object[] { "Peach State", "Bulldogs", "PCH", "GA", 33.9, -83.4 },
			new object[] { "Sunshine", "Suns", "SUN", "FL", 28.5, -81.4 },
			new object[] { "Bluegrass", "Colonels", "BLG", "KY", 38.0, -84.5 },
			new object[] { "Volunteer Tech", "Pioneers", "VTC", "TN", 36.2, -86.8 },
			new object[] { "Ozark", "Razorbacks", "OZK", "AR", 36.1, -94.2 },
			new object[] { "Red River", "Longhorns", "RRV", "OK", 35.2, -97.4 },
			new object[] { "Pacific Coast", "Waves", "PCC", "CA", 34.0, -118.5 },
		};

		/// <summary>Conference and its two division names.</summary>
		static readonly string[][] ConferenceNames =
		{
			new[] { "Northern Conference", "North East", "North West" },
			new[] { "Southern Conference", "South East", "South West" },
		};

		/// <summary>Regular-season weeks.</summary>
		public const int RegularSeasonWeeks = 12;

		/// <summary>
		/// Creates the start league for the season and makes it the current league
		/// (LeagueContext.GameSettings), which the team constructor reads.
		/// </summary>
		public static League CreateStartLeague(int season)
		{
			League league = new League();
			league.LeagueName = "College Football League";
			league.CurrentSeason = season;
			league.CurrentWeek = 1;
			league.NumberofWeeks = RegularSeasonWeeks;
			league.State = LeagueState.RegularSeason;
			league.LeagueFormat = LeagueFormat.NCAAFBS;
			LeagueContext.GameSettings = league;

			for (int c = 0; c < ConferenceNames.Length; c++)
			{
				Conference conf = new Conference { ConferenceID = c + 1, Name = ConferenceNames[c][0], ConferenceChampionship = false };
				conf.Divisions.Add(new Division { Name = ConferenceNames[c][1] });
				conf.Divisions.Add(new Division { Name = ConferenceNames[c][2] });
				league.Conferences.Add(conf);
			}

			for (int i = 0; i < Schools.Length; i++)
			{
				object[] s = Schools[i];
				Team t = new Team(i + 1);
				t.School = (string)s[0];
				t.Mascot = (string)s[1];
				t.Abbreviation = (string)s[2];
				t.State = (string)s[3];
				t.Latitude = (double)s[4];
				t.Longitude = (double)s[5];
				t.SetWeather();
				t.Prestige = AppUtilities.RandomNext(30, 95);
				// The first half of the schools form the first conference; each half splits in two divisions.
				Conference conf = league.Conferences[i < Schools.Length / 2 ? 0 : 1];
				Division div = conf.Divisions[(i % (Schools.Length / 2)) < Schools.Length / 4 ? 0 : 1];
				t.Conference = conf.Name;
				t.Division = div.Name;
				div.Teams.Add(t);
				league.Teams.Add(t);
				FillRoster(t);
				t.TeamStaff = new TeamStaff();
				t.TeamStaff.CPUFillStaff(t);
			}
			// The user runs the first team; the computer runs the others.
			league.Teams[0].CPURun = false;
			league.Teams[0].LoggedIn = true;
			foreach (Conference conf in league.Conferences)
				conf.ConfPrestige = (int)conf.Divisions.SelectMany(d => d.Teams).Average(t => t.Prestige);

			// Rank the teams by prestige until games decide it.
			int rank = 0;
			foreach (Team t in league.Teams.OrderByDescending(a => a.Prestige))
			{
				t.TeamRank = ++rank;
				t.PowerRanking = rank;
			}

			league.Schedules.Add(CreateSchedule(league, season));
			return league;
		}

		/// <summary>
		/// A season's schedule: each team plays a round-robin week against another team, home and
		/// away in turn, then the four highest-ranked teams meet in two semifinal bowls (their teams
		/// open until the regular season ends), whose winners meet in the national championship
		/// (its teams open until the semifinals are played).
		/// </summary>
		public static Schedule CreateSchedule(League league, int season)
		{
			Schedule schedule = new Schedule { Season = season };
			List<Team> teams = league.Teams.ToList();
			int n = teams.Count;
			for (int week = 1; week <= RegularSeasonWeeks && week < n; week++)
			{
				// The circle method: the first team stays, the others rotate one place a week.
				for (int i = 0; i < n / 2; i++)
				{
					Team a = teams[i];
					Team b = teams[n - 1 - i];
					bool swap = week % 2 == 0;
					Game g = new Game(swap ? b : a, swap ? a : b, GameType.RegularSeason, week);
					g.GameID = league.NextGameID();
					schedule.Games.Add(g);
				}
				Team last = teams[n - 1];
				teams.RemoveAt(n - 1);
				teams.Insert(1, last);
			}

			schedule.Games.Add(Bowl(league, null, null, BowlType.SemiFinal, "Semifinal 1", RegularSeasonWeeks + 1));
			schedule.Games.Add(Bowl(league, null, null, BowlType.SemiFinal, "Semifinal 2", RegularSeasonWeeks + 1));
			schedule.Games.Add(Bowl(league, null, null, BowlType.NationalChampionship, "National Championship", RegularSeasonWeeks + 2));
			return schedule;
		}

		static Game Bowl(League league, Team home, Team away, BowlType type, string name, int week)
		{
			Game g = new Game(home, away, GameType.BowlGame, week);
			g.GameID = league.NextGameID();
			g.BowlGameType = type;
			g.BowlName = name;
			return g;
		}

		/// <summary>
		/// Gives the team a full roster: each position's least count, in the four classes in turn
		/// from a class that moves with the team, so each position has seniors in the league.
		/// </summary>
		public static void FillRoster(Team t)
		{
			foreach (Position pos in AppUtilities.BasePositions)
			{
				int count = RecruitingClass.GetMinPositionCount(pos);
				for (int i = 0; i < count; i++)
				{
					Player p = PlayerGenerator.Generate(pos, (PlayerClass)((i + t.TeamID) % 4));
					p.TeamID = t.TeamID;
					t.Players.Add(p);
				}
			}
		}
	}
}
