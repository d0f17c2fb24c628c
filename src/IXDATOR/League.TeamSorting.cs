/*
 * Sorts, searches and ranks league data. GetTeamsSortedList filters the league's teams by
 * conference and orders them by a key taken from a sort string. GetPlayerByID and
 * GetRecruitOrTransferByID search the player pools in a fixed order. GetTeamRank places one team
 * in a per-win stat ranking of the current league's teams. The sort and rank keys become switch
 * indices through dictionaries in LookupTables, which are built on first use and then kept for
 * later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXDATOR
{
	public partial class League
	{
		/// <summary>
		/// Returns a new list and never the Teams collection itself; a null conf keeps every team.
		/// SortBy must not be null, because EndsWith is called on it before the try block and a
		/// null would throw to the caller.
		/// </summary>
		public List<Team> GetTeamsSortedList(string SortBy, Conference conf)
		{
			// With no teams the method returns an empty list before SortBy is parsed, so even an
			// unknown key gives no error here.
			if (this.Teams == null || this.Teams.Count == 0)
			{
				return new List<Team>();
			}
			// A SortBy ending in this suffix gets a second suffix appended. The rewritten text is
			// what the tests below match, and it is also what appears in the thrown message.
			if (SortBy.EndsWith(StringResolver.esa(940250847)))
			{
				SortBy += StringResolver.esa(940250826);
			}
			List<Team> list = new List<Team>();
			// The filter compares the team's Conference with conf.Name. Teams whose conference
			// text differs from the name are left out.
			List<Team> filtered = this.Teams.Where(a => conf == null || a.Conference == conf.Name).ToList();
			try
			{
				string text;
				int index;
				// Both dictionaries hold the same twelve keys with the same indices, but the
				// switch behind each gives a different order. For example, index 0 sorts by
				// Overall descending in this branch and by TeamName ascending in the other.
				if (SortBy.EndsWith(StringResolver.esa(940250871)))
				{
					// Replace removes every occurrence of the token, not only the trailing one,
					// and what remains is the dictionary key.
					if ((text = SortBy.Replace(StringResolver.esa(940250852), string.Empty)) != null)
					{
						// Built on the first call and stored in the static LookupTables, so later
						// calls reuse the same dictionary.
						if (LookupTables.PrimarySortIndex == null)
						{
							LookupTables.PrimarySortIndex = new Dictionary<string, int>(12)
							{
								{
									StringResolver.esa(940301259),
									0
								},
								{
									StringResolver.esa(940240546),
									1
								},
								{
									StringResolver.esa(940291633),
									2
								},
								{
									StringResolver.esa(940291664),
									3
								},
								{
									StringResolver.esa(940291699),
									4
								},
								{
									StringResolver.esa(940250567),
									5
								},
								{
									StringResolver.esa(940250621),
									6
								},
								{
									StringResolver.esa(940250421),
									7
								},
								{
									StringResolver.esa(940250389),
									8
								},
								{
									StringResolver.esa(940240737),
									9
								},
								{
									StringResolver.esa(940240705),
									10
								},
								{
									StringResolver.esa(940240517),
									11
								}
							};
						}
						// A key that is not in the dictionary skips the switch and falls through
						// to the throw below.
						if (LookupTables.PrimarySortIndex.TryGetValue(text, out index))
						{
							switch (index)
							{
							case 0:
								// Cases 0 and 1 have no ThenBy. Because LINQ ordering is stable,
								// teams with equal values keep their order from the filtered list.
								list = filtered.OrderByDescending((Team a) => a.Overall).ToList<Team>();
								break;
							case 1:
								list = filtered.OrderByDescending((Team a) => a.School).ToList<Team>();
								break;
							case 2:
								// Case 2 sorts on the team's own PointsFor, while case 11 sorts on
								// SeasonStats.PointsFor. Ties fall back to TeamName ascending, as
								// they do in the later cases.
								list = filtered.OrderByDescending((Team a) => a.PointsFor).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 3:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.RushingYards).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 4:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.PassingYards).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 5:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.Tackles).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 6:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.Sacks).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 7:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.Safeties).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 8:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.Interceptions).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 9:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.PassingTouchdowns).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 10:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.FGMade).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							case 11:
								list = filtered.OrderByDescending((Team a) => a.SeasonStats.PointsFor).ThenBy((Team a) => a.TeamName).ToList<Team>();
								break;
							}
							return list;
						}
					}
					// The message is a fixed text followed by the rewritten SortBy. The empty
					// catch below swallows it, so the caller gets an empty list rather than an
					// exception.
					throw new Exception(StringResolver.esa(940250448) + SortBy);
				}
				// Without the matched suffix, the whole SortBy string is the key, with nothing
				// removed.
				if ((text = SortBy) != null)
				{
					if (LookupTables.SecondarySortIndex == null)
					{
						LookupTables.SecondarySortIndex = new Dictionary<string, int>(12)
						{
							{
								StringResolver.esa(940301259),
								0
							},
							{
								StringResolver.esa(940240546),
								1
							},
							{
								StringResolver.esa(940291633),
								2
							},
							{
								StringResolver.esa(940291664),
								3
							},
							{
								StringResolver.esa(940291699),
								4
							},
							{
								StringResolver.esa(940250567),
								5
							},
							{
								StringResolver.esa(940250621),
								6
							},
							{
								StringResolver.esa(940250421),
								7
							},
							{
								StringResolver.esa(940250389),
								8
							},
							{
								StringResolver.esa(940240737),
								9
							},
							{
								StringResolver.esa(940240705),
								10
							},
							{
								StringResolver.esa(940240517),
								11
							}
						};
					}
					if (LookupTables.SecondarySortIndex.TryGetValue(text, out index))
					{
						switch (index)
						{
						case 0:
							// The only ascending order in either switch; every other case puts the
							// largest value first.
							list = filtered.OrderBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 1:
							list = filtered.OrderByDescending((Team a) => a.School).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 2:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.PassingYards).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 3:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.RushingYards).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 4:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.ReceivingYards).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 5:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.Tackles).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 6:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.Sacks).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 7:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.Safeties).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 8:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.Interceptions).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 9:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.PassingTouchdowns).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 10:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.FGMade).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						case 11:
							list = filtered.OrderByDescending((Team a) => a.SeasonStats.PointsFor).ThenBy((Team a) => a.TeamName).ToList<Team>();
							break;
						}
						return list;
					}
				}
				// Reached when the key is unknown. Like the other throw, it ends in the catch.
				throw new Exception(StringResolver.esa(940250448) + SortBy);
			}
			catch
			{
			}
			// Reached only through the catch. The list is still the empty one created above,
			// because each successful path returns right after its ToList, and an exception in a
			// sort leaves nothing assigned.
			return list;
		}

		/// <summary>
		/// Searches team rosters, then recruits, then transfers, then retired players, and returns
		/// the first match. If an ID occurs in two pools, the earlier pool wins.
		/// </summary>
		public Player GetPlayerByID(int id)
		{
			// An id of 0 returns null without any search, so no player can be found under 0.
			if (id == 0)
			{
				return null;
			}
			foreach (Team team in this.Teams)
			{
				Player player = team.AllPlayers.FirstOrDefault((Player p) => p.PlayerID == id);
				if (player != null)
				{
					return player;
				}
			}
			// RecruitingClass and Transfers are skipped when null.
			if (this.RecruitingClass != null)
			{
				Player recruit = this.RecruitingClass.Recruits.FirstOrDefault((Player p) => p.PlayerID == id);
				if (recruit != null)
				{
					return recruit;
				}
			}
			if (this.Transfers != null)
			{
				Player transfer = this.Transfers.FirstOrDefault((Player p) => p.PlayerID == id);
				if (transfer != null)
				{
					return transfer;
				}
			}
			return this.RetiredPlayers.FirstOrDefault((Player p) => p.PlayerID == id);
		}

		/// <summary>
		/// A narrower search over recruits and transfers only, returning null when neither holds
		/// the id or when id is 0.
		/// </summary>
		public Player GetRecruitOrTransferByID(int id)
		{
			if (id == 0)
			{
				return null;
			}
			if (this.RecruitingClass != null)
			{
				// Uses RecruitingClass.GetRecruitById rather than scanning Recruits directly as
				// GetPlayerByID does.
				Player recruitById = this.RecruitingClass.GetRecruitById(id);
				if (recruitById != null)
				{
					return recruitById;
				}
			}
			if (this.Transfers != null)
			{
				Player player = this.Transfers.FirstOrDefault((Player p) => p.PlayerID == id);
				if (player != null)
				{
					return player;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a 1-based position of teamobj in a stat ranking built from
		/// LeagueProvider.CurrentLeague.Teams rather than from this instance's teams, so totalteams
		/// does not enter the result. It returns 0 when the mode or stat is not recognised, when
		/// the team is absent, or when an exception occurs.
		/// </summary>
		private static int GetTeamRank(Team teamobj, int totalteams, string stat, string offordef)
		{
			int rank;
			// In this mode, only teams with at least one win, or with no games decided, are
			// ranked. A team with zero wins and some losses is left out and gets rank 0.
			if (offordef == StringResolver.esa(940253823))
			{
				try
				{
					List<Team> list = new List<Team>();
					string text;
					if ((text = stat) != null)
					{
						if (LookupTables.RankIndexA == null)
						{
							LookupTables.RankIndexA = new Dictionary<string, int>(8)
							{
								{
									StringResolver.esa(940291960),
									0
								},
								{
									StringResolver.esa(940291944),
									1
								},
								{
									StringResolver.esa(940291737),
									2
								},
								{
									StringResolver.esa(940291724),
									3
								},
								{
									StringResolver.esa(940291747),
									4
								},
								{
									StringResolver.esa(940291799),
									5
								},
								{
									StringResolver.esa(940291791),
									6
								},
								{
									StringResolver.esa(940291813),
									7
								}
							};
						}
						int index;
						if (LookupTables.RankIndexA.TryGetValue(text, out index))
						{
							switch (index)
							{
							case 0:
								// Each value is a season total divided by Wins; for example, 300
								// points against over 3 wins gives 100.0. Indices 0 to 3 sort
								// descending and indices 4 to 7 sort ascending, in both modes.
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderByDescending(a => (double)a.SeasonStats.PointsAgainst / a.Wins).ToList();
								break;
							case 1:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderByDescending(a => (double)a.SeasonStats.RushingYardsAgainst / a.Wins).ToList();
								break;
							case 2:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderByDescending(a => (double)a.SeasonStats.RushingAttemptsAllowed / a.Wins).ToList();
								break;
							case 3:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderByDescending(a => (double)a.SeasonStats.PassingYardsAgainst / a.Wins).ToList();
								break;
							case 4:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderBy(a => (double)a.SeasonStats.OffensiveTurnoversAllowed / a.Wins).ToList();
								break;
							case 5:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderBy(a => (double)a.SeasonStats.Safeties / a.Wins).ToList();
								break;
							case 6:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderBy(a => (double)a.SeasonStats.PassingTouchdownsAllowed / a.Wins).ToList();
								break;
							case 7:
								list = LeagueProvider.CurrentLeague.Teams.Where(a => a.Wins > 0 || (a.Wins == 0 && a.Losses == 0)).OrderBy(a => (double)a.SeasonStats.FGAllowed / a.Wins).ToList();
								break;
							}
						}
					}
					// FindIndex compares references, so teamobj must be the very object held in
					// the league list. If the team sits third in the list, index 2 gives rank 3;
					// if it is absent, -1 gives 0.
					rank = list.FindIndex((Team item) => item == teamobj) + 1;
				}
				catch
				{
					rank = 0;
				}
			}
			else if (offordef == StringResolver.esa(940278893))
			{
				// The second mode ranks every team with no win filter. It uses the team's own
				// totals instead of the allowed-against totals of the first mode.
				try
				{
					List<Team> list = new List<Team>();
					string text;
					if ((text = stat) != null)
					{
						if (LookupTables.RankIndexB == null)
						{
							LookupTables.RankIndexB = new Dictionary<string, int>(8)
							{
								{
									StringResolver.esa(940291960),
									0
								},
								{
									StringResolver.esa(940291944),
									1
								},
								{
									StringResolver.esa(940291737),
									2
								},
								{
									StringResolver.esa(940291724),
									3
								},
								{
									StringResolver.esa(940291747),
									4
								},
								{
									StringResolver.esa(940291799),
									5
								},
								{
									StringResolver.esa(940291791),
									6
								},
								{
									StringResolver.esa(940291813),
									7
								}
							};
						}
						int index;
						if (LookupTables.RankIndexB.TryGetValue(text, out index))
						{
							switch (index)
							{
							case 0:
								list = LeagueProvider.CurrentLeague.Teams.OrderByDescending(a => (double)a.SeasonStats.PointsFor / a.Wins).ToList();
								break;
							case 1:
								list = LeagueProvider.CurrentLeague.Teams.OrderByDescending(a => (double)a.SeasonStats.RushingYards / a.Wins).ToList();
								break;
							case 2:
								list = LeagueProvider.CurrentLeague.Teams.OrderByDescending(a => (double)a.SeasonStats.RushingAttempts / a.Wins).ToList();
								break;
							case 3:
								// An unrecognised stat leaves the list empty, so FindIndex below
								// returns -1 and the rank is 0.
								list = LeagueProvider.CurrentLeague.Teams.OrderByDescending(a => (double)a.SeasonStats.PassingYards / a.Wins).ToList();
								break;
							case 4:
								list = LeagueProvider.CurrentLeague.Teams.OrderBy(a => (double)a.SeasonStats.OffensiveTurnovers / a.Wins).ToList();
								break;
							case 5:
								list = LeagueProvider.CurrentLeague.Teams.OrderBy(a => (double)a.SeasonStats.Safeties / a.Wins).ToList();
								break;
							case 6:
								list = LeagueProvider.CurrentLeague.Teams.OrderBy(a => (double)a.SeasonStats.PassingTouchdowns / a.Wins).ToList();
								break;
							case 7:
								list = LeagueProvider.CurrentLeague.Teams.OrderBy(a => (double)a.SeasonStats.FGMade / a.Wins).ToList();
								break;
							}
						}
					}
					rank = list.FindIndex((Team item) => item == teamobj) + 1;
				}
				catch
				{
					rank = 0;
				}
			}
			else
			{
				// Any other offordef value, including null, ranks nothing.
				rank = 0;
			}
			return rank;
		}

		public List<Player> RetiredPlayers
		{
			get
			{
				return this.retiredplayers;
			}
			set
			{
				this.retiredplayers = value;
			}
		}

		public List<Player> Transfers
		{
			get
			{
				return this.transfers;
			}
			set
			{
				this.transfers = value;
			}
		}

		public List<Player> DraftClass
		{
			get
			{
				return this._draftclass;
			}
			set
			{
				this._draftclass = value;
			}
		}

		/// <summary>
		/// Never returns null. A read after a null assignment creates and stores a fresh empty
		/// list.
		/// </summary>
		public List<PlayData> GameHighlights
		{
			get
			{
				return this.m_GameHighlights ?? (this.m_GameHighlights = new List<PlayData>());
			}
			set
			{
				this.m_GameHighlights = value;
			}
		}
	}
}
