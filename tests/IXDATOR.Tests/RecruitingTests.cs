/*
 * Exercises RecruitingService: generating and ranking a class, adding and changing offers with
 * their scouting-point cost, the weekly run, commitments and signing, interviews and
 * auto-scouting, and the factors that make up an offer's recruiting modifier. The service's
 * methods take no league, so a test can only act on the league it just created if the service
 * finds that league through shared state. NewRecruit fixes rank 5000 and three stars, which gives
 * the rank and star rules a known starting point before a test changes them. The expected numbers
 * are traced from each test's factors in its comments and asserts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class RecruitingTests
{
    /// <summary>The start league with a new recruiting class; the first team is the user's.</summary>
    static League NewLeagueWithClass()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        // GenerateNewRecruitingClass takes no league, so it has to run after the factory has made
        // the league it fills.
        RecruitingService.GenerateNewRecruitingClass();
        return league;
    }

    /// <summary>A generated recruit added to the class (a small new one when there is none), ranked last with three stars.</summary>
    static Player NewRecruit(League league, Position position)
    {
        // A class is created only when none exists, so repeated calls within one test add to the
        // same class.
        if (league.RecruitingClass == null)
        {
            league.RecruitingClass = new RecruitingClass();
        }
        Player recruit = PlayerGenerator.GenerateRecruit(position);
        // Rank 5000 places the recruit after every generated one, and the 3 stars are set directly
        // rather than derived from that rank.
        recruit.CurrentRecruitingRank = 5000;
        recruit.StarRating = 3;
        league.RecruitingClass.Recruits.Add(recruit);
        return recruit;
    }

    // Jobs

    [Fact]
    public void NewClassIsRankedStarredWithTargetsClearedAndCentresRefreshed()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        // A target with ID 1 left on the board must be cleared when the new class is made.
        team.RecruitingCenter.TargetPlayers.Add(new TargetPlayer { PlayerID = 1 });

        RecruitingService.GenerateNewRecruitingClass();

        var recruits = league.RecruitingClass.Recruits;
        // The ranks run exactly from 1 to the recruit count, each used once.
        Assert.Equal(Enumerable.Range(1, recruits.Count), recruits.Select(p => p.CurrentRecruitingRank).OrderBy(r => r));
        // Star bands by rank: below 30 gives five stars, 50 to 299 four, 300 to 2249 three, and
        // 3250 or more one; ranks 30 to 49 and 2250 to 3249 are left unchecked.
        Assert.All(recruits.Where(p => p.CurrentRecruitingRank < 30), p => Assert.Equal(5, p.StarRating));
        Assert.All(recruits.Where(p => p.CurrentRecruitingRank >= 50 && p.CurrentRecruitingRank < 300), p => Assert.Equal(4, p.StarRating));
        Assert.All(recruits.Where(p => p.CurrentRecruitingRank >= 300 && p.CurrentRecruitingRank < 2250), p => Assert.Equal(3, p.StarRating));
        Assert.All(recruits.Where(p => p.CurrentRecruitingRank >= 3250), p => Assert.Equal(1, p.StarRating));
        Assert.Empty(team.RecruitingCenter.TargetPlayers);
        // Scouting points are reset to the base plus the staff's recruiting points.
        Assert.Equal(RecruitingCenter.BaseScoutingPoints + team.TeamStaff.GetStaffRctPts(), team.RecruitingCenter.ScoutingPoints);
    }

    [Fact]
    public void OfferIsAddedThenUpdatedChargingAndRefundingScoutingPointsByTheChange()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        Player recruit = NewRecruit(league, Position.QB);
        team.RecruitingCenter.ScoutingPoints = 50;

        // The first call adds one target and one offer, charges the 5 scouting points (50 to 45),
        // and enters the 10 recruiting points as 10 times the offer's modifier, halved.
        RecruitingService.AddOrUpdateOffer(team, recruit, 10, 5, true);
        TargetPlayer target = Assert.Single(team.RecruitingCenter.TargetPlayers);
        SchoolOffer offer = Assert.Single(recruit.Offers);
        Assert.Equal(45, team.RecruitingCenter.ScoutingPoints);
        Assert.Equal(InterviewStatus.None, target.Interview);
        Assert.Equal(10 * offer.Modifier / 2.0, offer.RctPts, 6);
        Assert.True(offer.ActiveRecruiting && offer.ScholarshipOffer);

        // Raising scouting from 5 to 8 charges only the 3-point difference (45 to 42); zero
        // recruiting points and no scholarship clear the points and make the offer inactive on
        // both the offer and the target.
        RecruitingService.AddOrUpdateOffer(team, recruit, 0, 8, false);
        Assert.Equal(42, team.RecruitingCenter.ScoutingPoints);
        Assert.Same(offer, Assert.Single(recruit.Offers));
        Assert.Equal(0.0, offer.RctPts);
        Assert.False(offer.ActiveRecruiting || offer.ScholarshipOffer || target.ScholarshipOffer);

        // Lowering scouting from 8 to 2 refunds 6 points, giving 48.
        RecruitingService.AddOrUpdateOffer(team, recruit, 0, 2, false);
        Assert.Equal(48, team.RecruitingCenter.ScoutingPoints);
        Assert.Equal(2, target.SctPts);

        // A null recruit is ignored and costs nothing.
        RecruitingService.AddOrUpdateOffer(team, null, 10, 5, true);
        Assert.Equal(48, team.RecruitingCenter.ScoutingPoints);
    }

    [Fact]
    public void WeeklyRunScoresOffersScoutsAndLetsTheComputerRecruit()
    {
        League league = NewLeagueWithClass();
        league.CurrentWeek = 2;
        Team user = league.Teams[0];
        user.AutoScout = true;
        user.RecruitingCenter.ScoutingPoints = 30;
        // The user's team has no quarterbacks, so a quarterback recruit sees open depth;
        // auto-scouting with 30 points lets the run schedule an interview.
        user.Players.RemoveAll(p => p.Position == Position.QB);
        Player recruit = NewRecruit(league, Position.QB);
        RecruitingService.AddOrUpdateOffer(user, recruit, 10, 0, true);
        SchoolOffer offer = recruit.Offers.Single(o => o.TeamID == user.TeamID);
        double before = offer.RctPts;

        RecruitingService.RunWeeklyRecruiting(null);

        TargetPlayer target = user.RecruitingCenter.TargetPlayers.Single();
        // Week 2 folds in a third of the points; no one signs while the weekly weight is 0.
        Assert.Equal(before + 10 * offer.Modifier / 3.0, offer.RctPts, 6);
        // Persistence goes from 0 to 1 after one weekly run.
        Assert.Equal(1, offer.Persistence);
        // The target's interest is the same as the offer's.
        Assert.Equal(offer.Interest, target.Interest);
        Assert.All(league.RecruitingClass.Recruits, p => Assert.Equal(0, p.TeamID));
        // Auto-scouting scheduled the interview and spent 20 points; the run completed both.
        Assert.Equal(InterviewStatus.Completed, target.Interview);
        Assert.Equal(0, target.SctPts);
        // A completed interview and a spent report leave a certainty of 100, with every evaluation
        // equal to the recruit's true attribute.
        Assert.Equal(100, target.ScoutReport.Certainty);
        Assert.All(target.ScoutReport.Evaluations, e => Assert.Equal(recruit.Attributes.Get(e.Attribute), e.Evaluation));
        Assert.Contains(user.Messages, m => m.Subject == string.Format(Constants.ScoutingReportSubject, target.NameAndPosition));
        // Every team run by the computer ends the week with at least one scholarship offer on its
        // board.
        Assert.All(league.Teams.Where(t => t.CPURun), t => Assert.Contains(t.RecruitingCenter.TargetPlayers, p => p.ScholarshipOffer));
        // All teams have their points refilled to base plus staff by the end of the run, so the 30
        // set above is gone.
        Assert.All(league.Teams, t => Assert.Equal(RecruitingCenter.BaseScoutingPoints + t.TeamStaff.GetStaffRctPts(), t.RecruitingCenter.ScoutingPoints));
    }

    [Fact]
    public void CommittingAPlayerClosesEveryBoardAndTopTenMakeTheNews()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team winner = league.Teams[0], loser = league.Teams[1];
        Player recruit = NewRecruit(league, Position.QB);
        RecruitingService.AddOrUpdateOffer(winner, recruit, 10, 0, true);
        RecruitingService.AddOrUpdateOffer(loser, recruit, 10, 0, true);
        // Rank 1 puts the commitment in the top ten, which creates the team news item.
        recruit.CurrentRecruitingRank = 1;

        // Committing closes the recruit on every board: the winner keeps its scholarship and 10
        // points, while the loser's target is marked committed, loses its points and scholarship,
        // and takes the winner's team ID.
        RecruitingService.CommitPlayerToTeam(recruit, recruit.Offers.Single(o => o.TeamID == winner.TeamID));

        Assert.Equal(winner.TeamID, recruit.TeamID);
        TargetPlayer won = winner.RecruitingCenter.TargetPlayers.Single(), lost = loser.RecruitingCenter.TargetPlayers.Single();
        Assert.True(won.Committed && won.ScholarshipOffer && won.RctPts == 10);
        Assert.True(lost.Committed && !lost.ScholarshipOffer && lost.RctPts == 0 && lost.SctPts == 0);
        Assert.Equal(winner.TeamID, lost.TeamID);
        Assert.Contains(league.NewsMessages, n => n.Type == NewsMessageType.TeamNews && n.TeamID == winner.TeamID);
    }

    [Fact]
    public void MenuRunsTheFinalWeekWhichSignsEveryEligibleRecruitForTheResultsPage()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        var window = new MainWindow();
        string title = window.Text;
        var recruiting = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "Recruiting");
        // The first Recruiting item creates the class.
        recruiting.DropDownItems[0].PerformClick();
        Assert.NotNull(league.RecruitingClass);
        league.CurrentWeek = league.NumberofWeeks;

        // The run is not awaited here; the loop below pumps messages until the second Recruiting
        // item is enabled again.
        window.RunRecruitingWeek();
        // The worker's end re-enables the item once the title is back.
        DateTime until = DateTime.Now.AddMinutes(2);
        // The sleep keeps the loop from spinning, and the two-minute limit turns a worker that
        // never finishes into failed asserts instead of a hung test.
        while (!recruiting.DropDownItems[1].Enabled && DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }

        Assert.Equal(title, window.Text);
        // Every recruit holding any scholarship offer has signed with a team that offered him one
        // and is on that team's roster.
        var offered = league.RecruitingClass.Recruits.Where(p => p.Offers.Any(o => o.ScholarshipOffer)).ToList();
        Assert.NotEmpty(offered);
        Assert.All(offered, p => Assert.True(p.Offers.Single(o => o.TeamID == p.TeamID).ScholarshipOffer));
        Assert.All(offered, p => Assert.Contains(p, p.Team.Players));
        Assert.Contains(league.NewsMessages, n => n.Type == NewsMessageType.Signed);
        // Class ranking 1 goes to the team with the highest ClassComposite.
        Team best = league.Teams.OrderByDescending(t => t.RecruitingCenter.ClassComposite).First();
        Assert.Equal(1, best.RecruitingCenter.ClassRanking);
        // The results page for the signing team lists the signed recruit.
        Assert.Contains(offered[0].ShortName, league.RecruitingResultsHTML(HtmlFormat.standard, false, offered[0].TeamID));
    }

    [Fact]
    public void ATransferWhoseOnlyOfferIsHisOldTeamsHasNoOfferToSignAndStaysUnsigned()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Player transfer = NewRecruit(league, Position.RB);
        transfer.Transfer = true;
        transfer.PreviousTeamID = league.Teams[3].TeamID;
        // Even with a scholarship and 50 points, the old team's offer does not make the transfer
        // sign.
        transfer.Offers.Add(new SchoolOffer { PlayerID = transfer.PlayerID, TeamID = transfer.PreviousTeamID, ScholarshipOffer = true, RctPts = 50 });
        // The call runs as a task with a ten-second limit, so a call that never returns fails the
        // test instead of stalling the run.
        var signing = System.Threading.Tasks.Task.Run(() => RecruitingService.UpdateOfferPoints(transfer));
        Assert.True(signing.Wait(TimeSpan.FromSeconds(10)));
        Assert.Equal(0, transfer.TeamID);
    }

    // Scouting and interviews

    [Fact]
    public void InterviewsAreScheduledAndCancelledForFivePoints()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        team.RecruitingCenter.ScoutingPoints = 20;
        var target = new TargetPlayer();

        // An interview costs 5 points: 20 drops to 15 when it is scheduled and goes back to 20
        // when it is cancelled.
        RecruitingService.ScheduleInterview(target, team);
        Assert.Equal(InterviewStatus.Scheduled, target.Interview);
        Assert.Equal(15, team.RecruitingCenter.ScoutingPoints);

        RecruitingService.CancelInterview(target, team);
        Assert.Equal(InterviewStatus.None, target.Interview);
        Assert.Equal(20, team.RecruitingCenter.ScoutingPoints);
    }

    [Fact]
    public void AutoScoutingNeedsMoreThanFivePointsForAnInterviewAndCapsAReportAtTwenty()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        Player first = NewRecruit(league, Position.QB), second = NewRecruit(league, Position.RB);
        RecruitingService.AddOrUpdateOffer(team, first, 5, 0, true);
        RecruitingService.AddOrUpdateOffer(team, second, 5, 0, true);
        TargetPlayer a = team.RecruitingCenter.TargetPlayers[0], b = team.RecruitingCenter.TargetPlayers[1];
        // b already has 14 points folded into its report, so it gets only 6 more to reach the cap
        // of 20, while a gets the full 20; two 5-point interviews make the spend 10 + 20 + 6 = 36
        // of the 40 points, leaving 4.
        b.SctPts = 14;
        ScoutReport.UpdateScoutReport(b);
        team.RecruitingCenter.ScoutingPoints = 40;

        RecruitingService.ApplyScoutingPoints(team);

        Assert.Equal(70, b.ScoutReport.Certainty);
        Assert.Equal(InterviewStatus.Scheduled, a.Interview);
        Assert.Equal(InterviewStatus.Scheduled, b.Interview);
        Assert.Equal(20, a.SctPts);
        Assert.Equal(6, b.SctPts);
        Assert.Equal(4, team.RecruitingCenter.ScoutingPoints);

        a.Interview = InterviewStatus.None;
        // With 4 points left, which is not more than five, no interview is scheduled again for a.
        RecruitingService.ApplyScoutingPoints(team);
        Assert.Equal(InterviewStatus.None, a.Interview);
    }

    // Offer interest and the modifier rules

    [Fact]
    public void OfferInterestRisesWithAScholarshipAndStaysWithinItsBounds()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.PersonalitiesEnabled = false;
        Team team = league.Teams[0];
        team.Prestige = 90;
        league.Conferences.Single(c => c.Name == team.Conference).ConfPrestige = 50;
        team.Players.RemoveAll(p => p.Position == Position.QB);
        Player recruit = NewRecruit(league, Position.QB);
        var offer = new SchoolOffer { TeamID = team.TeamID, Modifier = 1.2, LastPts = 10, RctPts = 30, Persistence = 2, ActiveRecruiting = true };

        // (9 + 20 + 3 + 3) * market 0.8 * 1.5 for few scholarship offers = 42, then -2 to +2.
        Assert.InRange(RecruitingService.CalculateOfferInterest(offer, recruit), 40, 44);
        offer.ScholarshipOffer = true;
        // Each case keeps the same spread of plus or minus 2 around a new centre: 48 with the
        // scholarship, and 38 once active recruiting stops.
        Assert.InRange(RecruitingService.CalculateOfferInterest(offer, recruit), 46, 50);
        offer.ActiveRecruiting = false;
        Assert.InRange(RecruitingService.CalculateOfferInterest(offer, recruit), 36, 40);
        offer.RctPts = 10000;
        // An enormous point total pushes interest to 94 to 98, still below 100.
        Assert.InRange(RecruitingService.CalculateOfferInterest(offer, recruit), 94, 98);
        offer.RctPts = offer.LastPts = offer.Persistence = 0;
        offer.Modifier = 0.1;
        team.Prestige = 60;
        recruit.CurrentRecruitingRank = 1;
        // With nothing earned, a modifier of 0.1 and a rank-1 recruit at prestige 60, interest
        // bottoms out at 1 or 2 rather than 0.
        Assert.InRange(RecruitingService.CalculateOfferInterest(offer, recruit), 1, 2);
    }

    [Fact]
    public void PrestigeDecidesStarMultiplierReachAndAppeal()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.PersonalitiesEnabled = false;
        Team team = league.Teams[0];
        Player recruit = NewRecruit(league, Position.QB);

        // Five-star multiplier by prestige: 95 gives 1.0, 88 gives 0.9 and 50 gives 0, while a
        // one-star recruit at prestige 50 gives 1.2.
        recruit.StarRating = 5;
        team.Prestige = 95;
        Assert.Equal(1.0, RecruitingService.GetPrestigeStarMultiplier(team, recruit));
        team.Prestige = 88;
        Assert.Equal(0.9, RecruitingService.GetPrestigeStarMultiplier(team, recruit));
        team.Prestige = 50;
        Assert.Equal(0.0, RecruitingService.GetPrestigeStarMultiplier(team, recruit));
        recruit.StarRating = 1;
        Assert.Equal(1.2, RecruitingService.GetPrestigeStarMultiplier(team, recruit));

        // Prestige 72 cannot reach rank 40 but can reach rank 150, and prestige 90 reaches rank 1.
        team.Prestige = 72;
        recruit.CurrentRecruitingRank = 40;
        Assert.True(RecruitingService.IsPrestigeOutOfReach(team, recruit));
        recruit.CurrentRecruitingRank = 150;
        Assert.False(RecruitingService.IsPrestigeOutOfReach(team, recruit));
        team.Prestige = 90;
        recruit.CurrentRecruitingRank = 1;
        Assert.False(RecruitingService.IsPrestigeOutOfReach(team, recruit));

        // 0.6 * 90 / 33 * 1.3; a personality below 40 counts as 40.
        Assert.Equal(0.6 * 90 / 33.0 * 1.3, RecruitingService.GetPrestigeAppeal(team, recruit), 6);
        league.PersonalitiesEnabled = true;
        recruit.Personality.Prestige = 10;
        // With personalities on, the 0.6 weight is replaced by the floored personality value over
        // 100, here 0.4.
        Assert.Equal(0.4 * 90 / 33.0 * 1.3, RecruitingService.GetPrestigeAppeal(team, recruit), 6);
    }

    [Fact]
    public void TeamRankBonusCountsAfterWeekSixExceptForFiveStars()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        Player recruit = NewRecruit(league, Position.QB);
        team.TeamRank = 3;
        recruit.StarRating = 4;

        // Week 6 gives no bonus; from week 7, rank 3 gives 1.03 and rank 20 gives 1.005, and a
        // five-star recruit ignores the team's rank.
        league.CurrentWeek = 6;
        Assert.Equal(1.0, RecruitingService.GetTeamRankBonus(team, recruit));
        league.CurrentWeek = 7;
        Assert.Equal(1.03, RecruitingService.GetTeamRankBonus(team, recruit), 6);
        team.TeamRank = 20;
        Assert.Equal(1.005, RecruitingService.GetTeamRankBonus(team, recruit), 6);
        recruit.StarRating = 5;
        Assert.Equal(1.0, RecruitingService.GetTeamRankBonus(team, recruit));
    }

    [Fact]
    public void DistanceFactorFallsWithMilesFromHome()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.PersonalitiesEnabled = false;
        Team team = league.Teams[0];
        Player recruit = NewRecruit(league, Position.QB);
        recruit.HighSchool.Latitude = team.Latitude;
        recruit.HighSchool.Longitude = team.Longitude;
        // At the same spot the factor is 1 + 0.6 * 2.5, the closest band.
        Assert.Equal(1.0 + 0.6 * 2.5, RecruitingService.GetDistanceFactor(team, recruit), 6);

        // About 1,280 miles at prestige 0 falls in the 1200-1400 band.
        team.Prestige = 0;
        recruit.HighSchool.Latitude = team.Latitude + 18.5;
        Assert.Equal(1.0 + 0.6 * 0.2, RecruitingService.GetDistanceFactor(team, recruit), 6);

        // Across the globe the factor would be negative: it becomes 0.01.
        recruit.HighSchool.Longitude = team.Longitude + 180;
        Assert.Equal(0.01, RecruitingService.GetDistanceFactor(team, recruit));

        league.PersonalitiesEnabled = true;
        recruit.Personality.CloseToHome = 100;
        recruit.HighSchool.Latitude = team.Latitude;
        recruit.HighSchool.Longitude = team.Longitude;
        // CloseToHome 100 replaces the 0.6 weight with 1.0: 1 + 1.0 * 2.5 = 3.5.
        Assert.Equal(3.5, RecruitingService.GetDistanceFactor(team, recruit), 6);
    }

    [Fact]
    public void DepthFactorFallsWithBetterPlayersAtThePositionAndPlayingTimeWish()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.PersonalitiesEnabled = false;
        Team team = league.Teams[0];
        team.Prestige = 60;
        team.Players.RemoveAll(p => p.Position == Position.QB);
        Player recruit = NewRecruit(league, Position.QB);
        // With no quarterbacks on the team the factor is 4.0.
        Assert.Equal(4.0, RecruitingService.GetPositionDepthFactor(team, recruit));

        for (int i = 0; i < 3; i++)
        {
            Player better = PlayerGenerator.Generate(Position.QB, PlayerClass.Senior);
            better.Skills.QB = 99;
            team.Players.Add(better);
        }
        // Three quarterbacks rated 99 ahead of the recruit lower it to 3.4.
        Assert.Equal(3.4, RecruitingService.GetPositionDepthFactor(team, recruit), 6);

        league.PersonalitiesEnabled = true;
        recruit.Personality.PlayingTime = 50;
        // PlayingTime 50 halves it to 1.7.
        Assert.Equal(1.7, RecruitingService.GetPositionDepthFactor(team, recruit), 6);
    }

    [Fact]
    public void ConferenceMarketFactorRecomputesAZeroPrestige()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.PersonalitiesEnabled = false;
        Team team = league.Teams[0];
        Conference conference = league.Conferences.Single(c => c.Name == team.Conference);
        // A zero ConfPrestige is recomputed as the integer average of the conference teams'
        // prestige and stored on the conference; the factor is that average over 100, times 1.6.
        conference.ConfPrestige = 0;
        int average = (int)league.Teams.Where(t => t.Conference == team.Conference).Average(t => t.Prestige);

        double factor = RecruitingService.GetConferenceMarketFactor(team, NewRecruit(league, Position.QB));

        Assert.Equal(average, conference.ConfPrestige);
        Assert.Equal(average / 100.0 * 1.6, factor, 6);
    }

    [Fact]
    public void PersonalitySecurityRewardsPersistenceOnlyWhenPersonalitiesAreOn()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[0];
        Player recruit = NewRecruit(league, Position.QB);
        recruit.Offers.Add(new SchoolOffer { TeamID = team.TeamID, Persistence = 4 });
        recruit.Personality.Security = 80;

        // Persistence 4 and Security 80 give 1.6; nothing turns personalities on before this
        // assert, so the start league has them on, and turning them off makes the bonus 0.
        Assert.Equal(1.6, RecruitingService.GetPersonalitySecurityBonus(team, recruit), 6);
        league.PersonalitiesEnabled = false;
        Assert.Equal(0.0, RecruitingService.GetPersonalitySecurityBonus(team, recruit));
    }

    [Fact]
    public void RecruitingModifierSumsTheFactorsAndAppliesHomeStateAndStaff()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[1];
        Player recruit = NewRecruit(league, Position.QB);
        // State "none" matches no team, so the first expectation has no home-state bonus.
        recruit.HighSchool.State = "none";
        double sum = 1.0 + RecruitingService.GetDistanceFactor(team, recruit) + RecruitingService.GetPrestigeAppeal(team, recruit) + RecruitingService.GetPositionDepthFactor(team, recruit) + RecruitingService.GetConferenceMarketFactor(team, recruit) + RecruitingService.GetPersonalitySecurityBonus(team, recruit);
        // The five factors plus 1 are summed, then scaled by the star multiplier, by 0.7 when the
        // recruit is out of reach, and by the staff's recruiting modifier.
        double expected = sum * RecruitingService.GetPrestigeStarMultiplier(team, recruit) * (RecruitingService.IsPrestigeOutOfReach(team, recruit) ? 0.7 : 1.0) * team.TeamStaff.GetRecruitingMod();

        Assert.Equal(expected, RecruitingService.CalculateRecruitingModifier(team, recruit), 6);
        // A recruit from the team's home state adds 25%, and a team the computer does not run adds
        // a further 8%.
        recruit.HighSchool.State = team.State;
        Assert.Equal(expected * 1.25, RecruitingService.CalculateRecruitingModifier(team, recruit), 6);
        team.CPURun = false;
        Assert.Equal(expected * 1.25 * 1.08, RecruitingService.CalculateRecruitingModifier(team, recruit), 6);
    }

    [Fact]
    public void RanksAreDrawnPerExperienceGroupWhenTransfersAreIncluded()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        // Rostered players with experience 0 and 1 make up two groups to be ranked.
        var players = league.Teams[0].Players.Where(p => p.Experience < 2).ToList();

        RecruitingService.AssignRecruitRanks(players);

        foreach (var group in players.GroupBy(p => p.Experience))
        {
            // Each experience group is ranked from 1 to its own size.
            Assert.Equal(Enumerable.Range(1, group.Count()), group.Select(p => p.CurrentRecruitingRank).OrderBy(r => r));
        }
    }

    [Fact]
    public void TopOfferPointsAreSharedOnATie()
    {
        var recruit = new Player();
        var a = new SchoolOffer { ScholarshipOffer = true, RctPts = 10 };
        var b = new SchoolOffer { ScholarshipOffer = true, RctPts = 10 };
        var c = new SchoolOffer { ScholarshipOffer = false, RctPts = 30 };
        recruit.Offers.AddRange(new[] { a, b, c });

        // Only scholarship offers compete, so a and b tie at 10 and both count as top, while c's
        // 30 points without a scholarship do not.
        Assert.True(RecruitingService.HasTopOfferPoints(a, recruit));
        Assert.True(RecruitingService.HasTopOfferPoints(b, recruit));
        Assert.False(RecruitingService.HasTopOfferPoints(c, recruit));
    }
}
