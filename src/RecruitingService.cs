/*
 * Simulates one recruiting week for the teams in LeagueContext.GameSettings and computes the
 * ratings that the simulation reads. RunWeeklyRecruiting drives the week: CPU-run and auto-recruit
 * teams pick targets in RunAutoRecruiting, which places offers through AddOrUpdateOffer, and then
 * each team's uncommitted targets have their points folded into the matching SchoolOffer, weighted
 * by CalculateRecruitingModifier and scored by CalculateOfferInterest. SignRecruitsAndPublishNews
 * then rolls which unsigned prospects decide, UpdateOfferPoints picks the school, and
 * CommitPlayerToTeam records the choice and posts news. A team's TargetPlayer and the player's
 * SchoolOffer from that team are matched by PlayerID and TeamID, and these methods update both
 * together. AssignRecruitRanks sets the ranks and star ratings that many of the formulas read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;

/// <summary>
/// Holds only static members; all state lives in LeagueContext.GameSettings and in the Team,
/// Player, TargetPlayer and SchoolOffer objects passed in.
/// </summary>
public sealed class RecruitingService
{
	/// <summary>
	/// Runs three passes over the teams: automatic offers and scouting, then turning each target's
	/// weekly points into offer points and interest, then signings, scouting-point and
	/// recruiting-point refresh, and class ranking. The backgroundWorker may be null, and progress
	/// is then not reported.
	/// </summary>
	public static void RunWeeklyRecruiting(BackgroundWorker backgroundWorker)
	{
		// The first pass counts teams from 1, so the last team reports 100; with 4 teams the third
		// reports 3 * 100 / 4 = 75.
		int num = 1;
		int count = LeagueContext.GameSettings.Teams.Count;
		foreach (Team current in LeagueContext.GameSettings.Teams)
		{
			// Only CPU-run or auto-recruit teams get automatic offers; teams with neither keep the
			// targets their manager set.
			if (current.CPURun || current.AutoRecruit)
			{
				if (backgroundWorker != null)
				{
					backgroundWorker.ReportProgress(num * 100 / count, StringTable.esa(940079185) + current.TeamName);
				}
				RecruitingService.RunAutoRecruiting(current);
			}
			// The counter advances for every team, including skipped ones, so the percentage
			// follows the team's position in the list.
			num++;
			// Automatic scouting is applied only to teams that are not CPU-run and have AutoScout
			// set.
			if (!current.CPURun && current.AutoScout)
			{
				RecruitingService.ApplyScoutingPoints(current);
			}
		}
		// The second pass restarts the counter at 0 and increments it before reporting, so it also
		// ends at 100.
		num = 0;
		foreach (Team current2 in LeagueContext.GameSettings.Teams)
		{
			num++;
			if (backgroundWorker != null)
			{
				backgroundWorker.ReportProgress(num * 100 / count, StringTable.esa(940079220) + current2.TeamName);
			}
			if (current2.RecruitingCenter.TargetPlayers.Count > 0)
			{
				// Committed targets are skipped, so their offers keep the values they had when the
				// player signed.
				foreach (TargetPlayer targetPlayer in current2.RecruitingCenter.TargetPlayers.Where((TargetPlayer m) => !m.Committed))
				{
					// An interview scheduled during the week counts as done once the week is
					// processed.
					if (targetPlayer.Interview == InterviewStatus.Scheduled)
					{
						targetPlayer.Interview = InterviewStatus.Completed;
					}
					// Scouting points are resolved for human-managed teams in every league type,
					// but for CPU teams only in a Standard league; otherwise a CPU target's SctPts
					// are neither used nor cleared here.
					if (!current2.CPURun || LeagueContext.GameSettings.LeagueType == LeagueType.Standard)
					{
						if (targetPlayer.SctPts > 0)
						{
							ScoutReport.UpdateScoutReport(targetPlayer);
							// These checks run after ScoutReport.UpdateScoutReport has been called
							// on the target, and the report counts as full either when exactly
							// FullReportPoints were spent or when this week's points plus those
							// already used pass 19.
							bool reportFull = false;
							if (targetPlayer.SctPts == ScoutReport.FullReportPoints)
							{
								reportFull = true;
							}
							if (targetPlayer.ScoutReport != null && targetPlayer.SctPts + targetPlayer.ScoutReport.PointsUsed > 19)
							{
								reportFull = true;
							}
							// Only human-managed teams receive the scout-report mail.
							if (reportFull && !current2.CPURun)
							{
								RecruitingUpdates.SendScoutReportMail(current2, targetPlayer);
							}
						}
						// Spent scouting points are cleared so the next week starts from zero for
						// this target.
						targetPlayer.SctPts = 0;
					}
					// RawRecruitingPoints keeps a running total of every week's points, separate
					// from the weighted offer points.
					targetPlayer.RawRecruitingPoints = targetPlayer.RawRecruitingPoints + targetPlayer.RctPts;
					SchoolOffer schoolOffer;
					// A player holds at most one SchoolOffer per team in normal use, found by
					// TeamID; with no player attached no offer is looked up.
					if (targetPlayer.Player != null)
					{
						schoolOffer = targetPlayer.Player.Offers.FirstOrDefault((SchoolOffer m) => m.TeamID == current2.TeamID);
					}
					else
					{
						schoolOffer = null;
					}
					SchoolOffer schoolOffer2 = schoolOffer;
					if (schoolOffer2 != null)
					{
						// Persistence counts consecutive weeks of active recruiting with points;
						// any week without points resets it to 0.
						if (schoolOffer2.ActiveRecruiting && targetPlayer.RctPts > 0)
						{
							schoolOffer2.Persistence++;
						}
						else
						{
							schoolOffer2.Persistence = 0;
						}
						schoolOffer2.ScholarshipOffer = targetPlayer.ScholarshipOffer;
						// The modifier is recomputed weekly, so changes in distance weighting,
						// roster depth, prestige and persistence feed into this week's points.
						schoolOffer2.Modifier = RecruitingService.CalculateRecruitingModifier(current2, targetPlayer.Player);
						// Early weeks earn less: weeks 1 to 4 divide by 3, weeks 5 to 8 by 2,
						// later weeks by 1. Example: 10 points at modifier 1.8 add 10 * (1.8 / 3)
						// = 6.0 in week 3 but 18.0 in week 9.
						int weekDivisor = 1;
						if (LeagueContext.GameSettings.CurrentWeek < 5)
						{
							weekDivisor = 3;
						}
						else if (LeagueContext.GameSettings.CurrentWeek < 9)
						{
							weekDivisor = 2;
						}
						schoolOffer2.RctPts += targetPlayer.RctPts * (schoolOffer2.Modifier / weekDivisor);
						// Teams above 70 prestige get a second helping after week 7 while
						// Persistence is below 5, divided by Persistence so it shrinks over time.
						// Example: Persistence 2, 10 points, modifier 1.5 adds 10 * 1.5 / 2 = 7.5;
						// Persistence 0 uses divisor 1.
						if (current2.Prestige > 70 && LeagueContext.GameSettings.CurrentWeek > 7 && schoolOffer2.Persistence < 5)
						{
							double persistenceDivisor = (schoolOffer2.Persistence == 0) ? 1.0 : schoolOffer2.Persistence;
							schoolOffer2.RctPts += targetPlayer.RctPts * (schoolOffer2.Modifier / persistenceDivisor);
						}
						// Interest is mirrored to the TargetPlayer so the team's recruiting view
						// shows the same value as the offer.
						schoolOffer2.Interest = RecruitingService.CalculateOfferInterest(schoolOffer2, targetPlayer.Player);
						targetPlayer.Interest = schoolOffer2.Interest;
					}
					else
					{
						// A target with no offer from this team yet gets a new SchoolOffer built
						// from this week's points.
						schoolOffer2 = new SchoolOffer();
						schoolOffer2.PlayerID = targetPlayer.Player.PlayerID;
						schoolOffer2.TeamID = current2.TeamID;
						schoolOffer2.Modifier = RecruitingService.CalculateRecruitingModifier(current2, targetPlayer.Player);
						// LastPts holds this week's unweighted points; CalculateOfferInterest adds
						// Modifier * LastPts * 0.75.
						schoolOffer2.LastPts = targetPlayer.RctPts;
						schoolOffer2.SctPts = targetPlayer.SctPts;
						if (targetPlayer.RctPts > 0)
						{
							schoolOffer2.ActiveRecruiting = true;
						}
						else
						{
							schoolOffer2.ActiveRecruiting = false;
						}
						schoolOffer2.Modifier = RecruitingService.CalculateRecruitingModifier(current2, targetPlayer.Player);
						int weekDivisor = 1;
						if (LeagueContext.GameSettings.CurrentWeek < 5)
						{
							weekDivisor = 3;
						}
						else if (LeagueContext.GameSettings.CurrentWeek < 9)
						{
							weekDivisor = 2;
						}
						schoolOffer2.RctPts += targetPlayer.RctPts * (schoolOffer2.Modifier / weekDivisor);
						// Persistence is set after the points here, so a new offer that is active
						// with points starts at 1 and the prestige bonus below divides by 1.
						if (schoolOffer2.ActiveRecruiting && targetPlayer.RctPts > 0)
						{
							schoolOffer2.Persistence++;
						}
						else
						{
							schoolOffer2.Persistence = 0;
						}
						if (current2.Prestige > 70 && LeagueContext.GameSettings.CurrentWeek > 7 && schoolOffer2.Persistence < 5)
						{
							double persistenceDivisor = (schoolOffer2.Persistence == 0) ? 1.0 : schoolOffer2.Persistence;
							schoolOffer2.RctPts += targetPlayer.RctPts * (schoolOffer2.Modifier / persistenceDivisor);
						}
						schoolOffer2.ScholarshipOffer = targetPlayer.ScholarshipOffer;
						schoolOffer2.Interest = 60;
						// The offer is added to Player.Offers only after this call, so the
						// scholarship-offer counts inside CalculateOfferInterest do not include it
						// this week.
						schoolOffer2.Interest = RecruitingService.CalculateOfferInterest(schoolOffer2, targetPlayer.Player);
						targetPlayer.Interest = schoolOffer2.Interest;
						targetPlayer.Player.Offers.Add(schoolOffer2);
					}
				}
			}
		}
		// From the last scheduled week onward, signing is run in rank-only mode, where every
		// eligible prospect goes straight to school selection without the weekly decision roll.
		bool finalWeek = LeagueContext.GameSettings.CurrentWeek >= LeagueContext.GameSettings.NumberofWeeks;
		// High-school recruits and transfers are processed together in one list.
		List<Player> players = LeagueContext.GameSettings.RecruitingClass.Recruits.Concat(LeagueContext.GameSettings.Transfers).ToList<Player>();
		RecruitingService.SignRecruitsAndPublishNews(players, finalWeek, backgroundWorker);
		// Scouting points are granted before recruiting points are updated for each team, the same
		// order as RefreshRecruitingCenters.
		foreach (Team team in LeagueContext.GameSettings.Teams)
		{
			team.RecruitingCenter.GetNewScoutPoints(team);
			team.RecruitingCenter.UpdateRctPts(team);
		}
		RecruitingUpdates.RankClasses();
	}
	/// <summary>
	/// Sets a team's points, scouting points and scholarship flag for one player, creating the
	/// TargetPlayer and SchoolOffer as needed. Does nothing when offeredPlayer is null.
	/// </summary>
	public static void AddOrUpdateOffer(Team recruitingTeam, Player offeredPlayer, int pts, int scoutingPoints, bool scholarship)
	{
		if (offeredPlayer != null)
		{
			TargetPlayer targetPlayer = recruitingTeam.RecruitingCenter.TargetPlayers.Find((TargetPlayer m) => m.PlayerID == offeredPlayer.PlayerID);
			if (targetPlayer != null)
			{
				targetPlayer.RctPts = pts;
				// Only the change in scouting points moves between the team pool and the target.
				// Example: a target holding 4 set to 7 takes 3 from the pool; set to 2 it returns
				// 2; passing the current value leaves the pool unchanged.
				if (targetPlayer.SctPts > scoutingPoints)
				{
					recruitingTeam.RecruitingCenter.ScoutingPoints += targetPlayer.SctPts - scoutingPoints;
				}
				else
				{
					recruitingTeam.RecruitingCenter.ScoutingPoints -= scoutingPoints - targetPlayer.SctPts;
				}
				targetPlayer.SctPts = scoutingPoints;
				targetPlayer.ScholarshipOffer = scholarship;
				SchoolOffer schoolOffer = offeredPlayer.Offers.FirstOrDefault((SchoolOffer m) => m.TeamID == recruitingTeam.TeamID);
				if (schoolOffer != null)
				{
					// Unlike the weekly update, an existing offer's points are replaced, not added
					// to, using the stored Modifier at half weight. Example: 8 points at modifier
					// 1.5 give 8 * 0.75 = 6.0.
					schoolOffer.RctPts = targetPlayer.RctPts * (schoolOffer.Modifier / 2.0);
					schoolOffer.LastPts = targetPlayer.RctPts;
					if (targetPlayer.RctPts > 0)
					{
						schoolOffer.ActiveRecruiting = true;
					}
					else
					{
						schoolOffer.ActiveRecruiting = false;
					}
					schoolOffer.ScholarshipOffer = targetPlayer.ScholarshipOffer;
					// The offer's SctPts accumulate, while the target's SctPts were replaced with
					// the new value above.
					schoolOffer.SctPts += targetPlayer.SctPts;
					schoolOffer.Interest = RecruitingService.CalculateOfferInterest(schoolOffer, offeredPlayer);
				}
				else
				{
					// The target exists but the player has no offer from this team, so a fresh
					// offer starts with Persistence 0.
					schoolOffer = new SchoolOffer();
					schoolOffer.PlayerID = offeredPlayer.PlayerID;
					schoolOffer.TeamID = recruitingTeam.TeamID;
					schoolOffer.Modifier = RecruitingService.CalculateRecruitingModifier(recruitingTeam, offeredPlayer);
					schoolOffer.LastPts = targetPlayer.RctPts;
					schoolOffer.RctPts = targetPlayer.RctPts * (schoolOffer.Modifier / 2.0);
					if (targetPlayer.RctPts > 0)
					{
						schoolOffer.ActiveRecruiting = true;
					}
					else
					{
						schoolOffer.ActiveRecruiting = false;
					}
					schoolOffer.Persistence = 0;
					schoolOffer.ScholarshipOffer = targetPlayer.ScholarshipOffer;
					schoolOffer.Interest = 60;
					schoolOffer.Interest = RecruitingService.CalculateOfferInterest(schoolOffer, offeredPlayer);
					offeredPlayer.Offers.Add(schoolOffer);
				}
			}
			else
			{
				// A new target charges the full scoutingPoints to the team pool, since it held
				// none before.
				targetPlayer = new TargetPlayer();
				targetPlayer.PlayerID = offeredPlayer.PlayerID;
				targetPlayer.Name = offeredPlayer.ShortName;
				targetPlayer.NameAndPosition = offeredPlayer.ShortNameWithPosition;
				targetPlayer.Position = offeredPlayer.Position;
				targetPlayer.RctPts = pts;
				targetPlayer.SctPts = scoutingPoints;
				targetPlayer.ScholarshipOffer = scholarship;
				targetPlayer.RawRecruitingPoints = 0;
				targetPlayer.Interview = InterviewStatus.None;
				recruitingTeam.RecruitingCenter.TargetPlayers.Add(targetPlayer);
				recruitingTeam.RecruitingCenter.ScoutingPoints -= scoutingPoints;
				SchoolOffer schoolOffer = new SchoolOffer();
				schoolOffer.PlayerID = offeredPlayer.PlayerID;
				schoolOffer.TeamID = recruitingTeam.TeamID;
				schoolOffer.Modifier = RecruitingService.CalculateRecruitingModifier(recruitingTeam, offeredPlayer);
				schoolOffer.LastPts = targetPlayer.RctPts;
				schoolOffer.RctPts = targetPlayer.RctPts * (schoolOffer.Modifier / 2.0);
				if (targetPlayer.RctPts > 0)
				{
					schoolOffer.ActiveRecruiting = true;
				}
				else
				{
					schoolOffer.ActiveRecruiting = false;
				}
				schoolOffer.Persistence = 0;
				schoolOffer.ScholarshipOffer = targetPlayer.ScholarshipOffer;
				schoolOffer.Interest = 60;
				schoolOffer.Interest = RecruitingService.CalculateOfferInterest(schoolOffer, offeredPlayer);
				offeredPlayer.Offers.Add(schoolOffer);
			}
			// Recruiting points are recomputed after every change so later calls in
			// RunAutoRecruiting see the updated totals.
			recruitingTeam.RecruitingCenter.UpdateRctPts(recruitingTeam);
		}
	}
	/// <summary>
	/// Decides which unsigned prospects sign this week and, when any are processed, writes per-team
	/// mail, per-player messages and one league news article. rankOnly skips the random decision
	/// and sends every eligible prospect to school selection.
	/// </summary>
	public static void SignRecruitsAndPublishNews(List<Player> passedRecruits, bool rankOnly, BackgroundWorker worker)
	{
		// Weekly weight on the decision roll: weeks 3 to 6 use 1.0, 7 to 11 rise from 1.2 to 1.6,
		// 12 to 14 use 4.0, 15 onward 10.0; weeks 1 and 2 leave it at 0.
		double num = 0.0;
		int currentWeek = LeagueContext.GameSettings.CurrentWeek;
		if (currentWeek > 2 && currentWeek < 7)
		{
			num = 1.0;
		}
		if (currentWeek == 7)
		{
			num = 1.2;
		}
		if (currentWeek == 8)
		{
			num = 1.3;
		}
		if (currentWeek == 9)
		{
			num = 1.4;
		}
		if (currentWeek == 10)
		{
			num = 1.5;
		}
		if (currentWeek == 11)
		{
			num = 1.6;
		}
		if (currentWeek > 11 && currentWeek < 15)
		{
			num = 4.0;
		}
		if (currentWeek > 14)
		{
			num = 10.0;
		}
		// Outside the regular season these states always run in rank-only mode, whatever the
		// caller passed.
		if (LeagueContext.GameSettings.State == LeagueState.BowlGames || LeagueContext.GameSettings.State == LeagueState.SigningDay || LeagueContext.GameSettings.State == LeagueState.BeginningOfSeason)
		{
			rankOnly = true;
		}
		List<Player> list = new List<Player>();
		// Eligible prospects are unsigned (TeamID 0) and hold at least one scholarship offer.
		List<Player> eligibleRecruits = (from m in passedRecruits
		where m.TeamID == 0 && m.Offers.Count((SchoolOffer t) => t.ScholarshipOffer) > 0
		select m).ToList<Player>();
		int num2 = 0;
		if (worker != null)
		{
			worker.ReportProgress(num2, StringTable.esa(940079000));
		}
		foreach (Player current in eligibleRecruits)
		{
			if (rankOnly)
			{
				RecruitingService.UpdateOfferPoints(current);
				list.Add(current);
			}
			else
			{
				// The total sums points from all of the prospect's offers, scholarship or not.
				double num3 = current.Offers.Sum((SchoolOffer m) => m.RctPts);
				// The weekly weight applies only while the offers' combined Persistence is under
				// 15, so prospects courted steadily keep their full total.
				if (current.Offers.Sum((SchoolOffer m) => m.Persistence) < 15)
				{
					num3 *= num;
				}
				// Before week 12, top prospects are held back. Ranks 1 to 9 are cut to 1% before
				// week 10 and by a roll to 25% after; ranks 10 to 149 to 25% before week 8 and by
				// a roll to 50% after; ranks 150 to 249 to 70% by a roll. Example: a rank-5
				// prospect with 600 points in week 5 decides on 600 * 1.0 * 0.01 = 6.
				if (LeagueContext.GameSettings.CurrentWeek < 12)
				{
					if (current.CurrentRecruitingRank < 10)
					{
						if (LeagueContext.GameSettings.CurrentWeek < 10)
						{
							num3 *= 0.01;
						}
						else if (AppUtilities.RandomNext(1, 100) < 95)
						{
							num3 *= 0.25;
						}
					}
					else if (current.CurrentRecruitingRank < 150)
					{
						if (LeagueContext.GameSettings.CurrentWeek < 8)
						{
							num3 *= 0.25;
						}
						else if (AppUtilities.RandomNext(1, 100) < 50)
						{
							num3 *= 0.5;
						}
					}
					else if (current.CurrentRecruitingRank < 250 && AppUtilities.RandomNext(1, 100) < 50)
					{
						num3 *= 0.7;
					}
				}
				// The damped total is the first argument of AppUtilities.RandomRange and is compared with
				// AppUtilities.RandomNext(51, 1000).
				if (AppUtilities.RandomRange(1.0, num3) > AppUtilities.RandomNext(51, 1000))
				{
					RecruitingService.UpdateOfferPoints(current);
					list.Add(current);
				}
			}
			// Progress is per prospect; an empty eligible list never enters the loop, so its Count
			// is never a divisor.
			num2++;
			if (worker != null)
			{
				worker.ReportProgress((int)(num2 * (100.0 / eligibleRecruits.Count)), StringTable.esa(940079000));
			}
		}
		// In rank-only mode every eligible prospect is in this list, whether or not
		// UpdateOfferPoints committed him.
		if (list.Count > 0)
		{
			foreach (Player current2 in list)
			{
				// Each processed prospect's Team receives a transaction message naming the player,
				// his stars, rank and team.
				current2.Team.Messages.Add(new Message
				{
					From = StringTable.esa(940197775),
					Subject = string.Format(StringTable.esa(940079038), current2.FullNameWithPosition),
					Type = MessageType.Transaction,
					Week = LeagueContext.GameSettings.CurrentWeek,
					Text = string.Concat(new object[]
					{
						current2.FullNameWithPosition,
						StringTable.esa(940079059),
						current2.StarRatingDisplay,
						StringTable.esa(940079065),
						current2.CurrentRecruitingRank,
						StringTable.esa(940079049),
						current2.TeamName
					})
				});
			}
			// One league article summarizes the week: total count, counts by star rating, top-100
			// count, best signee, busiest conference, busiest team, best remaining recruit and the
			// running total of signed prospects.
			NewsMessage newsMessage = new NewsMessage();
			newsMessage.ArticleDate = System.DateTime.Now;
			newsMessage.Type = NewsMessageType.Signed;
			string weekLabel;
			// Outside the regular season the header uses the league state's name; in season it
			// uses a prefix plus the week number.
			if (LeagueContext.GameSettings.State != LeagueState.RegularSeason)
			{
				weekLabel = LeagueContext.GameSettings.State.ToString();
			}
			else
			{
				weekLabel = StringTable.esa(940251259) + LeagueContext.GameSettings.CurrentWeek;
			}
			newsMessage.ArticleHeader = string.Format(StringTable.esa(940079072), weekLabel);
			newsMessage.ArticleText = string.Format(StringTable.esa(940078876) + System.Environment.NewLine + System.Environment.NewLine, list.Count);
			newsMessage.ArticleText += string.Format(StringTable.esa(940078887) + System.Environment.NewLine, list.Count((Player m) => m.StarRating == 5));
			newsMessage.ArticleText += string.Format(StringTable.esa(940078966) + System.Environment.NewLine, list.Count((Player m) => m.StarRating == 4));
			newsMessage.ArticleText += string.Format(StringTable.esa(940078721) + System.Environment.NewLine, list.Count((Player m) => m.StarRating == 3));
			newsMessage.ArticleText += string.Format(StringTable.esa(940078800) + System.Environment.NewLine, list.Count((Player m) => m.StarRating == 2));
			newsMessage.ArticleText += string.Format(StringTable.esa(940078819) + System.Environment.NewLine + System.Environment.NewLine, list.Count((Player m) => m.StarRating == 1));
			newsMessage.ArticleText += string.Format(StringTable.esa(940078642) + System.Environment.NewLine + System.Environment.NewLine, list.Count((Player m) => m.CurrentRecruitingRank < 101));
			// The best signee is the lowest rank number; the list is non-empty inside this block,
			// so index 0 exists.
			Player player = (from p in list
			orderby p.CurrentRecruitingRank
			select p).Take(1).ToList<Player>()[0];
			newsMessage.ArticleText += string.Format(StringTable.esa(940078708) + System.Environment.NewLine + System.Environment.NewLine, new object[]
			{
				player.FullName,
				player.StarRating,
				player.Position,
				player.HighSchool.Name.ToUpper(),
				player.Team.TeamName,
				player.CurrentRecruitingRank
			});
			// Finds the conference whose teams signed the most; the strict comparison keeps the
			// earlier conference on ties, and with no match the name stays empty and the count 0.
			int num3 = 0;
			string text5 = string.Empty;
			foreach (Conference current3 in LeagueContext.GameSettings.Conferences)
			{
				int num4 = list.Count((Player p) => LeagueContext.GameSettings.GetTeamByID(p.TeamID).Conference == current3.Name);
				if (num4 > num3)
				{
					num3 = num4;
					text5 = current3.Name;
				}
			}
			newsMessage.ArticleText += string.Format(StringTable.esa(940078581) + System.Environment.NewLine + System.Environment.NewLine, text5, num3);
			int num5 = 0;
			string text6 = string.Empty;
			// For each team, tracks the team with most signings (first wins ties) and builds a
			// mail about signings among that team's targets: its own signees first, then those who
			// chose other schools.
			foreach (Team current4 in LeagueContext.GameSettings.Teams)
			{
				int num6 = (from m in list
				where current4.TeamID == m.TeamID
				select m).Count<Player>();
				if (num6 > num5)
				{
					num5 = num6;
					text6 = current4.TeamName;
				}
				List<Player> list3 = (from p in list
				where current4.RecruitingCenter.TargetPlayers.Find((TargetPlayer m) => m.PlayerID == p.PlayerID) != null
				select p).ToList<Player>();
				if (list3.Count > 0)
				{
					Message message = new Message();
					message.Type = MessageType.EMail;
					bool flag = false;
					string text7 = string.Empty;
					if (list3.Any((Player m) => m.TeamID == current4.TeamID))
					{
						flag = true;
						text7 += string.Format(StringTable.esa(940078419) + System.Environment.NewLine, current4.TeamName);
						foreach (Player current5 in list3)
						{
							if (current5.TeamID == current4.TeamID)
							{
								text7 += string.Format(StringTable.esa(940078451) + System.Environment.NewLine, current5.FullNameWithPosition, current5.StarRating, current5.CurrentRecruitingRank);
							}
						}
					}
					if (flag)
					{
						text7 += System.Environment.NewLine;
					}
					if (list3.Any((Player m) => m.TeamID != current4.TeamID))
					{
						text7 += string.Format(StringTable.esa(940078224) + System.Environment.NewLine);
						foreach (Player current6 in list3)
						{
							if (current6.TeamID != current4.TeamID)
							{
								// A marker string is added when this team's offer to the player
								// was a scholarship offer.
								string text8 = (current6.Offers.FirstOrDefault((SchoolOffer m) => m.TeamID == current4.TeamID).ScholarshipOffer ? StringTable.esa(940302542) : string.Empty);
								text7 += string.Format(StringTable.esa(940078252) + System.Environment.NewLine, new object[]
								{
									current6.FullNameWithPosition,
									current6.StarRating,
									current6.CurrentRecruitingRank,
									LeagueContext.GameSettings.GetTeamByID(current6.TeamID).TeamName,
									text8
								});
							}
						}
						text7 += System.Environment.NewLine;
						text7 += StringTable.esa(940078330);
					}
					message.From = StringTable.esa(940218280);
					message.Week = LeagueContext.GameSettings.CurrentWeek;
					message.Subject = string.Format(StringTable.esa(940078136), weekLabel);
					message.Text = text7;
					// The mail is built in every state but is not delivered during SigningDay.
					if (LeagueContext.GameSettings.State != LeagueState.SigningDay)
					{
						current4.Messages.Add(message);
					}
				}
			}
			newsMessage.ArticleText += string.Format(StringTable.esa(940078165), text6, num5);
			newsMessage.ArticleText += System.Environment.NewLine;
			newsMessage.ArticleText += System.Environment.NewLine;
			// The best remaining recruit comes from the high-school class only, not transfers, by
			// lowest rank number among unsigned players.
			Player bestUnsigned = (from p in LeagueContext.GameSettings.RecruitingClass.Recruits
			orderby p.CurrentRecruitingRank
			select p).FirstOrDefault((Player p) => p.TeamID == 0);
			newsMessage.ArticleText += string.Format(StringTable.esa(940078002), bestUnsigned.FullNameWithPosition, bestUnsigned.CurrentRecruitingRank);
			newsMessage.ArticleText += System.Environment.NewLine;
			newsMessage.ArticleText += System.Environment.NewLine;
			// This count covers every signed prospect in the class and transfers, including those
			// signed in earlier weeks.
			IEnumerable<Player> allProspects = LeagueContext.GameSettings.RecruitingClass.Recruits.Concat(LeagueContext.GameSettings.Transfers);
			newsMessage.ArticleText += string.Format(StringTable.esa(940078075), allProspects.Count((Player p) => p.TeamID != 0));
			LeagueContext.GameSettings.NewsMessages.Add(newsMessage);
		}
	}
	/// <summary>
	/// Chooses a school for the recruit from scholarship offers, excluding his previous team, and
	/// commits him through CommitPlayerToTeam.
	/// </summary>
	public static void UpdateOfferPoints(Player recruit)
	{
		List<SchoolOffer> list = (from m in recruit.Offers
		where m.ScholarshipOffer && m.TeamID != recruit.PreviousTeamID
		select m).ToList<SchoolOffer>();
		// Points are boosted in place on the shared SchoolOffer objects: the top offer gets x1.5,
		// then the team-rank bonus, then a quarter of Interest. Example: 40 points, top offer,
		// rank 3 after week 6, Interest 80: 40 * 1.5 * 1.03 + 20 = 81.8. Because each boost lands
		// before the next offer is checked, of two offers tied at 40 only the first in list order
		// becomes 60 and counts as top.
		foreach (SchoolOffer current in list)
		{
			if (RecruitingService.HasTopOfferPoints(current, recruit))
			{
				current.RctPts *= 1.5;
			}
			current.RctPts *= RecruitingService.GetTeamRankBonus(LeagueContext.GameSettings.GetTeamByID(current.TeamID), recruit);
			current.RctPts += current.Interest / 4.0;
		}
		double totalPoints = list.Sum((SchoolOffer r) => r.RctPts);
		AppUtilities.RandomRange(0.0, totalPoints);
		bool committed = false;
		// Offers are tried from highest points down, with each floored at 1.0. The prospect
		// commits to the first offer whose points exceed AppUtilities.RandomRange(0.0, totalPoints), where totalPoints is
		// the total taken before the floor was applied. With no offer left he stays unsigned.
		while (!committed && list.Count > 0)
		{
			// The list is re-sorted on every pass, and passes repeat until a roll succeeds. With
			// exactly one offer it is committed on the first pass even when its roll fails, since
			// the floor at 1.0 keeps its points above 0.0.
			List<SchoolOffer> byPoints = (from s in list
			orderby s.RctPts descending
			select s).ToList<SchoolOffer>();
			foreach (SchoolOffer current2 in byPoints)
			{
				if (!committed)
				{
					if (current2.RctPts < 1.0)
					{
						current2.RctPts = 1.0;
					}
					if (AppUtilities.RandomRange(0.0, totalPoints) < current2.RctPts)
					{
						committed = true;
						RecruitingService.CommitPlayerToTeam(recruit, current2);
						break;
					}
				}
				if (byPoints.Count == 1)
				{
					if (current2.RctPts < 0.0)
					{
						break;
					}
					committed = true;
					RecruitingService.CommitPlayerToTeam(recruit, current2);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Sets the player's team, publishes team news for ranks 1 to 10, and marks the player
	/// committed in every offering school's target list.
	/// </summary>
	public static void CommitPlayerToTeam(Player player, SchoolOffer signingOffer)
	{
		player.TeamID = signingOffer.TeamID;
		if (player.CurrentRecruitingRank < 11)
		{
			List<string> list = new List<string>();
			// Other schools include every offer from another team, with or without a scholarship.
			foreach (SchoolOffer current in player.Offers)
			{
				if (current.TeamID != player.TeamID)
				{
					list.Add(current.School.TeamName);
				}
			}
			NewsMessage newsMessage = new NewsMessage();
			newsMessage.ArticleDate = System.DateTime.Now;
			newsMessage.Type = NewsMessageType.TeamNews;
			newsMessage.ArticleHeader = string.Format(StringTable.esa(940077838), player.FullNameWithPosition, signingOffer.School.TeamName);
			newsMessage.TeamID = player.TeamID;
			newsMessage.ArticleText = string.Format(StringTable.esa(940077860) + System.Environment.NewLine + StringTable.esa(940077896), new object[]
			{
				player.FullName,
				signingOffer.School.Mascot,
				player.LastName,
				player.Position,
				player.HighSchool.Name.ToUpper()
			});
			if (list.Count > 0)
			{
				// Joins the other schools' names: with one school it is appended alone; with more,
				// each name but the last is followed by one separator string and the last is
				// wrapped between two other strings.
				int num = 1;
				string text = string.Format(StringTable.esa(940077823), player.LastName);
				if (list.Count == 1)
				{
					text += list[0];
				}
				else
				{
					foreach (string current in list)
					{
						if (num < list.Count)
						{
							text = text + current + StringTable.esa(940302465);
						}
						else
						{
							text = text + StringTable.esa(940156858) + current + StringTable.esa(940302478);
						}
						num++;
					}
				}
				newsMessage.ArticleText = newsMessage.ArticleText + System.Environment.NewLine + System.Environment.NewLine + text;
			}
			LeagueContext.GameSettings.NewsMessages.Add(newsMessage);
		}
		// Losing schools lose their scholarship flag and points on this target; every school's
		// target gets the new TeamID and is marked committed, which GetPositionDepthFactor and
		// CalculateOfferInterest later read.
		foreach (SchoolOffer current2 in player.Offers)
		{
			TargetPlayer targetPlayer = current2.School.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player.PlayerID);
			if (targetPlayer != null)
			{
				if (current2.TeamID != player.TeamID)
				{
					targetPlayer.ScholarshipOffer = false;
					targetPlayer.RctPts = 0;
					targetPlayer.SctPts = 0;
				}
				targetPlayer.TeamID = player.TeamID;
				targetPlayer.Committed = true;
			}
		}
	}
	/// <summary>
	/// Returns true when this offer's points equal the highest among the recruit's scholarship
	/// offers. The maximum starts at 0, so with no scholarship offer above 0 any offer at exactly 0
	/// also counts as top; equality is exact on doubles.
	/// </summary>
	public static bool HasTopOfferPoints(SchoolOffer thisOffer, Player recruit)
	{
		bool result = false;
		double num = 0.0;
		foreach (SchoolOffer current in recruit.Offers)
		{
			if (current.ScholarshipOffer && current.RctPts > num)
			{
				num = current.RctPts;
			}
		}
		if (thisOffer.RctPts == num)
		{
			result = true;
		}
		return result;
	}
	/// <summary>
	/// Scores a school's interest from 1 upward for one player: a base from the modifier, weighted
	/// points and persistence, scaled by market and competition factors, then jittered and clamped.
	/// </summary>
	public static int CalculateOfferInterest(SchoolOffer offer, Player player)
	{
		Team team = LeagueContext.GameSettings.GetTeamByID(offer.TeamID);
		// Base is 20, or 5 below modifier 1.0, or 1 below 0.5, plus 10 for teams under 50
		// prestige.
		double num = 20.0;
		if (offer.Modifier < 0.5)
		{
			num = 1.0;
		}
		else if (offer.Modifier < 1.0)
		{
			num = 5.0;
		}
		if (team.Prestige < 50)
		{
			num += 10.0;
		}
		// Example: modifier 1.6, LastPts 10, RctPts 50, Persistence 2, prestige 60, market factor
		// 1.2 gives (12 + 20 + 5 + 3) * 1.2 = 48 before the adjustments below.
		double num2 = offer.Modifier * (offer.LastPts * 0.75);
		num2 += num + offer.RctPts / 10.0;
		num2 += offer.Persistence * 1.5;
		num2 *= RecruitingService.GetConferenceMarketFactor(team, player);
		if (!offer.ActiveRecruiting)
		{
			num2 *= 0.8;
		}
		if (offer.ScholarshipOffer)
		{
			num2 *= 1.15;
		}
		// A prospect with fewer than two scholarship offers is easier to interest, so the score is
		// raised by half.
		if (player.Offers.Count((SchoolOffer t) => t.ScholarshipOffer) < 2)
		{
			num2 *= 1.5;
		}
		// Every scholarship offer, including this one when it is a scholarship offer, trims 2%,
		// and each from a more prestigious school also subtracts 2.
		foreach (SchoolOffer current in from m in player.Offers
		where m.ScholarshipOffer
		select m)
		{
			num2 *= 0.98;
			if (current.School.Prestige > team.Prestige)
			{
				num2 -= 2.0;
			}
		}
		if (RecruitingService.IsPrestigeOutOfReach(team, player))
		{
			num2 *= 0.5;
		}
		// A team already holding more young players (Experience under 3) at the position than the
		// minimum count loses 10%.
		if (team.Players.Count((Player w) => w.Position == player.Position && w.Experience < 3) > RecruitingClass.GetMinPositionCount(player.Position))
		{
			num2 *= 0.9;
		}
		if (team.RecruitingCenter.TargetPlayers != null)
		{
			// Each other scholarship target at the same position trims 2%, another 3% if committed
			// to this team, and another 5% if that committed player is rated higher.
			foreach (TargetPlayer current in team.RecruitingCenter.TargetPlayers)
			{
				if (current.PlayerID != player.PlayerID && current.Position == player.Position && current.ScholarshipOffer)
				{
					num2 *= 0.98;
					if (current.Committed && current.TeamID == team.TeamID)
					{
						num2 *= 0.97;
						if (current.Committed && current.Player.PlayerRating > player.PlayerRating)
						{
							num2 *= 0.95;
						}
					}
				}
			}
		}
		// The jitter adds RandomNext(0, 4) - 2, then each scholarship offer beyond the first
		// subtracts 1.
		num2 = num2 - 2.0 + AppUtilities.RandomNext(0, 4);
		int scholarshipOffers = player.Offers.Count((SchoolOffer m) => m.ScholarshipOffer);
		if (scholarshipOffers > 1)
		{
			num2 -= scholarshipOffers - 1;
		}
		// The floor keeps interest at least 1 and the cast truncates any fraction.
		if (num2 < 1.0)
		{
			num2 = 1.0;
		}
		// Values above 95 are reset to 94 plus AppUtilities.RandomNext(0, 4), not to a fixed cap.
		if (num2 > 95.0)
		{
			num2 = 94.0 + AppUtilities.RandomNext(0, 4);
		}
		return (int)num2;
	}
	/// <summary>
	/// Combines distance, prestige appeal, depth, conference market and personality security into a
	/// multiplier on a school's points, then scales by star fit and adjustments.
	/// </summary>
	public static double CalculateRecruitingModifier(Team offeringTeam, Player recruit)
	{
		double result = 1.0;
		double distanceFactor = RecruitingService.GetDistanceFactor(offeringTeam, recruit);
		double prestigeAppeal = RecruitingService.GetPrestigeAppeal(offeringTeam, recruit);
		double depthFactor = RecruitingService.GetPositionDepthFactor(offeringTeam, recruit);
		double marketFactor = RecruitingService.GetConferenceMarketFactor(offeringTeam, recruit);
		double starMultiplier = RecruitingService.GetPrestigeStarMultiplier(offeringTeam, recruit);
		double securityBonus = RecruitingService.GetPersonalitySecurityBonus(offeringTeam, recruit);
		result += distanceFactor + prestigeAppeal + depthFactor + marketFactor + securityBonus;
		result *= starMultiplier;
		// Only a negative sum becomes 0.5; a star multiplier of 0 gives exactly 0, which passes
		// this check and stays 0 through the later multipliers.
		if (result < 0.0)
		{
			result = 0.5;
		}
		// Same-state schools gain 25%, out-of-reach prestige costs 30%, and human-managed teams
		// gain 8% before the staff modifier.
		if (recruit.HighSchool.State == offeringTeam.State)
		{
			result *= 1.25;
		}
		if (RecruitingService.IsPrestigeOutOfReach(offeringTeam, recruit))
		{
			result *= 0.7;
		}
		if (!offeringTeam.CPURun && !offeringTeam.AutoRecruit)
		{
			result *= 1.08;
		}
		result *= offeringTeam.TeamStaff.GetRecruitingMod();
		return result;
	}
	/// <summary>
	/// Maps star rating and team prestige to a multiplier: stronger programs get more from low-star
	/// recruits, weaker ones less from high-star ones. Ratings outside 1 to 5 keep 1.0. Example: a
	/// 70-prestige team and a five-star recruit fall in the over-60 band and get 0.4.
	/// </summary>
	public static double GetPrestigeStarMultiplier(Team offeringTeam, Player recruit)
	{
		double result = 1.0;
		switch (recruit.StarRating)
		{
		// Teams above 90 keep 1.0 for five-star recruits; 60 or below get 0.
		case 5:
			if (offeringTeam.Prestige <= 90)
			{
				if (offeringTeam.Prestige > 85)
				{
					result = 0.9;
				}
				else if (offeringTeam.Prestige > 80)
				{
					result = 0.8;
				}
				else if (offeringTeam.Prestige > 75)
				{
					result = 0.7;
				}
				else if (offeringTeam.Prestige > 70)
				{
					result = 0.6;
				}
				else if (offeringTeam.Prestige > 60)
				{
					result = 0.4;
				}
				else
				{
					result = 0.0;
				}
			}
			break;
		// Four-star recruits give 1.0 for prestige 71 to 90, 1.1 above 90, and 0 at 50 or below.
		case 4:
			if (offeringTeam.Prestige > 90)
			{
				result = 1.1;
			}
			else if (offeringTeam.Prestige <= 70)
			{
				if (offeringTeam.Prestige > 60)
				{
					result = 0.7;
				}
				else if (offeringTeam.Prestige > 50)
				{
					result = 0.4;
				}
				else
				{
					result = 0.0;
				}
			}
			break;
		// Three-star recruits keep 1.0 for prestige 56 to 70.
		case 3:
			if (offeringTeam.Prestige > 90)
			{
				result = 2.0;
			}
			else if (offeringTeam.Prestige > 80)
			{
				result = 1.3;
			}
			else if (offeringTeam.Prestige > 70)
			{
				result = 1.1;
			}
			else if (offeringTeam.Prestige <= 55)
			{
				if (offeringTeam.Prestige > 45)
				{
					result = 0.85;
				}
				else if (offeringTeam.Prestige > 35)
				{
					result = 0.4;
				}
				else
				{
					result = 0.0;
				}
			}
			break;
		// Two-star recruits keep 1.0 for prestige 46 to 60.
		case 2:
			if (offeringTeam.Prestige > 90)
			{
				result = 3.0;
			}
			else if (offeringTeam.Prestige > 80)
			{
				result = 1.8;
			}
			else if (offeringTeam.Prestige > 70)
			{
				result = 1.4;
			}
			else if (offeringTeam.Prestige > 60)
			{
				result = 1.2;
			}
			else if (offeringTeam.Prestige <= 45)
			{
				if (offeringTeam.Prestige > 35)
				{
					result = 0.85;
				}
				else
				{
					result = 0.5;
				}
			}
			break;
		// One-star recruits keep 1.0 for prestige 36 to 45.
		case 1:
			if (offeringTeam.Prestige > 90)
			{
				result = 5.0;
			}
			else if (offeringTeam.Prestige > 80)
			{
				result = 3.0;
			}
			else if (offeringTeam.Prestige > 70)
			{
				result = 2.0;
			}
			else if (offeringTeam.Prestige > 60)
			{
				result = 1.6;
			}
			else if (offeringTeam.Prestige > 45)
			{
				result = 1.2;
			}
			else if (offeringTeam.Prestige <= 35)
			{
				result = 0.9;
			}
			break;
		}
		return result;
	}
	/// <summary>
	/// After week 6, for recruits below five stars, ranked teams get a small bonus: 3% for ranks
	/// under 5, 1% for 5 to 10, 0.5% for 11 to 25.
	/// </summary>
	public static double GetTeamRankBonus(Team offeringTeam, Player recruit)
	{
		double result = 1.0;
		int teamRank = offeringTeam.TeamRank;
		if (LeagueContext.GameSettings.CurrentWeek > 6 && recruit.StarRating != 5)
		{
			if (teamRank < 5)
			{
				result += 0.03;
			}
			else if (teamRank < 11)
			{
				result += 0.01;
			}
			else if (teamRank < 26)
			{
				result += 0.005;
			}
		}
		return result;
	}
	/// <summary>
	/// Adds half the offer's persistence scaled by the recruit's Security trait. Example:
	/// Persistence 4 and Security 70 give 2 * 0.7 = 1.4. Returns 0 when personalities are off or
	/// the school has no persistent offer.
	/// </summary>
	public static double GetPersonalitySecurityBonus(Team offeringTeam, Player recruit)
	{
		if (!LeagueContext.GameSettings.PersonalitiesEnabled)
		{
			return 0.0;
		}
		double result = 0.0;
		SchoolOffer schoolOffer = recruit.Offers.FirstOrDefault((SchoolOffer m) => m.School.TeamID == offeringTeam.TeamID);
		if (schoolOffer != null && schoolOffer.Persistence > 0)
		{
			double halfPersistence = schoolOffer.Persistence / 2.0;
			result += halfPersistence * recruit.Personality.Security / 100.0;
		}
		return result;
	}
	/// <summary>
	/// Returns true when the recruit ranks better than the team's prestige allows. Teams above 85
	/// use threshold 0 and are never out of reach for ranks from AssignRecruitRanks, which start at
	/// 1. Example: prestige 68 sets 270, so rank 150 is out of reach and rank 300 is not.
	/// </summary>
	public static bool IsPrestigeOutOfReach(Team offeringTeam, Player recruit)
	{
		int num = 0;
		if (offeringTeam.Prestige <= 85)
		{
			if (offeringTeam.Prestige > 80)
			{
				num = 20;
			}
			else if (offeringTeam.Prestige > 75)
			{
				num = 50;
			}
			else if (offeringTeam.Prestige > 70)
			{
				num = 100;
			}
			else if (offeringTeam.Prestige > 65)
			{
				num = 270;
			}
			else if (offeringTeam.Prestige > 60)
			{
				num = 450;
			}
			else if (offeringTeam.Prestige > 55)
			{
				num = 650;
			}
			else if (offeringTeam.Prestige > 50)
			{
				num = 950;
			}
			else if (offeringTeam.Prestige > 45)
			{
				num = 1300;
			}
			else if (offeringTeam.Prestige > 40)
			{
				num = 1500;
			}
			else
			{
				num = 1700;
			}
		}
		if (recruit.CurrentRecruitingRank < num)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Starts at 4.0 and subtracts for competition at the recruit's position on the roster and
	/// among committed targets, then scales and floors at 0.25.
	/// </summary>
	public static double GetPositionDepthFactor(Team offeringTeam, Player recruit)
	{
		double result = 4.0;
		int notBetterCount = 0;
		foreach (Player current0 in offeringTeam.Players)
		{
			// Each better-rated player at the position costs 0.2 if Experience is above 2, or 0.4
			// if younger.
			if (current0.Position == recruit.Position && current0.PlayerRating > recruit.PlayerRating)
			{
				if (current0.Experience > 2)
				{
					result -= 0.2;
				}
				else
				{
					result -= 0.4;
				}
			}
			else if (current0.Position == recruit.Position)
			{
				notBetterCount++;
			}
		}
		int rosterCount = offeringTeam.Players.Count((Player w) => w.Position == recruit.Position);
		int targetCount = offeringTeam.RecruitingCenter.TargetPlayers.Count((TargetPlayer w) => w.Position == recruit.Position);
		int maxPositionCount = RecruitingClass.GetMaxPositionCount(recruit.Position);
		// Each not-better player beyond two costs 0.15, or 0.45 when roster plus targets at the
		// position exceed the maximum. Example: 5 such players on a crowded position cost 3 * 0.45
		// = 1.35.
		double extraCost = 0.15;
		if (rosterCount + targetCount > maxPositionCount)
		{
			extraCost = 0.45;
		}
		if (notBetterCount > 2)
		{
			result -= (notBetterCount - 2) * extraCost;
		}
		if (offeringTeam.RecruitingCenter.TargetPlayers != null)
		{
			// Only targets already committed to this team count: 0.6 for a better-ranked one at
			// the position, 0.3 otherwise.
			foreach (TargetPlayer current in offeringTeam.RecruitingCenter.TargetPlayers.Where((TargetPlayer m) => m.TeamID == offeringTeam.TeamID))
			{
				Player player = current.Player;
				if (player.Position == recruit.Position && player.CurrentRecruitingRank < recruit.CurrentRecruitingRank)
				{
					result -= 0.6;
				}
				else if (player.Position == recruit.Position)
				{
					result -= 0.3;
				}
			}
		}
		if (LeagueContext.GameSettings.PersonalitiesEnabled)
		{
			result *= recruit.Personality.PlayingTime / 100.0;
		}
		if (recruit.StarRating == 5)
		{
			result *= 1.1;
		}
		// Programs above 85 prestige scale up by 2 * (prestige - 80) / 100; prestige 90 gives
		// x1.2.
		if (offeringTeam.Prestige > 85)
		{
			result *= 1.0 + 2.0 * ((offeringTeam.Prestige - 80) / 100.0);
		}
		if (result < 0.25)
		{
			result = 0.25;
		}
		return result;
	}
	/// <summary>
	/// Scales prestige by the recruit's Prestige trait (60 with personalities off, floored at 0.4)
	/// over 33, then by tier. Example: trait 0.6 and prestige 88 give 0.6 * 88 / 33 = 1.6, times
	/// 1.3 = 2.08.
	/// </summary>
	public static double GetPrestigeAppeal(Team offeringTeam, Player recruit)
	{
		double num = (LeagueContext.GameSettings.PersonalitiesEnabled ? recruit.Personality.Prestige : 60) / 100.0;
		if (num < 0.4)
		{
			num = 0.4;
		}
		double num2 = num * offeringTeam.Prestige / 33.0;
		if (offeringTeam.Prestige > 90)
		{
			num2 *= 1.5;
		}
		else if (offeringTeam.Prestige > 85)
		{
			num2 *= 1.3;
		}
		else if (offeringTeam.Prestige > 80)
		{
			num2 *= 1.15;
		}
		else if (offeringTeam.Prestige < 50)
		{
			num2 *= 0.9;
		}
		return num2;
	}
	/// <summary>
	/// Rewards schools near the recruit's high school, with bands widened by team prestige and
	/// weighted by the CloseToHome trait (60 with personalities off, floored at 0.4). Example:
	/// prestige 80, 250 miles, trait 0.6 falls under 280 and gives 1 + 0.6 * 1.5 = 1.9.
	/// </summary>
	public static double GetDistanceFactor(Team offeringTeam, Player recruit)
	{
		double result = 1.0;
		// GeoDistance.Miles takes longitude before latitude for both points.
		double num = GeoDistance.Miles(recruit.HighSchool.Longitude, recruit.HighSchool.Latitude, offeringTeam.Longitude, offeringTeam.Latitude);
		double num2 = (LeagueContext.GameSettings.PersonalitiesEnabled ? recruit.Personality.CloseToHome : 60) / 100.0;
		if (num2 < 0.4)
		{
			num2 = 0.4;
		}
		if (num < 100 + offeringTeam.Prestige)
		{
			result += num2 * 2.5;
		}
		else if (num < 200 + offeringTeam.Prestige)
		{
			result += num2 * 1.5;
		}
		else if (num < 300 + offeringTeam.Prestige)
		{
			result += num2 * 1.3;
		}
		else if (num < 400 + offeringTeam.Prestige)
		{
			result += num2 * 1.2;
		}
		else if (num < 500 + offeringTeam.Prestige)
		{
			result += num2 * 1.1;
		}
		else if (num < 600 + offeringTeam.Prestige)
		{
			result += num2 * 1.05;
		}
		else if (num < 700 + offeringTeam.Prestige)
		{
			result += num2;
		}
		else if (num < 800 + offeringTeam.Prestige)
		{
			result += num2 * 0.7;
		}
		else if (num < 1000 + offeringTeam.Prestige)
		{
			result += num2 * 0.5;
		}
		else if (num < 1200 + offeringTeam.Prestige)
		{
			result += num2 * 0.4;
		}
		else if (num < 1400 + offeringTeam.Prestige)
		{
			result += num2 * 0.2;
		}
		else if (num < 1600 + offeringTeam.Prestige)
		{
			result += num2 * 0.1;
		}
		else if (num < 2000.0)
		{
			result -= num2;
		}
		else if (num < 3000.0)
		{
			result -= num2 * 2.0;
		}
		else
		{
			result -= num2 * 3.0;
		}
		if (result < 0.0)
		{
			result = 0.01;
		}
		return result;
	}
	/// <summary>
	/// Returns conference prestige over 100 times one plus the MarketSize trait over 100. Example:
	/// ConfPrestige 75 and trait 60 give 0.75 * 1.6 = 1.2. A zero prestige triggers one
	/// Conference.UpdateConfPrestige and a second read.
	/// </summary>
	public static double GetConferenceMarketFactor(Team offeringTeam, Player recruit)
	{
		double factor = LeagueContext.GameSettings.Conferences.FirstOrDefault((Conference m) => m.Name == offeringTeam.Conference).ConfPrestige / 100.0;
		if (factor == 0.0)
		{
			Conference.UpdateConfPrestige();
			factor = LeagueContext.GameSettings.Conferences.FirstOrDefault((Conference m) => m.Name == offeringTeam.Conference).ConfPrestige / 100.0;
		}
		factor *= 1.0 + (LeagueContext.GameSettings.PersonalitiesEnabled ? recruit.Personality.MarketSize : 60) / 100.0;
		return factor;
	}
	/// <summary>
	/// Scores each player, converts scores to ranks from 1 (best), and assigns stars from the
	/// ranks.
	/// </summary>
	public static void AssignRecruitRanks(List<Player> passedRecruits)
	{
		List<List<Player>> list = new List<List<Player>>();
		// When any player has nonzero experience, ranks are computed separately for each
		// experience 0 to 4; other experience values get no rank. Otherwise the whole list is one
		// group.
		if (passedRecruits.FirstOrDefault((Player m) => m.Experience != 0) != null)
		{
			int i = 0;
			while (i < 5)
			{
				int experience = i;
				List<Player> item = (from m in passedRecruits
				where m.Experience == experience
				select m).ToList<Player>();
				list.Add(item);
				i++;
			}
		}
		else
		{
			list.Add(passedRecruits);
		}
		foreach (List<Player> current in list)
		{
			foreach (Player current2 in current)
			{
				// When the roll is below 98 the score is PlayerValue + 5 * PlayerRating plus up to
				// 20, scaled by position. Example: a WR scoring 500 becomes 480. Other rolls use a
				// wider random spread.
				if (AppUtilities.RandomNext(1, 100) < 98)
				{
					current2.CurrentRecruitingRank = (int)(current2.PlayerValue + current2.PlayerRating * 5) + AppUtilities.RandomNext(0, 20);
					if (current2.Position == Position.WR)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 0.96);
					}
					else if (current2.Position == Position.RB)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 0.97);
					}
					else if (current2.Position == Position.SS)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 0.98);
					}
					else if (current2.Position == Position.TE)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 0.99);
					}
					else if (current2.Position == Position.DE)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 1.02);
					}
					else if (current2.Position == Position.FB)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 1.05);
					}
					else if (current2.Position == Position.DT)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 1.01);
					}
					else if (current2.Position == Position.G)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 1.02);
					}
					else if (current2.Position == Position.T)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 1.02);
					}
					else if (current2.Position == Position.K || current2.Position == Position.P)
					{
						current2.CurrentRecruitingRank = (int)(current2.CurrentRecruitingRank * 0.9);
					}
				}
				else
				{
					current2.CurrentRecruitingRank = (int)(current2.PlayerValue + current2.PlayerRating * 4 - 50.0) + AppUtilities.RandomNext(0, 100);
				}
			}
			// Sorting descending and taking each player's index plus one makes the highest score
			// rank 1; distinct objects give every player a distinct rank.
			List<Player> byRank = (from y in current
			orderby y.CurrentRecruitingRank descending
			select y).ToList<Player>();
			foreach (Player current3 in current)
			{
				current3.CurrentRecruitingRank = byRank.IndexOf(current3) + 1;
			}
			foreach (Player current4 in current)
			{
				// The five-star cutoff is drawn per player, so ranks around 30 to 50 may or may
				// not be five-star. Example: rank 40 is five-star only if its own draw exceeds 40.
				int fiveStarCutoff = AppUtilities.RandomNext(30, 50);
				if (current4.CurrentRecruitingRank < fiveStarCutoff)
				{
					current4.StarRating = 5;
				}
				else if (current4.CurrentRecruitingRank < 300)
				{
					current4.StarRating = 4;
				}
				else if (current4.CurrentRecruitingRank < 2250)
				{
					current4.StarRating = 3;
				}
				else if (current4.CurrentRecruitingRank < 3250)
				{
					current4.StarRating = 2;
				}
				else
				{
					current4.StarRating = 1;
				}
				current4.AssignFlags();
			}
		}
	}
	public static void LogRecruitClassStats(List<Player> pl)
	{
		List<Player> list = (from l in pl
		where l.StarRating == 5
		select l).ToList<Player>();
		List<Player> list2 = (from m in pl
		where m.StarRating == 4
		select m).ToList<Player>();
		List<Player> list3 = (from o in pl
		where o.StarRating == 3
		select o).ToList<Player>();
		List<Player> list4 = (from p in pl
		where p.StarRating == 2
		select p).ToList<Player>();
		List<Player> list5 = (from r in pl
		where r.StarRating == 1
		select r).ToList<Player>();
		int num = list.Sum((Player s) => s.AbsolutePlayerRating) / list.Count;
		int num2 = list2.Sum((Player t) => t.AbsolutePlayerRating) / list2.Count;
		int num3 = list3.Sum((Player u) => u.AbsolutePlayerRating) / list3.Count;
		int num4 = list4.Sum((Player v) => v.AbsolutePlayerRating) / list4.Count;
		int num5 = list5.Sum((Player w) => w.AbsolutePlayerRating) / list5.Count;
	}
	/// <summary>
	/// Grants scouting points, then updates recruiting points, for every team.
	/// </summary>
	public static void RefreshRecruitingCenters()
	{
		foreach (Team current in LeagueContext.GameSettings.Teams)
		{
			current.RecruitingCenter.GetNewScoutPoints(current);
			current.RecruitingCenter.UpdateRctPts(current);
		}
	}
	/// <summary>
	/// Same as RefreshRecruitingCenters but with recruiting points updated before scouting points
	/// are granted.
	/// </summary>
	public static void RefreshRecruitingCentersInReverse()
	{
		foreach (Team current in LeagueContext.GameSettings.Teams)
		{
			current.RecruitingCenter.UpdateRctPts(current);
			current.RecruitingCenter.GetNewScoutPoints(current);
		}
	}
	/// <summary>
	/// Empties every team's target list; players' SchoolOffers are not touched here.
	/// </summary>
	public static void ClearAllTargetPlayers()
	{
		foreach (Team current in LeagueContext.GameSettings.Teams)
		{
			current.RecruitingCenter.TargetPlayers.Clear();
		}
	}
	/// <summary>
	/// Replaces the class, drops targets that point at the previous class, ranks and stars the new
	/// recruits, and only then refreshes the recruiting centers.
	/// </summary>
	public static void GenerateNewRecruitingClass()
	{
		LeagueContext.GameSettings.RecruitingClass = new RecruitingClass(StringTable.esa(940077598), LeagueContext.GameSettings.CurrentSeason);
		RecruitingService.ClearAllTargetPlayers();
		RecruitingService.AssignRecruitRanks(LeagueContext.GameSettings.RecruitingClass.Recruits);
		RecruitingService.RefreshRecruitingCenters();
	}
	public static void ApplyScoutingPoints(Team team)
	{
		// Schedules interviews for uncommitted scholarship targets at 5 points each while the pool
		// holds more than 5.
		foreach (TargetPlayer current in team.RecruitingCenter.TargetPlayers.Where((TargetPlayer l) => !l.Committed && l.ScholarshipOffer))
		{
			if (team.RecruitingCenter.ScoutingPoints > 5 && current.Interview != InterviewStatus.Completed && current.Interview != InterviewStatus.Scheduled)
			{
				current.Interview = InterviewStatus.Scheduled;
				team.RecruitingCenter.ScoutingPoints -= 5;
			}
		}
		// Then spreads the remaining pool over uncommitted targets with points, giving each what
		// its report still needs. Example: 12 points in the pool and a report 3 short sets SctPts
		// to 3 and leaves 9.
		foreach (TargetPlayer current2 in team.RecruitingCenter.TargetPlayers.Where((TargetPlayer m) => !m.Committed && m.RctPts > 0))
		{
			if (current2.ScoutReport == null)
			{
				ScoutReport.UpdateScoutReport(current2);
			}
			if (team.RecruitingCenter.ScoutingPoints > 0 && current2.ScoutReport.PointsUsed < ScoutReport.FullReportPoints)
			{
				int num = Math.Min(team.RecruitingCenter.ScoutingPoints, ScoutReport.FullReportPoints - current2.ScoutReport.PointsUsed);
				current2.SctPts = num;
				team.RecruitingCenter.ScoutingPoints -= num;
			}
		}
	}
	/// <summary>
	/// Used as a sort weight in RunAutoRecruiting, where smaller sorts first: crowded positions get
	/// 1.2, positions short by more than 2 get 0.8, and short ones 0.9. Example: rank 300 at a
	/// badly short position sorts as 240.
	/// </summary>
	public static double GetPositionNeedMultiplier(Team team, Position position)
	{
		double result = 1.0;
		int offeredCount = team.RecruitingCenter.TargetPlayers.Count((TargetPlayer y) => y.Position == position && y.ScholarshipOffer);
		int youngCount = team.Players.Count((Player m) => m.Position == position && m.Experience < 3);
		int total = offeredCount + youngCount;
		if (total > RecruitingClass.GetMaxPositionCount(position))
		{
			result = 1.2;
		}
		else if (total < RecruitingClass.GetMinPositionCount(position) - 2)
		{
			result = 0.8;
		}
		else if (total < RecruitingClass.GetMinPositionCount(position))
		{
			result = 0.9;
		}
		return result;
	}
	/// <summary>
	/// First drops weak targets, then places scholarship offers through several routes until free
	/// scholarships run out or the rank floor is exhausted.
	/// </summary>
	public static void RunAutoRecruiting(Team team)
	{
		List<TargetPlayer> list = new List<TargetPlayer>();
		foreach (TargetPlayer current in team.RecruitingCenter.TargetPlayers)
		{
			Player player = current.Player;
			if (player != null)
			{
				// Only targets ranked worse than 100 are dropped: when interest is under 70 and
				// another school's is above 90, when an active rival is more than 40 prestige
				// higher, or when interest is under 50. Committed targets and those on this team
				// stay.
				if (player.CurrentRecruitingRank > 100)
				{
					if (current.Interest < 70.0 && player.Offers.Find((SchoolOffer m) => m.Interest > 90) != null)
					{
						if (!current.Committed && current.TeamID != team.TeamID)
						{
							current.RctPts = 0;
							current.ScholarshipOffer = false;
							list.Add(current);
						}
					}
					else if (player.Offers.Find((SchoolOffer m) => m.ActiveRecruiting && m.School.Prestige - 40 > team.Prestige) != null)
					{
						if (!current.Committed && current.TeamID != team.TeamID)
						{
							current.RctPts = 0;
							current.ScholarshipOffer = false;
							list.Add(current);
						}
					}
					else if (current.Interest < 50.0 && !current.Committed && current.TeamID != team.TeamID)
					{
						current.RctPts = 0;
						current.ScholarshipOffer = false;
						list.Add(current);
					}
				}
			}
		}
		if (list.Count > 0)
		{
			foreach (TargetPlayer current2 in list)
			{
				Player player2 = current2.Player;
				// A dropped target stays in the list with no points and no scholarship, but this
				// team's offer is removed from the player.
				player2.Offers.Remove(player2.Offers.FirstOrDefault((SchoolOffer m) => m.School.TeamID == team.TeamID));
			}
			team.RecruitingCenter.UpdateRctPts(team);
		}
		int num = 0;
		// The rank floor is 0 for teams above 85 prestige and rises as prestige falls. Example:
		// prestige 72 gives 200 - AppUtilities.RandomNext(0, 80).
		if (team.Prestige <= 85)
		{
			if (team.Prestige > 80)
			{
				num = 70 - AppUtilities.RandomNext(0, 30);
			}
			else if (team.Prestige > 75)
			{
				num = 100 - AppUtilities.RandomNext(0, 40);
			}
			else if (team.Prestige > 70)
			{
				num = 200 - AppUtilities.RandomNext(0, 80);
			}
			else if (team.Prestige > 65)
			{
				num = 400 - AppUtilities.RandomNext(0, 100);
			}
			else if (team.Prestige > 60)
			{
				num = 800 - AppUtilities.RandomNext(0, 200);
			}
			else if (team.Prestige > 55)
			{
				num = 1100 - AppUtilities.RandomNext(0, 200);
			}
			else if (team.Prestige > 50)
			{
				num = 1700 - AppUtilities.RandomNext(0, 200);
			}
			else if (team.Prestige > 45)
			{
				num = 2100 - AppUtilities.RandomNext(0, 300);
			}
			else if (team.Prestige > 40)
			{
				num = 2400 - AppUtilities.RandomNext(0, 300);
			}
			else
			{
				num = 2700 - AppUtilities.RandomNext(0, 200);
			}
		}
		// The search radius in miles widens with the week: 800, 1500 after week 7, 3000 after 13,
		// 5000 after 15.
		int searchRadius = 800;
		if (LeagueContext.GameSettings.CurrentWeek > 7)
		{
			searchRadius = 1500;
		}
		if (LeagueContext.GameSettings.CurrentWeek > 13)
		{
			searchRadius = 3000;
		}
		if (LeagueContext.GameSettings.CurrentWeek > 15)
		{
			searchRadius = 5000;
		}
		// Transfers leaving this team are excluded from its pool.
		List<Player> allPlayers = LeagueContext.GameSettings.RecruitingClass.Recruits.Concat(LeagueContext.GameSettings.Transfers.Where((Player m) => m.PreviousTeamID != team.TeamID)).ToList<Player>();
		// Candidates are unsigned, inside the radius and ranked past the floor, sorted by rank
		// times 0.8 for transfers times position need, capped at 2000. Example: a transfer ranked
		// 500 at a badly short position sorts as 320, ahead of a neutral recruit ranked 350.
		List<Player> list2 = (from m in allPlayers
		where GeoDistance.Miles(m.HighSchool.Longitude, m.HighSchool.Latitude, team.Longitude, team.Latitude) < searchRadius && m.CurrentRecruitingRank > num && m.TeamID == 0
		orderby m.CurrentRecruitingRank * (m.Transfer ? 0.8 : 1.0) * RecruitingService.GetPositionNeedMultiplier(team, m.Position)
		select m).Take(2000).ToList<Player>();
		bool floorExhausted = false;
		// Each pass runs every offer route again; the loop stops when FreeScholarShips reaches 0
		// or the floor passes 5000 in the fallback route.
		while (team.FreeScholarShips > 0 && !floorExhausted)
		{
			// Points per offer are the weekly budget capped at 10.
			int num3 = RecruitingService.GetWeeklyRecruitingBudget(team);
			if (num3 > 10)
			{
				num3 = 10;
			}
			// Teams above 82 prestige offer every unsigned top-100 prospect in their state, then
			// those within 500 miles, and after week 7 those within 1500 miles with no scholarship
			// offer yet, without duplicates.
			if (team.Prestige > 82)
			{
				List<Player> list3 = (from m in allPlayers
				where m.CurrentRecruitingRank < 101 && m.TeamID == 0 && m.HighSchool.State == team.State
				select m).OrderBy((Player p) => p.CurrentRecruitingRank).ToList<Player>();
				List<Player> list4 = (from m in allPlayers
				where GeoDistance.Miles(m.HighSchool.Longitude, m.HighSchool.Latitude, team.Longitude, team.Latitude) < 500.0 && m.CurrentRecruitingRank < 101 && m.TeamID == 0
				orderby m.CurrentRecruitingRank
				select m).ToList<Player>();
				foreach (Player current3 in list4)
				{
					if (!list3.Any((Player m) => m.PlayerID == current3.PlayerID))
					{
						list3.Add(current3);
					}
				}
				if (LeagueContext.GameSettings.CurrentWeek > 7)
				{
					List<Player> list5 = (from m in allPlayers
					where GeoDistance.Miles(m.HighSchool.Longitude, m.HighSchool.Latitude, team.Longitude, team.Latitude) < 1500.0 && m.CurrentRecruitingRank < 101 && m.TeamID == 0 && !m.Offers.Any((SchoolOffer o) => o.ScholarshipOffer)
					orderby m.CurrentRecruitingRank
					select m).ToList<Player>();
					if (list5.Count > 0)
					{
						foreach (Player current4 in list5)
						{
							if (!list3.Any((Player m) => m.PlayerID == current4.PlayerID))
							{
								list3.Add(current4);
							}
						}
					}
				}
				foreach (Player current5 in list3)
				{
					if (team.FreeScholarShips > 0)
					{
						int num4 = 0;
						TargetPlayer targetPlayer = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == current5.PlayerID);
						if (targetPlayer != null)
						{
							// Passing the target's current SctPts makes AddOrUpdateOffer move no
							// scouting points.
							num4 = targetPlayer.SctPts;
						}
						RecruitingService.AddOrUpdateOffer(team, current5, num3, num4, true);
						team.RecruitingCenter.UpdateRctPts(team);
					}
				}
			}
			List<Position> list6 = new List<Position>();
			Position[] array = AppUtilities.AllPositions;
			for (int i = 0; i < array.Length; i++)
			{
				Position position = array[i];
				int num6 = team.RecruitingCenter.TargetPlayers.Count((TargetPlayer m) => m.Position == position && m.ScholarshipOffer);
				int num7 = team.Players.Count((Player m) => m.Position == position && m.Experience < 3);
				// A position short by more than 2 is listed twice and gets two tries; one merely
				// below the minimum is listed once.
				if (num6 + num7 < RecruitingClass.GetMinPositionCount(position) - 2)
				{
					list6.Add(position);
				}
				if (num6 + num7 < RecruitingClass.GetMinPositionCount(position))
				{
					list6.Add(position);
				}
			}
			if (list6.Count > 0)
			{
				foreach (Position position in list6)
				{
					if (position != Position.None)
					{
						// The first in-state, untargeted candidate in sort order is preferred;
						// otherwise one is picked at random from the first 10 untargeted
						// candidates at the position.
						Player player4 = list2.FirstOrDefault((Player p) => p.Position == position && p.HighSchool.State == team.State && !team.RecruitingCenter.TargetPlayers.Exists((TargetPlayer f) => f.PlayerID == p.PlayerID));
						if (player4 != null)
						{
							int num8 = 0;
							TargetPlayer targetPlayer3 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player4.PlayerID);
							if (targetPlayer3 != null)
							{
								num8 = targetPlayer3.SctPts;
							}
							RecruitingService.AddOrUpdateOffer(team, player4, num3, num8, true);
							team.RecruitingCenter.UpdateRctPts(team);
						}
						else
						{
							List<Player> list7 = (from p in list2
							where p.Position == position && !team.RecruitingCenter.TargetPlayers.Exists((TargetPlayer f) => f.PlayerID == p.PlayerID)
							select p).Take(10).ToList<Player>();
							if (list7.Count > 0)
							{
								player4 = list7[AppUtilities.RandomNext(0, list7.Count - 1)];
								if (player4 != null)
								{
									int num9 = 0;
									TargetPlayer targetPlayer4 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player4.PlayerID);
									if (targetPlayer4 != null)
									{
										num9 = targetPlayer4.SctPts;
									}
									RecruitingService.AddOrUpdateOffer(team, player4, num3, num9, true);
									team.RecruitingCenter.UpdateRctPts(team);
								}
							}
						}
					}
				}
			}
			// In-state candidates are offered within a rank band above the floor of width 350 up
			// to week 7, 450 in weeks 8 to 10, 550 in weeks 11 to 13, and 750 later. Example:
			// floor 200 in week 9 covers ranks 201 to 649.
			int num10 = 1;
			if (LeagueContext.GameSettings.CurrentWeek > 7 && LeagueContext.GameSettings.CurrentWeek < 11)
			{
				num10 = 2;
			}
			else if (LeagueContext.GameSettings.CurrentWeek > 10 && LeagueContext.GameSettings.CurrentWeek < 14)
			{
				num10 = 3;
			}
			else if (LeagueContext.GameSettings.CurrentWeek > 13)
			{
				num10 = 5;
			}
			foreach (Player current7 in list2)
			{
				if (team.RecruitingCenter.TargetPlayers.Find((TargetPlayer m) => m.PlayerID == current7.PlayerID) == null && current7.CurrentRecruitingRank > num && current7.CurrentRecruitingRank < num + (num10 * 100 + 250) && current7.HighSchool.State == team.State && team.FreeScholarShips > 0)
				{
					int num11 = 0;
					TargetPlayer targetPlayer5 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == current7.PlayerID);
					if (targetPlayer5 != null)
					{
						num11 = targetPlayer5.SctPts;
					}
					RecruitingService.AddOrUpdateOffer(team, current7, num3, num11, true);
					team.RecruitingCenter.UpdateRctPts(team);
				}
			}
			// After week 9, teams above 80 prestige offer 10 points to the first unsigned four- or
			// five-star prospect with fewer than two scholarship offers.
			if (LeagueContext.GameSettings.CurrentWeek > 9 && team.Prestige > 80)
			{
				Player player5 = allPlayers.FirstOrDefault((Player p) => p.TeamID == 0 && p.StarRating > 3 && p.Offers.Count((SchoolOffer c) => c.ScholarshipOffer) < 2);
				if (player5 != null)
				{
					int num12 = 0;
					TargetPlayer targetPlayer6 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player5.PlayerID);
					if (targetPlayer6 != null)
					{
						num12 = targetPlayer6.SctPts;
					}
					RecruitingService.AddOrUpdateOffer(team, player5, 10, num12, true);
					team.RecruitingCenter.UpdateRctPts(team);
				}
			}
			if (list2.Count > 0)
			{
				if (team.FreeScholarShips > 0)
				{
					List<Player> list8 = (from p in list2
					orderby p.CurrentRecruitingRank
					select p).Take(150).ToList<Player>();
					// A random pick from the best 150 candidates by rank is removed from the list,
					// so this route does not pick it again.
					Player player6 = list8[AppUtilities.RandomNext(0, list8.Count - 1)];
					int num13 = 0;
					TargetPlayer targetPlayer7 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player6.PlayerID);
					if (targetPlayer7 != null)
					{
						num13 = targetPlayer7.SctPts;
					}
					RecruitingService.AddOrUpdateOffer(team, player6, num3, num13, true);
					list2.Remove(player6);
					team.RecruitingCenter.UpdateRctPts(team);
				}
			}
			else if (team.FreeScholarShips > 0)
			{
				// With no candidates left, the first unsigned prospect past the floor within 2000
				// miles, not K, P, FB or TE, and without this team's scholarship is tried; if none
				// exists the floor rises by 50.
				Player player7 = allPlayers.FirstOrDefault((Player p) => p.CurrentRecruitingRank > num && p.Position != Position.K && p.Position != Position.P && p.Position != Position.FB && p.Position != Position.TE && GeoDistance.Miles(p.HighSchool.Longitude, p.HighSchool.Latitude, team.Longitude, team.Latitude) < 2000.0 && p.TeamID == 0 && !team.RecruitingCenter.TargetPlayers.Any((TargetPlayer f) => f.PlayerID == p.PlayerID && f.ScholarshipOffer));
				if (player7 != null)
				{
					int num14 = 0;
					TargetPlayer targetPlayer8 = team.RecruitingCenter.TargetPlayers.FirstOrDefault((TargetPlayer m) => m.PlayerID == player7.PlayerID);
					if (targetPlayer8 != null)
					{
						num14 = targetPlayer8.SctPts;
					}
					RecruitingService.AddOrUpdateOffer(team, player7, num3, num14, true);
					team.RecruitingCenter.UpdateRctPts(team);
				}
				else
				{
					num += 50;
					if (num > 5000)
					{
						floorExhausted = true;
					}
				}
			}
		}
	}
	/// <summary>
	/// Lists positions where roster plus targets fall below the minimum; such a position is added
	/// twice, except K or P with fewer than two, which is added once.
	/// </summary>
	public static List<Position> GetUnderstaffedPositions(Team team)
	{
		List<Position> list = new List<Position>();
		Position[] array = AppUtilities.AllPositions;
		for (int i = 0; i < array.Length; i++)
		{
			Position position = array[i];
			if (position != Position.None)
			{
				int num = team.Players.Count((Player m) => m.Position == position);
				if (team.RecruitingCenter.TargetPlayers.Count > 0)
				{
					num += team.RecruitingCenter.TargetPlayers.Count((TargetPlayer m) => m.Player.Position == position);
				}
				if (num < RecruitingClass.GetMinPositionCount(position))
				{
					if (position == Position.K || position == Position.P)
					{
						if (num < 2)
						{
							list.Add(position);
							continue;
						}
					}
					if (num < RecruitingClass.GetMinPositionCount(position) + 2)
					{
						list.Add(position);
						list.Add(position);
					}
					else
					{
						list.Add(position);
					}
				}
			}
		}
		return list;
	}
	/// <summary>
	/// Divides the team's recruiting points across its openings. Example: 30 upperclassmen,
	/// prestige 60 and 20 staff points give 210 + 10 + 20 = 240; 12 seniors, 8 non-redshirt juniors
	/// and 5 open spots give 240 / 25 = 9 after integer division.
	/// </summary>
	public static int GetWeeklyRecruitingBudget(Team team)
	{
		int divisor = team.Players.Count((Player m) => m.Experience == 4);
		divisor += team.Players.Count((Player i) => i.Experience == 3 && !i.Redshirt);
		// At the start of the season and on signing day only open roster spots count as openings.
		if (LeagueContext.GameSettings.State == LeagueState.BeginningOfSeason || LeagueContext.GameSettings.State == LeagueState.SigningDay)
		{
			divisor = Team.ScholarshipLimit - team.Players.Count;
		}
		else
		{
			divisor += Team.ScholarshipLimit - team.Players.Count;
		}
		int upperclassmen = team.Players.Count((Player l) => l.Experience > 2);
		double points = upperclassmen * 7 + team.Prestige / 6;
		points += team.TeamStaff.GetStaffRctPts();
		return (int)points / divisor;
	}
	/// <summary>
	/// Scheduling costs the same 5 scouting points that ApplyScoutingPoints charges.
	/// </summary>
	public static void ScheduleInterview(TargetPlayer targetPlayer, Team team)
	{
		targetPlayer.Interview = InterviewStatus.Scheduled;
		team.RecruitingCenter.ScoutingPoints -= 5;
	}
	/// <summary>
	/// Cancelling sets the status to None and returns 5 points whatever the previous status was.
	/// </summary>
	public static void CancelInterview(TargetPlayer targetPlayer, Team team)
	{
		targetPlayer.Interview = InterviewStatus.None;
		team.RecruitingCenter.ScoutingPoints += 5;
	}
}
