using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>The end of the regular season: the semifinals and the all-star game.</summary>
	public partial class League
	{
		/// <summary>
		/// Starts the bowl week: the top four by TeamRank fill the semifinals (1 v 4, 2 v 3), and
		/// the best senior at each position of the first half of the conferences (North) and of
		/// the rest (South) form the two all-star teams, which meet in the Senior Bowl.
		/// </summary>
		public void StartBowlGames()
		{
			List<Team> top = Teams.OrderBy(a => a.TeamRank).Take(4).ToList();
			List<Game> semis = Schedule.Games.Where(g => g.BowlGameType == BowlType.SemiFinal).ToList();
			semis[0].HomeTeamID = top[0].TeamID;
			semis[0].AwayTeamID = top[3].TeamID;
			semis[1].HomeTeamID = top[1].TeamID;
			semis[1].AwayTeamID = top[2].TeamID;
			State = LeagueState.BowlGames;

			int id = Teams.Max(a => a.TeamID);
			int half = Conferences.Count / 2;
			_NFCProBowlTeam = AllStarTeam(id + 1, "North", Conferences.Take(half), Schedule.SeniorBowlNorth);
			_AFCProBowlTeam = AllStarTeam(id + 2, "South", Conferences.Skip(half), Schedule.SeniorBowlSouth);
			Game game = new Game(_NFCProBowlTeam, _AFCProBowlTeam, GameType.SeniorBowl, semis[0].WeekNumber);
			game.GameID = NextGameID();
			Schedule.Games.Add(game);
		}

		/// <summary>An all-star team of the conferences' best senior at each position; their ids go to the roster list.</summary>
		Team AllStarTeam(int id, string name, IEnumerable<Conference> conferences, List<int> roster)
		{
			Team team = new Team(id) { School = name, Mascot = "All-Stars", Abbreviation = name.Substring(0, 3).ToUpper() };
			team.Players.AddRange(conferences.SelectMany(c => c.Divisions).SelectMany(d => d.Teams).SelectMany(t => t.Players)
				.Where(p => p.Class == PlayerClass.Senior && p.IsActive).GroupBy(p => p.Position).Select(g => g.OrderByDescending(p => p.PlayerRating).First()));
			roster.AddRange(team.Players.Select(p => p.PlayerID));
			return team;
		}
	}
}
