/*
 * Applies one finished game to teams, staff and players in a fixed sequence of steps.
 * UpdateGameStats first mirrors the coordinates of away-possession plays and picks the offensive
 * and defensive players of the game. It then books season wins, losses, ties and head-to-head
 * counts, and after that the bowl results and flags, which it copies onto every player. Next it
 * rolls each player's game line into team, staff and player season and playoff totals and records,
 * and charges yards and points to both sides. Finally it marks the game simmed and starts
 * semifinal or year-end processing; league state comes from LeagueContext.GameSettings throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR;
using IXDATOR.Enums;

public static partial class PlayResolver
{
	/// <summary>
	/// Applies a finished game to everything it touches: play coordinates, player-of-the-game
	/// awards, team, staff and player results, bowl and playoff flags, morale, season and playoff
	/// totals, yards and points against, and records. HomeTeam, AwayTeam, each TeamStaff with its
	/// head coach and both coordinators, and every player's GameStats must be non-null. Each
	/// player's Personality must also be non-null when personalities are enabled. The method is not
	/// idempotent: a second call flips the coordinates back and increments every counter again, so
	/// it must run once per game.
	/// </summary>
	private static void UpdateGameStats(Game comm)
	{
		// num2 is the upper bound passed to RandomNext in every win and loss morale loop of this
		// method. All those loops share this one variable, and its starting 0 is never passed on,
		// because each loop assigns it inside the same personality check that uses it.
		int num2 = 0;
		// awards collects the two player-of-the-game IDs, both 0 until the ranking queries below
		// fill them in. Its IsOffensivePlayer and IsDefensivePlayer predicates are used later to
		// find the winners in the combined roster.
		GameAwards awards = new GameAwards();
		// Every play of the game is visited, and the coordinate objects are changed in place, so
		// anything that later reads GamePlayData sees the mirrored X values.
		foreach (IXDATOR.PlayData playData in comm.GamePlayData)
		{
			// Only plays where the away team had the ball are flipped. Both units of those plays
			// are moved, so offense and defense stay in the same frame.
			bool flag = playData.DisplayTeamID == comm.AwayTeamID;
			// Plays with any other DisplayTeamID, including the home team's, keep their
			// coordinates untouched.
			if (flag)
			{
				// The offensive unit is mirrored first. The order of the two loops has no effect,
				// since each coordinate is changed on its own.
				foreach (IXDATOR.PlayerCoordinate playerCoordinate in playData.OffensiveTeam)
				{
					// Both branches compute 180 - X, which mirrors the coordinate about 90. X =
					// 120 becomes 60, X = 30 becomes 150, and 90 stays at 90. Running the flip a
					// second time restores the original value.
					bool flag2 = playerCoordinate.X > 90;
					if (flag2)
					{
						playerCoordinate.X = 90 - (playerCoordinate.X - 90);
					}
					else
					{
						playerCoordinate.X = 90 - playerCoordinate.X + 90;
					}
				}
				// The defensive unit gets the same 180 - X mirror. An offense at 120 and a defense
				// at 100 become 60 and 80, so the 20-yard gap between the units is kept.
				foreach (IXDATOR.PlayerCoordinate playerCoordinate2 in playData.DefensiveTeam)
				{
					bool flag3 = playerCoordinate2.X > 90;
					if (flag3)
					{
						playerCoordinate2.X = 90 - (playerCoordinate2.X - 90);
					}
					else
					{
						playerCoordinate2.X = 90 - playerCoordinate2.X + 90;
					}
				}
			}
		}
		// Home players are added before away players. This order decides ties in both award
		// rankings below.
		List<IXDATOR.Player> list = new List<IXDATOR.Player>();
		// The combined list is built from Players, and both award lookups below search this same
		// list. A winner therefore has to be on one of the two rosters to receive the flag, bonus
		// and message.
		list.AddRange(comm.HomeTeam.Players);
		list.AddRange(comm.AwayTeam.Players);
		// Each filter delegate is built on first use, stored in a static field, and reused on
		// later calls.
		if (HasStatsFilter == null)
		{
			HasStatsFilter = HasGameStats;
		}
		// Where takes the delegate stored in HasStatsFilter at this point, but the query only runs
		// when the ranking line below calls FirstOrDefault.
		IEnumerable<IXDATOR.Player> offensiveCandidates = list.Where(HasStatsFilter);
		if (OffensivePositionFilter == null)
		{
			OffensivePositionFilter = IsOffensivePosition;
		}
		// Candidates pass HasStatsFilter and then OffensivePositionFilter and are ranked by
		// GameStats.PerformanceValue, highest first. OrderByDescending is stable and the list
		// holds home players first, so on equal values the earliest home player wins. An empty
		// candidate set yields 0.
		awards.OffensivePlayerID = offensiveCandidates.Where(OffensivePositionFilter).OrderByDescending(p => p.GameStats.PerformanceValue).Select(p => p.PlayerID).FirstOrDefault();
		// This set starts from the whole combined list rather than from offensiveCandidates. The
		// AwardPositions check is applied first and EligibleDefenderFilter second.
		IEnumerable<IXDATOR.Player> defensiveCandidates = list.Where(p => AppUtilities.AwardPositions.Contains(p.Position));
		if (EligibleDefenderFilter == null)
		{
			EligibleDefenderFilter = IsEligibleDefender;
		}
		IEnumerable<IXDATOR.Player> eligibleDefenders = defensiveCandidates.Where(EligibleDefenderFilter);
		if (PerformanceSelector == null)
		{
			// PerformanceSelector supplies the sort key for the defensive ranking. It is cached in
			// a static field like the filters, so the method group is converted only once.
			PerformanceSelector = SelectPerformance;
		}
		// Defensive candidates must hold a position in AppUtilities.AwardPositions, pass
		// EligibleDefenderFilter, and are ranked by PerformanceSelector. The same stable ordering and
		// the same 0-on-empty rule apply as for the offensive award.
		awards.DefensivePlayerID = eligibleDefenders.OrderByDescending(PerformanceSelector).Select(p => p.PlayerID).FirstOrDefault();
		// 0 doubles as the no-award marker, so a player whose ID is 0 is never named here.
		bool flag4 = awards.OffensivePlayerID != 0;
		if (flag4)
		{
			comm.OffensivePlayerOfTheGame = awards.OffensivePlayerID;
			// FirstOrDefault returns the first player that IsOffensivePlayer accepts, searching
			// home players before away players, or null when none matches.
			IXDATOR.Player player2 = list.FirstOrDefault(awards.IsOffensivePlayer);
			// The game's award ID is already set at this point. If the matching player is missing
			// or has no GameStats, the flag, morale bonus and message are skipped while the game
			// still records the ID.
			bool flag5 = player2 != null && player2.GameStats != null;
			if (flag5)
			{
				// PlayerOfGame is set to 1, not incremented. If the same player also wins the
				// defensive award, it stays 1 while he gets a second morale bonus and a second
				// message.
				player2.GameStats.PlayerOfGame = 1;
				// Personality is read only while the league setting is on, so with the setting off
				// a null Personality is never touched here.
				if (LeagueContext.GameSettings.PersonalitiesEnabled)
				{
					// The award bonus is RandomNext(10, 20), clamped to 1 to 100.
					player2.Personality.Morale += AppUtilities.RandomNext(10, 20);
					player2.Personality.Morale = AppUtilities.Clamp(player2.Personality.Morale, 1, 100);
				}
				// The award winner gets a PlayerHistory message in his own Messages list. Its text
				// is a StringTable format filled with the player's MessagePerformanceDisplay line.
				IXDATOR.Message message = new IXDATOR.Message();
				message.Type = MessageType.PlayerHistory;
				// Bowl games use a message that also carries the season and the bowl name.
				bool flag6 = comm.GameType == GameType.BowlGame;
				if (flag6)
				{
					// The bowl format takes three arguments in order: CurrentSeason, BowlName and
					// the performance line.
					message.Text = string.Format(StringTable.Get(940232516), new object[]
					{
						LeagueContext.GameSettings.CurrentSeason,
						comm.BowlName,
						player2.GameStats.MessagePerformanceDisplay(player2, false)
					});
				}
				else
				{
					// The non-bowl format takes the performance line as its only argument.
					message.Text = string.Format(StringTable.Get(940232323), player2.GameStats.MessagePerformanceDisplay(player2, false));
				}
				// Each award appends one entry, so a player named twice in a game has two history
				// messages.
				player2.Messages.Add(message);
			}
		}
		// The defensive award goes through the same steps as the offensive one, using the
		// defensive ID, IsDefensivePlayer and its own pair of message formats.
		bool flag7 = awards.DefensivePlayerID != 0;
		if (flag7)
		{
			comm.DefensivePlayerOfTheGame = awards.DefensivePlayerID;
			IXDATOR.Player player3 = list.FirstOrDefault(awards.IsDefensivePlayer);
			bool flag8 = player3 != null && player3.GameStats != null;
			if (flag8)
			{
				player3.GameStats.PlayerOfGame = 1;
				if (LeagueContext.GameSettings.PersonalitiesEnabled)
				{
					// This is the same RandomNext(10, 20) bonus and 1 to 100 clamp as the
					// offensive award.
					player3.Personality.Morale += AppUtilities.RandomNext(10, 20);
					player3.Personality.Morale = AppUtilities.Clamp(player3.Personality.Morale, 1, 100);
				}
				IXDATOR.Message message1 = new IXDATOR.Message();
				message1.Type = MessageType.PlayerHistory;
				bool flag9 = comm.GameType == GameType.BowlGame;
				if (flag9)
				{
					// As with the offensive award, the bowl text puts CurrentSeason and BowlName
					// ahead of the performance line.
					message1.Text = string.Format(StringTable.Get(940232367), new object[]
					{
						LeagueContext.GameSettings.CurrentSeason,
						comm.BowlName,
						player3.GameStats.MessagePerformanceDisplay(player3, false)
					});
				}
				else
				{
					message1.Text = string.Format(StringTable.Get(940232426), player3.GameStats.MessagePerformanceDisplay(player3, false));
				}
				player3.Messages.Add(message1);
			}
		}
		// Only regular-season and bowl games count toward team and staff season results.
		// Exhibitions and every other game type skip all win, loss and tie bookkeeping.
		bool flag10 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
		// Everything in this block writes SeasonStats, head-to-head dictionaries and player
		// GameStats. The bowl-level totals are written in the separate bowl block further down.
		if (flag10)
		{
			// Each team step writes the same change to the team and to its head coach and both
			// coordinators.
			comm.HomeTeam.SeasonStats.Games++;
			comm.AwayTeam.SeasonStats.Games++;
			comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.Games++;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Games++;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Games++;
			comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.Games++;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Games++;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Games++;
			// The tie is tested first, so the win and loss branches below only ever see unequal
			// scores. A 21-21 game adds one tie to both teams and to all six staff members.
			bool flag11 = comm.HomeScore == comm.AwayScore;
			if (flag11)
			{
				comm.HomeTeam.SeasonStats.Ties++;
				comm.AwayTeam.SeasonStats.Ties++;
				comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.Ties++;
				comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Ties++;
				comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Ties++;
				comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.Ties++;
				comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Ties++;
				comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Ties++;
				// Applying ++ to a missing key throws KeyNotFoundException. Each head-to-head
				// counter is therefore seeded with 0 before it is incremented, and every Versus*
				// dictionary below uses the same guard.
				bool flag12 = !comm.HomeTeam.VersusTeamTies.ContainsKey(comm.AwayTeamID);
				if (flag12)
				{
					comm.HomeTeam.VersusTeamTies[comm.AwayTeamID] = 0;
				}
				bool flag13 = !comm.AwayTeam.VersusTeamTies.ContainsKey(comm.HomeTeamID);
				if (flag13)
				{
					comm.AwayTeam.VersusTeamTies[comm.HomeTeamID] = 0;
				}
				// Each side's dictionary is keyed by the other team's ID. After a 21-21 game,
				// home's VersusTeamTies[AwayTeamID] and away's VersusTeamTies[HomeTeamID] have
				// each risen by one.
				comm.HomeTeam.VersusTeamTies[comm.AwayTeamID]++;
				comm.AwayTeam.VersusTeamTies[comm.HomeTeamID]++;
			}
			else
			{
				// With ties already excluded, a higher home score is a home win and the else
				// branch is an away win. Each branch updates the winner's Wins and the loser's
				// Losses together.
				bool flag14 = comm.HomeScore > comm.AwayScore;
				if (flag14)
				{
					// Example: a 31-24 home win gives the home team, its head coach and both
					// coordinators one win each, and gives the away side one loss each.
					comm.HomeTeam.SeasonStats.Wins++;
					comm.AwayTeam.SeasonStats.Losses++;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.Wins++;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Wins++;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Wins++;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.Losses++;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Losses++;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Losses++;
					// The winner's VersusTeamWins and the loser's VersusTeamLosses move as a pair.
					// When every game passes through here once, one team's wins over a rival match
					// that rival's losses to it.
					bool flag15 = !comm.HomeTeam.VersusTeamWins.ContainsKey(comm.AwayTeamID);
					if (flag15)
					{
						comm.HomeTeam.VersusTeamWins[comm.AwayTeamID] = 0;
					}
					bool flag16 = !comm.AwayTeam.VersusTeamLosses.ContainsKey(comm.HomeTeamID);
					if (flag16)
					{
						comm.AwayTeam.VersusTeamLosses[comm.HomeTeamID] = 0;
					}
					comm.HomeTeam.VersusTeamWins[comm.AwayTeamID]++;
					comm.AwayTeam.VersusTeamLosses[comm.HomeTeamID]++;
				}
				else
				{
					// Away win: the mirror of the branch above, with the away team and its staff
					// taking Wins and the home side taking Losses.
					comm.HomeTeam.SeasonStats.Losses++;
					comm.AwayTeam.SeasonStats.Wins++;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.Losses++;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Losses++;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Losses++;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.Wins++;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Wins++;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Wins++;
					bool flag17 = !comm.HomeTeam.VersusTeamLosses.ContainsKey(comm.AwayTeamID);
					if (flag17)
					{
						comm.HomeTeam.VersusTeamLosses[comm.AwayTeamID] = 0;
					}
					bool flag18 = !comm.AwayTeam.VersusTeamWins.ContainsKey(comm.HomeTeamID);
					if (flag18)
					{
						comm.AwayTeam.VersusTeamWins[comm.HomeTeamID] = 0;
					}
					comm.HomeTeam.VersusTeamLosses[comm.AwayTeamID]++;
					comm.AwayTeam.VersusTeamWins[comm.HomeTeamID]++;
				}
			}
			// A level score gives every player on both rosters a tie.
			bool flag19 = comm.HomeScore == comm.AwayScore;
			if (flag19)
			{
				// This loop also runs for bowl games, home players first and then away players. A
				// tie changes no morale; it only adds to each player's GameStats.Ties, which is
				// set before the roll-up loops near the end hand GameStats on.
				using (IEnumerator<IXDATOR.Player> enumerator2 = Enumerable.Concat<IXDATOR.Player>(comm.HomeTeam.Players, comm.AwayTeam.Players).GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						IXDATOR.Player player4 = enumerator2.Current;
						player4.GameStats.Ties++;
					}
				}
			}
			// Strict comparisons are used, so a level score enters neither the home-win nor the
			// away-win branch. A bowl game's winner and loser are left to the bowl-only block.
			bool flag20 = comm.HomeScore > comm.AwayScore && comm.GameType != GameType.BowlGame;
			if (flag20)
			{
				// Home players each gain a win in GameStats and, with personalities on, a morale
				// rise banded by competitiveness. For example, competitiveness 85 gives num2 = 12,
				// and morale 95 plus a draw of 9 is clamped to 100.
				using (List<IXDATOR.Player>.Enumerator enumerator3 = comm.HomeTeam.Players.GetEnumerator())
				{
					while (enumerator3.MoveNext())
					{
						IXDATOR.Player player5 = enumerator3.Current;
						player5.GameStats.Wins++;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							// Competitiveness sets the upper bound of the random morale swing:
							// below 20 gives 3, 20 to 39 gives 5, 40 to 59 gives 7, 60 to 79 gives
							// 10, and 80 or more gives 12. A player at 55 moves by RandomNext(1,
							// 7). num2 is reassigned for every player before it is read, so no
							// earlier player's value carries over.
							bool flag21 = player5.Personality.Competitiveness < 20;
							if (flag21)
							{
								num2 = 3;
							}
							else
							{
								bool flag22 = player5.Personality.Competitiveness < 40;
								if (flag22)
								{
									num2 = 5;
								}
								else
								{
									bool flag23 = player5.Personality.Competitiveness < 60;
									if (flag23)
									{
										num2 = 7;
									}
									else
									{
										bool flag24 = player5.Personality.Competitiveness < 80;
										if (flag24)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							// Winners gain morale and losers lose it. Clamp keeps the result
							// within 1 to 100, so a player at 98 who draws 7 ends at 100, and one
							// at 3 who loses 5 ends at 1.
							player5.Personality.Morale += AppUtilities.RandomNext(1, num2);
							player5.Personality.Morale = AppUtilities.Clamp(player5.Personality.Morale, 1, 100);
						}
					}
				}
				// The losing away players lose morale within the same band limits and take a loss
				// in GameStats. Here the loss is counted after the morale change, while the home
				// loop counts the win first; the order has no effect on the result.
				using (List<IXDATOR.Player>.Enumerator enumerator4 = comm.AwayTeam.Players.GetEnumerator())
				{
					while (enumerator4.MoveNext())
					{
						IXDATOR.Player player6 = enumerator4.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag25 = player6.Personality.Competitiveness < 20;
							if (flag25)
							{
								num2 = 3;
							}
							else
							{
								bool flag26 = player6.Personality.Competitiveness < 40;
								if (flag26)
								{
									num2 = 5;
								}
								else
								{
									bool flag27 = player6.Personality.Competitiveness < 60;
									if (flag27)
									{
										num2 = 7;
									}
									else
									{
										bool flag28 = player6.Personality.Competitiveness < 80;
										if (flag28)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player6.Personality.Morale -= AppUtilities.RandomNext(1, num2);
							player6.Personality.Morale = AppUtilities.Clamp(player6.Personality.Morale, 1, 100);
						}
						player6.GameStats.Losses++;
					}
				}
			}
			// An away win in a non-bowl game mirrors the home-win block: away players gain morale
			// and a win, and home players lose morale and take a loss.
			bool flag29 = comm.HomeScore < comm.AwayScore && comm.GameType != GameType.BowlGame;
			if (flag29)
			{
				// Away winners get the same competitiveness bands, so an away player at 45 draws
				// with num2 = 7.
				using (IEnumerator<IXDATOR.Player> enumerator5 = comm.AwayTeam.Players.GetEnumerator())
				{
					while (enumerator5.MoveNext())
					{
						IXDATOR.Player player7 = enumerator5.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag30 = player7.Personality.Competitiveness < 20;
							if (flag30)
							{
								num2 = 3;
							}
							else
							{
								bool flag31 = player7.Personality.Competitiveness < 40;
								if (flag31)
								{
									num2 = 5;
								}
								else
								{
									bool flag32 = player7.Personality.Competitiveness < 60;
									if (flag32)
									{
										num2 = 7;
									}
									else
									{
										bool flag33 = player7.Personality.Competitiveness < 80;
										if (flag33)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player7.Personality.Morale += AppUtilities.RandomNext(1, num2);
							player7.Personality.Morale = AppUtilities.Clamp(player7.Personality.Morale, 1, 100);
						}
						player7.GameStats.Wins++;
					}
				}
				// Home players on the losing side subtract their draw, and the clamp keeps each
				// result at 1 or above.
				using (IEnumerator<IXDATOR.Player> enumerator6 = comm.HomeTeam.Players.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						IXDATOR.Player player8 = enumerator6.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag34 = player8.Personality.Competitiveness < 20;
							if (flag34)
							{
								num2 = 3;
							}
							else
							{
								bool flag35 = player8.Personality.Competitiveness < 40;
								if (flag35)
								{
									num2 = 5;
								}
								else
								{
									bool flag36 = player8.Personality.Competitiveness < 60;
									if (flag36)
									{
										num2 = 7;
									}
									else
									{
										bool flag37 = player8.Personality.Competitiveness < 80;
										if (flag37)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player8.Personality.Morale -= AppUtilities.RandomNext(1, num2);
							player8.Personality.Morale = AppUtilities.Clamp(player8.Personality.Morale, 1, 100);
						}
						player8.GameStats.Losses++;
					}
				}
			}
		}
		// Bowl bookkeeping runs separately from the season block above, which also ran for this
		// game because BowlGame is one of its types. The bowl name is stored for both teams and
		// all staff whatever the result.
		bool flag38 = comm.GameType == GameType.BowlGame;
		if (flag38)
		{
			// BowlGame is overwritten, not appended, so each team's and staff member's SeasonStats
			// holds the name of the latest bowl written here.
			comm.HomeTeam.SeasonStats.BowlGame = comm.BowlName;
			comm.AwayTeam.SeasonStats.BowlGame = comm.BowlName;
			comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.BowlGame = comm.BowlName;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.BowlGame = comm.BowlName;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.BowlGame = comm.BowlName;
			comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.BowlGame = comm.BowlName;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.BowlGame = comm.BowlName;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.BowlGame = comm.BowlName;
			// Only a strictly higher home score takes this branch. Any other bowl result, a level
			// score included, goes to the else branch below, where the away side is credited.
			bool flag39 = comm.HomeScore > comm.AwayScore;
			if (flag39)
			{
				// BowlStats.Wins and Losses add up over every bowl game of a postseason. A team
				// that wins its quarterfinal, semifinal and championship ends with 3 bowl wins.
				comm.HomeTeam.BowlStats.Wins++;
				comm.AwayTeam.BowlStats.Losses++;
				comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.Wins++;
				comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.Wins++;
				comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.Wins++;
				comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.Losses++;
				comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.Losses++;
				comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.Losses++;
				// The bowl level is copied into a local variable before the switch, and its value
				// decides which pair of per-level fields the winner and the loser receive.
				BowlType bowlGameType = comm.BowlGameType;
				BowlType bowlType = bowlGameType;
				// These per-level results are assigned 1 rather than incremented, so they act as
				// once-per-season flags. Every level except the championship also sets
				// MadeBowlGame, the three playoff levels set MadePlayoffs, and a BowlGameType with
				// no case here changes no flags. The bowl win/loss counts above and the
				// head-to-head playoff counts after the switch still move for such a game.
				switch (bowlType)
				{
				case BowlType.Regular:
					comm.HomeTeam.SeasonStats.RegularBowlWins = 1;
					comm.AwayTeam.SeasonStats.RegularBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.RegularBowlWins = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RegularBowlWins = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RegularBowlWins = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.RegularBowlLosses = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RegularBowlLosses = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RegularBowlLosses = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					break;
				// Reaching a later level assigns different fields and clears none, so quarterfinal
				// flags set by an earlier game stay in place after the semifinal.
				case BowlType.QuarterFinal:
					comm.HomeTeam.SeasonStats.QuarterFinalBowlWins = 1;
					comm.AwayTeam.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.QuarterFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.QuarterFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.QuarterFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					break;
				case BowlType.SemiFinal:
					comm.HomeTeam.SeasonStats.SemiFinalBowlWins = 1;
					comm.AwayTeam.SeasonStats.SemiFinalBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.SemiFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.SemiFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.SemiFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.SemiFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.SemiFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.SemiFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					break;
				// The championship case sets MadePlayoffs but not MadeBowlGame, and it is the only
				// case that records a title and writes ChampionshipWinner.
				case BowlType.Championship:
				{
					comm.HomeTeam.SeasonStats.ChampionshipBowlWins = 1;
					comm.AwayTeam.SeasonStats.ChampionshipBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.ChampionshipBowlWins = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.ChampionshipBowlWins = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.ChampionshipBowlWins = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.ChampionshipBowlLosses = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.ChampionshipBowlLosses = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.ChampionshipBowlLosses = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					// Schedule.ChampionshipWinner is overwritten with the home team's ID, not
					// accumulated.
					LeagueContext.GameSettings.Schedule.ChampionshipWinner = comm.HomeTeamID;
					// Championships is set in both SeasonStats and BowlStats of the winning team
					// and its three staff members, so the title shows in both the season line and
					// the postseason line.
					comm.HomeTeam.SeasonStats.Championships = 1;
					comm.HomeTeam.BowlStats.Championships = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.Championships = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Championships = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Championships = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.Championships = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.Championships = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.Championships = 1;
					// The title is credited over AllPlayers, the same collection the bowl flags
					// are copied to below, rather than over Players.
					using (IEnumerator<IXDATOR.Player> enumerator7 = comm.HomeTeam.AllPlayers.GetEnumerator())
					{
						while (enumerator7.MoveNext())
						{
							IXDATOR.Player player9 = enumerator7.Current;
							// The flag copy further down does not include Championships, so this
							// loop is the only step in this method that gives the title to
							// players.
							player9.SeasonStats.Championships = 1;
							player9.PlayoffStats.Championships = 1;
							// The separator is appended only when the list already holds a season.
							// The first season is therefore written with no leading separator, and
							// each later season follows a separator.
							bool flag40 = player9.CareerStats.Championships_Years.Length > 0;
							if (flag40)
							{
								player9.CareerStats.Championships_Years += StringTable.Get(940302465);
							}
							// careerStats is a single reference to the player's CareerStats
							// object, and CurrentSeason is appended to it. A list that already
							// holds one season gets the separator and then the new season.
							PlayerStats careerStats = player9.CareerStats;
							string text = careerStats.Championships_Years;
							int currentSeason = LeagueContext.GameSettings.CurrentSeason;
							careerStats.Championships_Years = text + currentSeason.ToString();
							// Each title holder gets a PlayerHistory message, and an award string
							// formatted with CurrentSeason is added to his Awards.
							// PlayerStats.PerformanceDisplay lists these awards when ShowAwards is
							// set.
							IXDATOR.Message message4 = new IXDATOR.Message();
							message4.Type = MessageType.PlayerHistory;
							message4.Text = string.Format(StringTable.Get(940232246), LeagueContext.GameSettings.CurrentSeason, StringTable.Get(940232232));
							IXDATOR.Message item = message4;
							player9.Messages.Add(item);
							player9.Awards.Add(string.Format(StringTable.Get(940232260), LeagueContext.GameSettings.CurrentSeason));
						}
						// The break sits inside the using block, so the enumerator is disposed
						// before control leaves the switch.
						break;
					}
				}
				}
				// Head-to-head playoff counts move for every bowl game, whatever its BowlGameType.
				bool flag41 = !comm.HomeTeam.VersusTeamPlayoffWins.ContainsKey(comm.AwayTeamID);
				if (flag41)
				{
					comm.HomeTeam.VersusTeamPlayoffWins[comm.AwayTeamID] = 0;
				}
				bool flag42 = !comm.AwayTeam.VersusTeamPlayoffLosses.ContainsKey(comm.HomeTeamID);
				if (flag42)
				{
					comm.AwayTeam.VersusTeamPlayoffLosses[comm.HomeTeamID] = 0;
				}
				// Playoff head-to-head counts use dictionaries separate from the season ones, so a
				// bowl win raises both VersusTeamWins and VersusTeamPlayoffWins for the winner.
				comm.HomeTeam.VersusTeamPlayoffWins[comm.AwayTeamID]++;
				comm.AwayTeam.VersusTeamPlayoffLosses[comm.HomeTeamID]++;
			}
			else
			{
				// This branch mirrors the home-win branch with home and away swapped. The away
				// team takes the bowl win, the flags, and the title when the game is the
				// championship.
				comm.HomeTeam.BowlStats.Losses++;
				comm.AwayTeam.BowlStats.Wins++;
				comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.Losses++;
				comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.Losses++;
				comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.Losses++;
				comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.Wins++;
				comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.Wins++;
				comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.Wins++;
				// The switch below sets the same fields as the home-win switch, with every Wins
				// field going to the away side and every Losses field to the home side.
				BowlType bowlGameType = comm.BowlGameType;
				BowlType bowlType = bowlGameType;
				switch (bowlType)
				{
				case BowlType.Regular:
					comm.AwayTeam.SeasonStats.RegularBowlWins = 1;
					comm.HomeTeam.SeasonStats.RegularBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.RegularBowlLosses = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RegularBowlLosses = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RegularBowlLosses = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.RegularBowlWins = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RegularBowlWins = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RegularBowlWins = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					break;
				case BowlType.QuarterFinal:
					comm.AwayTeam.SeasonStats.QuarterFinalBowlWins = 1;
					comm.HomeTeam.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.QuarterFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.QuarterFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.QuarterFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.QuarterFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					break;
				case BowlType.SemiFinal:
					comm.AwayTeam.SeasonStats.SemiFinalBowlWins = 1;
					comm.HomeTeam.SeasonStats.SemiFinalBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.SemiFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.SemiFinalBowlLosses = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.SemiFinalBowlLosses = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.SemiFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.SemiFinalBowlWins = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.SemiFinalBowlWins = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadeBowlGame = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					break;
				case BowlType.Championship:
				{
					comm.AwayTeam.SeasonStats.ChampionshipBowlWins = 1;
					comm.HomeTeam.SeasonStats.ChampionshipBowlLosses = 1;
					comm.HomeTeam.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.ChampionshipBowlLosses = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.ChampionshipBowlLosses = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.ChampionshipBowlLosses = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.ChampionshipBowlWins = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.ChampionshipBowlWins = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.ChampionshipBowlWins = 1;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.MadePlayoffs = 1;
					// ProcessYearEndReports later reads this ID to name the champion in the news,
					// so it has to be written before the year-end step at the end of this method.
					LeagueContext.GameSettings.Schedule.ChampionshipWinner = comm.AwayTeamID;
					comm.AwayTeam.SeasonStats.Championships = 1;
					comm.AwayTeam.BowlStats.Championships = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.Championships = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.Championships = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.Championships = 1;
					comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.Championships = 1;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.Championships = 1;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.Championships = 1;
					// The away title loop matches the home one: the flags, the years string with
					// its separator rule, the history message and the award string.
					using (IEnumerator<IXDATOR.Player> enumerator8 = comm.AwayTeam.AllPlayers.GetEnumerator())
					{
						while (enumerator8.MoveNext())
						{
							IXDATOR.Player player10 = enumerator8.Current;
							player10.SeasonStats.Championships = 1;
							player10.PlayoffStats.Championships = 1;
							bool flag43 = player10.CareerStats.Championships_Years.Length > 0;
							if (flag43)
							{
								player10.CareerStats.Championships_Years += StringTable.Get(940302465);
							}
							PlayerStats careerStats2 = player10.CareerStats;
							string text2 = careerStats2.Championships_Years;
							int currentSeason2 = LeagueContext.GameSettings.CurrentSeason;
							careerStats2.Championships_Years = text2 + currentSeason2.ToString();
							IXDATOR.Message message5 = new IXDATOR.Message();
							message5.Type = MessageType.PlayerHistory;
							message5.Text = string.Format(StringTable.Get(940232246), LeagueContext.GameSettings.CurrentSeason, StringTable.Get(940232232));
							IXDATOR.Message item2 = message5;
							player10.Messages.Add(item2);
							player10.Awards.Add(string.Format(StringTable.Get(940232260), LeagueContext.GameSettings.CurrentSeason));
						}
						break;
					}
				}
				}
				// Here the playoff pair is keyed the other way round from the home-win branch:
				// away's wins over HomeTeamID and home's losses to AwayTeamID.
				bool flag44 = !comm.AwayTeam.VersusTeamPlayoffWins.ContainsKey(comm.HomeTeamID);
				if (flag44)
				{
					comm.AwayTeam.VersusTeamPlayoffWins[comm.HomeTeamID] = 0;
				}
				bool flag45 = !comm.HomeTeam.VersusTeamPlayoffLosses.ContainsKey(comm.AwayTeamID);
				if (flag45)
				{
					comm.HomeTeam.VersusTeamPlayoffLosses[comm.AwayTeamID] = 0;
				}
				comm.AwayTeam.VersusTeamPlayoffWins[comm.HomeTeamID]++;
				comm.HomeTeam.VersusTeamPlayoffLosses[comm.AwayTeamID]++;
			}
			// These copies run after both outcome branches have set the team flags. Each player's
			// season and playoff flags are then overwritten from his own team's SeasonStats. If
			// this copy ran before the switch, it would copy the flags as they stood before this
			// game.
			using (IEnumerator<IXDATOR.Player> enumerator9 = comm.HomeTeam.AllPlayers.GetEnumerator())
			{
				while (enumerator9.MoveNext())
				{
					IXDATOR.Player player11 = enumerator9.Current;
					// Championships and BowlGame are not among the copied fields. PlayoffStats is
					// also filled from the team's SeasonStats, not from its BowlStats.
					player11.SeasonStats.RegularBowlWins = comm.HomeTeam.SeasonStats.RegularBowlWins;
					player11.SeasonStats.RegularBowlLosses = comm.HomeTeam.SeasonStats.RegularBowlLosses;
					player11.SeasonStats.QuarterFinalBowlWins = comm.HomeTeam.SeasonStats.QuarterFinalBowlWins;
					player11.SeasonStats.QuarterFinalBowlLosses = comm.HomeTeam.SeasonStats.QuarterFinalBowlLosses;
					player11.SeasonStats.SemiFinalBowlWins = comm.HomeTeam.SeasonStats.SemiFinalBowlWins;
					player11.SeasonStats.SemiFinalBowlLosses = comm.HomeTeam.SeasonStats.SemiFinalBowlLosses;
					player11.SeasonStats.ChampionshipBowlWins = comm.HomeTeam.SeasonStats.ChampionshipBowlWins;
					player11.SeasonStats.ChampionshipBowlLosses = comm.HomeTeam.SeasonStats.ChampionshipBowlLosses;
					player11.SeasonStats.MadePlayoffs = comm.HomeTeam.SeasonStats.MadePlayoffs;
					player11.SeasonStats.MadeBowlGame = comm.HomeTeam.SeasonStats.MadeBowlGame;
					player11.PlayoffStats.RegularBowlWins = comm.HomeTeam.SeasonStats.RegularBowlWins;
					player11.PlayoffStats.RegularBowlLosses = comm.HomeTeam.SeasonStats.RegularBowlLosses;
					player11.PlayoffStats.QuarterFinalBowlWins = comm.HomeTeam.SeasonStats.QuarterFinalBowlWins;
					player11.PlayoffStats.QuarterFinalBowlLosses = comm.HomeTeam.SeasonStats.QuarterFinalBowlLosses;
					player11.PlayoffStats.SemiFinalBowlWins = comm.HomeTeam.SeasonStats.SemiFinalBowlWins;
					player11.PlayoffStats.SemiFinalBowlLosses = comm.HomeTeam.SeasonStats.SemiFinalBowlLosses;
					player11.PlayoffStats.ChampionshipBowlWins = comm.HomeTeam.SeasonStats.ChampionshipBowlWins;
					player11.PlayoffStats.ChampionshipBowlLosses = comm.HomeTeam.SeasonStats.ChampionshipBowlLosses;
					player11.PlayoffStats.MadePlayoffs = comm.HomeTeam.SeasonStats.MadePlayoffs;
					player11.PlayoffStats.MadeBowlGame = comm.HomeTeam.SeasonStats.MadeBowlGame;
				}
			}
			// Away players receive their own team's flags in the same way. Each roster reads only
			// its own team, so one side's flags never reach the other side's players.
			using (IEnumerator<IXDATOR.Player> enumerator10 = comm.AwayTeam.AllPlayers.GetEnumerator())
			{
				while (enumerator10.MoveNext())
				{
					IXDATOR.Player player12 = enumerator10.Current;
					player12.SeasonStats.RegularBowlWins = comm.AwayTeam.SeasonStats.RegularBowlWins;
					player12.SeasonStats.RegularBowlLosses = comm.AwayTeam.SeasonStats.RegularBowlLosses;
					player12.SeasonStats.QuarterFinalBowlWins = comm.AwayTeam.SeasonStats.QuarterFinalBowlWins;
					player12.SeasonStats.QuarterFinalBowlLosses = comm.AwayTeam.SeasonStats.QuarterFinalBowlLosses;
					player12.SeasonStats.SemiFinalBowlWins = comm.AwayTeam.SeasonStats.SemiFinalBowlWins;
					player12.SeasonStats.SemiFinalBowlLosses = comm.AwayTeam.SeasonStats.SemiFinalBowlLosses;
					player12.SeasonStats.ChampionshipBowlWins = comm.AwayTeam.SeasonStats.ChampionshipBowlWins;
					player12.SeasonStats.ChampionshipBowlLosses = comm.AwayTeam.SeasonStats.ChampionshipBowlLosses;
					player12.SeasonStats.MadePlayoffs = comm.AwayTeam.SeasonStats.MadePlayoffs;
					player12.SeasonStats.MadeBowlGame = comm.AwayTeam.SeasonStats.MadeBowlGame;
					player12.PlayoffStats.RegularBowlWins = comm.AwayTeam.SeasonStats.RegularBowlWins;
					player12.PlayoffStats.RegularBowlLosses = comm.AwayTeam.SeasonStats.RegularBowlLosses;
					player12.PlayoffStats.QuarterFinalBowlWins = comm.AwayTeam.SeasonStats.QuarterFinalBowlWins;
					player12.PlayoffStats.QuarterFinalBowlLosses = comm.AwayTeam.SeasonStats.QuarterFinalBowlLosses;
					player12.PlayoffStats.SemiFinalBowlWins = comm.AwayTeam.SeasonStats.SemiFinalBowlWins;
					player12.PlayoffStats.SemiFinalBowlLosses = comm.AwayTeam.SeasonStats.SemiFinalBowlLosses;
					player12.PlayoffStats.ChampionshipBowlWins = comm.AwayTeam.SeasonStats.ChampionshipBowlWins;
					player12.PlayoffStats.ChampionshipBowlLosses = comm.AwayTeam.SeasonStats.ChampionshipBowlLosses;
					player12.PlayoffStats.MadePlayoffs = comm.AwayTeam.SeasonStats.MadePlayoffs;
					player12.PlayoffStats.MadeBowlGame = comm.AwayTeam.SeasonStats.MadeBowlGame;
				}
			}
			// Bowl games get the same competitiveness-banded morale and GameStats win/loss update
			// here, once, as the season block above leaves them out.
			bool flag46 = comm.HomeScore > comm.AwayScore;
			if (flag46)
			{
				// Home bowl winners gain morale on the same competitiveness bands and get
				// GameStats.Wins. For example, competitiveness 30 gives num2 = 5.
				using (List<IXDATOR.Player>.Enumerator enumerator11 = comm.HomeTeam.Players.GetEnumerator())
				{
					while (enumerator11.MoveNext())
					{
						IXDATOR.Player player13 = enumerator11.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag47 = player13.Personality.Competitiveness < 20;
							if (flag47)
							{
								num2 = 3;
							}
							else
							{
								bool flag48 = player13.Personality.Competitiveness < 40;
								if (flag48)
								{
									num2 = 5;
								}
								else
								{
									bool flag49 = player13.Personality.Competitiveness < 60;
									if (flag49)
									{
										num2 = 7;
									}
									else
									{
										bool flag50 = player13.Personality.Competitiveness < 80;
										if (flag50)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player13.Personality.Morale += AppUtilities.RandomNext(1, num2);
							player13.Personality.Morale = AppUtilities.Clamp(player13.Personality.Morale, 1, 100);
						}
						// The win is added after the morale change and before the roll-up below
						// passes this GameStats on to the season totals.
						player13.GameStats.Wins++;
					}
				}
				// The bowl loser's players lose morale within their band limit and take a loss in
				// GameStats.
				using (List<IXDATOR.Player>.Enumerator enumerator12 = comm.AwayTeam.Players.GetEnumerator())
				{
					while (enumerator12.MoveNext())
					{
						IXDATOR.Player player14 = enumerator12.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag51 = player14.Personality.Competitiveness < 20;
							if (flag51)
							{
								num2 = 3;
							}
							else
							{
								bool flag52 = player14.Personality.Competitiveness < 40;
								if (flag52)
								{
									num2 = 5;
								}
								else
								{
									bool flag53 = player14.Personality.Competitiveness < 60;
									if (flag53)
									{
										num2 = 7;
									}
									else
									{
										bool flag54 = player14.Personality.Competitiveness < 80;
										if (flag54)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player14.Personality.Morale -= AppUtilities.RandomNext(1, num2);
							player14.Personality.Morale = AppUtilities.Clamp(player14.Personality.Morale, 1, 100);
						}
						player14.GameStats.Losses++;
					}
				}
			}
			// This test is strict as well, so a level bowl score changes no player's morale and
			// adds no player win or loss. Those players were given a tie in the season block
			// instead.
			bool flag55 = comm.HomeScore < comm.AwayScore;
			if (flag55)
			{
				using (List<IXDATOR.Player>.Enumerator enumerator13 = comm.AwayTeam.Players.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						IXDATOR.Player player15 = enumerator13.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag56 = player15.Personality.Competitiveness < 20;
							if (flag56)
							{
								num2 = 3;
							}
							else
							{
								bool flag57 = player15.Personality.Competitiveness < 40;
								if (flag57)
								{
									num2 = 5;
								}
								else
								{
									bool flag58 = player15.Personality.Competitiveness < 60;
									if (flag58)
									{
										num2 = 7;
									}
									else
									{
										bool flag59 = player15.Personality.Competitiveness < 80;
										if (flag59)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player15.Personality.Morale += AppUtilities.RandomNext(1, num2);
							player15.Personality.Morale = AppUtilities.Clamp(player15.Personality.Morale, 1, 100);
						}
						player15.GameStats.Wins++;
					}
				}
				using (List<IXDATOR.Player>.Enumerator enumerator14 = comm.HomeTeam.Players.GetEnumerator())
				{
					while (enumerator14.MoveNext())
					{
						IXDATOR.Player player16 = enumerator14.Current;
						if (LeagueContext.GameSettings.PersonalitiesEnabled)
						{
							bool flag60 = player16.Personality.Competitiveness < 20;
							if (flag60)
							{
								num2 = 3;
							}
							else
							{
								bool flag61 = player16.Personality.Competitiveness < 40;
								if (flag61)
								{
									num2 = 5;
								}
								else
								{
									bool flag62 = player16.Personality.Competitiveness < 60;
									if (flag62)
									{
										num2 = 7;
									}
									else
									{
										bool flag63 = player16.Personality.Competitiveness < 80;
										if (flag63)
										{
											num2 = 10;
										}
										else
										{
											num2 = 12;
										}
									}
								}
							}
							player16.Personality.Morale -= AppUtilities.RandomNext(1, num2);
							player16.Personality.Morale = AppUtilities.Clamp(player16.Personality.Morale, 1, 100);
						}
						player16.GameStats.Losses++;
					}
				}
			}
		}
		// Each player's game stats roll into season totals for the team, its three staff members
		// and the player. Bowl games feed playoff totals as well. Season streaks are evaluated
		// only on the season path.
		using (IEnumerator<IXDATOR.Player> enumerator15 = comm.HomeTeam.Players.GetEnumerator())
		{
			while (enumerator15.MoveNext())
			{
				IXDATOR.Player player17 = enumerator15.Current;
				// The game type is checked for every player. Exhibitions and other types skip both
				// inner blocks, so their stats reach no season, playoff or record totals here.
				bool flag64 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
				if (flag64)
				{
					// Each player's GameStats goes to five accumulators in turn: the team, the
					// head coach, both coordinators and the player himself. The win, loss, tie and
					// PlayerOfGame values set earlier in this method are already in it.
					comm.HomeTeam.AddGameToSeason(player17.GameStats);
					comm.HomeTeam.TeamStaff.HeadCoach.AddGameToSeason(player17.GameStats);
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.AddGameToSeason(player17.GameStats);
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.AddGameToSeason(player17.GameStats);
					player17.AddGameToSeason(player17.GameStats);
					// The season test includes BowlGame, so bowl games update RegularSeasonStreaks
					// too.
					player17.RegularSeasonStreaks.EvaluatePlayerStreak(player17.GameStats, true);
					// Records take the player's own team ID first and the opponent's second, and
					// the away loop below swaps the two. The player-level call passes false for
					// the flag argument, while the team and league calls pass true.
					player17.Records.EvaluateRecord(player17.GameStats, RecordType.Game, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, false, StringTable.Get(940232292));
					comm.HomeTeam.Records.EvaluateRecord(player17.GameStats, RecordType.Game, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, true, StringTable.Get(940296874));
					// The league-wide records get the same call with the league's own label
					// string.
					LeagueContext.GameSettings.Records.EvaluateRecord(player17.GameStats, RecordType.Game, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, true, StringTable.Get(940232087));
				}
				// The playoff path runs in addition to the season path, never instead of it.
				bool flag65 = comm.GameType == GameType.BowlGame;
				if (flag65)
				{
					// For bowl games the same five accumulators also take the game as playoff
					// stats, and records are checked again with RecordType.Playoff. One bowl
					// performance can therefore set both a game record and a playoff record.
					comm.HomeTeam.AddGameToPlayoffs(player17.GameStats);
					comm.HomeTeam.TeamStaff.HeadCoach.AddGameToPlayoffs(player17.GameStats);
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.AddGameToPlayoffs(player17.GameStats);
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.AddGameToPlayoffs(player17.GameStats);
					player17.AddGameToPlayoffs(player17.GameStats);
					player17.Records.EvaluateRecord(player17.GameStats, RecordType.Playoff, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, false, StringTable.Get(940232292));
					comm.HomeTeam.Records.EvaluateRecord(player17.GameStats, RecordType.Playoff, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, true, StringTable.Get(940296874));
					LeagueContext.GameSettings.Records.EvaluateRecord(player17.GameStats, RecordType.Playoff, comm.HomeTeamID, comm.AwayTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player17, true, StringTable.Get(940232087));
				}
			}
		}
		// Away players go through the same season and playoff roll-up, using the away team's staff
		// and records.
		using (List<IXDATOR.Player>.Enumerator enumerator16 = comm.AwayTeam.Players.GetEnumerator())
		{
			while (enumerator16.MoveNext())
			{
				IXDATOR.Player player18 = enumerator16.Current;
				bool flag66 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
				if (flag66)
				{
					comm.AwayTeam.AddGameToSeason(player18.GameStats);
					comm.AwayTeam.TeamStaff.HeadCoach.AddGameToSeason(player18.GameStats);
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.AddGameToSeason(player18.GameStats);
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.AddGameToSeason(player18.GameStats);
					player18.AddGameToSeason(player18.GameStats);
					player18.RegularSeasonStreaks.EvaluatePlayerStreak(player18.GameStats, true);
					player18.Records.EvaluateRecord(player18.GameStats, RecordType.Game, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, false, StringTable.Get(940232292));
					comm.AwayTeam.Records.EvaluateRecord(player18.GameStats, RecordType.Game, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, true, StringTable.Get(940296874));
					LeagueContext.GameSettings.Records.EvaluateRecord(player18.GameStats, RecordType.Game, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, true, StringTable.Get(940232087));
				}
				bool flag67 = comm.GameType == GameType.BowlGame;
				if (flag67)
				{
					comm.AwayTeam.AddGameToPlayoffs(player18.GameStats);
					comm.AwayTeam.TeamStaff.HeadCoach.AddGameToPlayoffs(player18.GameStats);
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.AddGameToPlayoffs(player18.GameStats);
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.AddGameToPlayoffs(player18.GameStats);
					player18.AddGameToPlayoffs(player18.GameStats);
					player18.Records.EvaluateRecord(player18.GameStats, RecordType.Playoff, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, false, StringTable.Get(940232292));
					comm.AwayTeam.Records.EvaluateRecord(player18.GameStats, RecordType.Playoff, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, true, StringTable.Get(940296874));
					LeagueContext.GameSettings.Records.EvaluateRecord(player18.GameStats, RecordType.Playoff, comm.AwayTeamID, comm.HomeTeamID, comm.WeekNumber, LeagueContext.GameSettings.CurrentSeason, player18, true, StringTable.Get(940232087));
				}
			}
		}
		// Yards gained by home players are charged to the away team's Against totals. The next
		// loop charges away players' yards to the home team.
		using (List<IXDATOR.Player>.Enumerator enumerator17 = comm.HomeTeam.Players.GetEnumerator())
		{
			while (enumerator17.MoveNext())
			{
				IXDATOR.Player player19 = enumerator17.Current;
				bool flag68 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
				if (flag68)
				{
					// Only passing and rushing yards are charged; receiving yards are not added.
					// For example, a home passer with 250 yards and a home rusher with 90 add 250
					// to the away side's PassingYardsAgainst and 90 to its RushingYardsAgainst.
					comm.AwayTeam.SeasonStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.SeasonStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RushingYardsAgainst += player19.GameStats.RushingYards;
				}
				// Bowl yards are charged to BowlStats in addition to SeasonStats, so the season
				// figures still include them.
				bool flag69 = comm.GameType == GameType.BowlGame;
				if (flag69)
				{
					comm.AwayTeam.BowlStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.PassingYardsAgainst += player19.GameStats.PassingYards;
					comm.AwayTeam.BowlStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.RushingYardsAgainst += player19.GameStats.RushingYards;
					comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.RushingYardsAgainst += player19.GameStats.RushingYards;
				}
			}
		}
		using (List<IXDATOR.Player>.Enumerator enumerator18 = comm.AwayTeam.Players.GetEnumerator())
		{
			while (enumerator18.MoveNext())
			{
				IXDATOR.Player player20 = enumerator18.Current;
				bool flag70 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
				if (flag70)
				{
					// Away players' yards go to the home side's Against totals, the mirror of the
					// loop above.
					comm.HomeTeam.SeasonStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.SeasonStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.RushingYardsAgainst += player20.GameStats.RushingYards;
				}
				bool flag71 = comm.GameType == GameType.BowlGame;
				if (flag71)
				{
					comm.HomeTeam.BowlStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.PassingYardsAgainst += player20.GameStats.PassingYards;
					comm.HomeTeam.BowlStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.RushingYardsAgainst += player20.GameStats.RushingYards;
					comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.RushingYardsAgainst += player20.GameStats.RushingYards;
				}
			}
		}
		bool flag72 = comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
		if (flag72)
		{
			// Each side's score goes to its own PointsFor and to the opponent's PointsAgainst. In
			// a 24–17 home win, 24 is added to home PointsFor and away PointsAgainst, and 17 to
			// away PointsFor and home PointsAgainst.
			comm.HomeTeam.SeasonStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.SeasonStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.HeadCoach.SeasonStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PointsAgainst += comm.AwayScore;
			// The staff get exactly the team's numbers, so each of the three staff members'
			// PointsFor and PointsAgainst move by the same amounts as the team's.
			comm.AwayTeam.SeasonStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.SeasonStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.HeadCoach.SeasonStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.SeasonStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.SeasonStats.PointsAgainst += comm.HomeScore;
		}
		// Bowl games also add the same points to the bowl totals, on top of the season totals
		// above.
		bool flag73 = comm.GameType == GameType.BowlGame;
		if (flag73)
		{
			// Example: a 35-28 bowl win adds 35 to both the season PointsFor and the bowl
			// PointsFor of the winner, and 28 to both of its PointsAgainst totals.
			comm.HomeTeam.BowlStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.PointsFor += comm.HomeScore;
			comm.HomeTeam.BowlStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.HeadCoach.BowlStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.OffensiveCoordinator.BowlStats.PointsAgainst += comm.AwayScore;
			comm.HomeTeam.TeamStaff.DefensiveCoordinator.BowlStats.PointsAgainst += comm.AwayScore;
			comm.AwayTeam.BowlStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.PointsFor += comm.AwayScore;
			comm.AwayTeam.BowlStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.HeadCoach.BowlStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.OffensiveCoordinator.BowlStats.PointsAgainst += comm.HomeScore;
			comm.AwayTeam.TeamStaff.DefensiveCoordinator.BowlStats.PointsAgainst += comm.HomeScore;
		}
		// RecordStats runs only for the game types listed, and any other type skips it.
		bool flag74 = comm.GameType == GameType.Exhibition || comm.GameType == GameType.SeniorBowl || comm.GameType == GameType.Undefined || comm.GameType == GameType.RegularSeason || comm.GameType == GameType.BowlGame;
		if (flag74)
		{
			// Besides RegularSeason and BowlGame, the listed types include Exhibition, SeniorBowl
			// and Undefined. Those games reach RecordStats even though every total above skipped
			// them.
			comm.RecordStats();
		}
		// Simmed is set before the follow-up calls below, so the game is already marked as played
		// when they run.
		comm.Simmed = true;
		// The semifinal step keys on BowlGameType alone, not on GameType.
		bool flag75 = comm.BowlGameType == BowlType.SemiFinal;
		if (flag75)
		{
			// ProcessSemiFinal receives the game after its stats and the Simmed flag have been
			// set.
			BowlScheduler.ProcessSemiFinal(comm);
		}
		// A bowl game whose BowlGameType is Undefined, or the league's final (NationalChampionship),
		// starts year-end processing. Rankings are refreshed before the year-end reports are
		// produced, and the state moves to EndOfYearAwards last.
		bool flag76 = comm.GameType == GameType.BowlGame && (comm.BowlGameType == BowlType.Undefined || comm.BowlGameType == BowlType.NationalChampionship);
		if (flag76)
		{
			LeagueContext.GameSettings.UpdateRankings();
			// ProcessYearEndReports reads Schedule.ChampionshipWinner, which the Championship case
			// of the bowl switch writes. If no team matches that ID, no news item is added.
			LeagueContext.GameSettings.Schedule.ProcessYearEndReports();
			LeagueContext.GameSettings.State = LeagueState.EndOfYearAwards;
		}
	}
}
