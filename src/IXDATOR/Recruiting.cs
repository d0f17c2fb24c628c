using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>The high-school players a season's recruiting draws from.</summary>
	public partial class RecruitingClass
	{
		/// <summary>Least and most players of each position a roster should carry.</summary>
		private static readonly Dictionary<Position, int[]> PositionCounts = new Dictionary<Position, int[]>
		{
			{ Position.QB, new[] { 3, 4 } },
			{ Position.RB, new[] { 3, 5 } },
			{ Position.FB, new[] { 1, 2 } },
			{ Position.WR, new[] { 5, 8 } },
			{ Position.TE, new[] { 3, 4 } },
			{ Position.T, new[] { 4, 6 } },
			{ Position.G, new[] { 4, 6 } },
			{ Position.C, new[] { 2, 3 } },
			{ Position.DE, new[] { 4, 6 } },
			{ Position.DT, new[] { 4, 6 } },
			{ Position.LB, new[] { 6, 8 } },
			{ Position.CB, new[] { 5, 7 } },
			{ Position.SS, new[] { 2, 4 } },
			{ Position.FS, new[] { 2, 4 } },
			{ Position.K, new[] { 1, 2 } },
			{ Position.P, new[] { 1, 2 } },
		};

		/// <summary>Recruits per team in a class.</summary>
		public const int RecruitsPerTeam = 40;

		public RecruitingClass()
		{
		}

		/// <summary>
		/// Generates the class of a season: RecruitsPerTeam high-school seniors for each team of
		/// the current league, spread over the positions as rosters need them.
		/// </summary>
		public RecruitingClass(string name, int season)
		{
			Name = name;
			Season = season;
			int teams = LeagueProvider.CurrentLeague == null ? 1 : System.Math.Max(1, LeagueProvider.CurrentLeague.Teams.Count);
			int count = teams * RecruitsPerTeam;
			while (Recruits.Count < count)
			{
				foreach (var pc in PositionCounts)
					for (int i = 0; i < pc.Value[0] && Recruits.Count < count; i++)
						Recruits.Add(PlayerGenerator.GenerateRecruit(pc.Key));
			}
		}

		public string Name { get; set; } = string.Empty;
		public int Season { get; set; }
		public List<Player> Recruits { get; set; } = new List<Player>();

		public Player GetRecruitById(int id)
		{
			return Recruits.FirstOrDefault(a => a.PlayerID == id);
		}

		public static int GetMinPositionCount(Position pos)
		{
			return PositionCounts.TryGetValue(pos, out int[] c) ? c[0] : 0;
		}

		public static int GetMaxPositionCount(Position pos)
		{
			return PositionCounts.TryGetValue(pos, out int[] c) ? c[1] : 0;
		}
	}

	/// <summary>A team's recruiting board.</summary>
	public partial class RecruitingCenter
	{
		public List<TargetPlayer> TargetPlayers { get; set; } = new List<TargetPlayer>();
		public int ScoutingPoints { get; set; }
		public int ClassRanking { get; set; }
		public double ClassComposite { get; set; }
	}

	/// <summary>A recruit on a team's board, with the points spent on him this week.</summary>
	public partial class TargetPlayer
	{
		public int PlayerID { get; set; }
		public string Name { get; set; } = string.Empty;
		public string NameAndPosition { get; set; } = string.Empty;
		public Position Position { get; set; }
		public int RctPts { get; set; }
		public int SctPts { get; set; }
		public bool ScholarshipOffer { get; set; }
		public double RawRecruitingPoints { get; set; }
		public InterviewStatus Interview { get; set; }
		public bool Committed { get; set; }
		public int TeamID { get; set; }
		public int Interest { get; set; }
		public Player Player { get { return LeagueProvider.CurrentLeague == null ? null : LeagueProvider.CurrentLeague.GetPlayerByID(PlayerID); } }
		public ScoutReport ScoutReport { get; set; }
	}

	/// <summary>A school's offer to a recruit.</summary>
	public partial class SchoolOffer
	{
		public int PlayerID { get; set; }
		public int TeamID { get; set; }
		public Team School { get { return LeagueProvider.CurrentLeague == null ? null : LeagueProvider.CurrentLeague.GetTeamByID(TeamID); } }
		public double Modifier { get; set; }
		public int LastPts { get; set; }
		public int SctPts { get; set; }
		public double RctPts { get; set; }
		public int Persistence { get; set; }
		public bool ActiveRecruiting { get; set; }
		public bool ScholarshipOffer { get; set; }
		public int Interest { get; set; }
	}

	/// <summary>What a team's scouts have learned of a recruit.</summary>
	public partial class ScoutReport
	{
		public int PointsUsed { get; set; }
		public List<AttributeEval> Evaluations { get; set; } = new List<AttributeEval>();
		public int Certainty { get; set; }
	}

	/// <summary>A scout's estimate of one attribute.</summary>
	public partial class AttributeEval
	{
		public PlayerRating Attribute { get; set; }
		public int Evaluation { get; set; }
	}
}
