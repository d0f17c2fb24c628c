/*
 * Fills every control on a player's card from `currentPlayer` and `LeagueContext.GameSettings`.
 * `RefreshPlayerCard` first sorts the player into one of these cases: recruit, team member,
 * retired, or transfer. That choice sets the header colours and the year and status labels, and
 * later decides which recruiting and scouting panels are shown. Next it writes the position,
 * attribute and personality ratings as text and bars, then calls the form's report-card and stats
 * helpers. It then sets the watch-list buttons for the viewing team and the position and number
 * pickers for a player whose team is logged in. Form layout is suspended for the whole refresh and
 * resumed only at the very end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;

public sealed partial class PlayerCardForm : BaseForm
{
    /// <summary>
    /// Rebuilds the card for whatever `currentPlayer` holds now. It can run again on the same form
    /// for another player, so every control that a branch hides or fills must be set back in the
    /// other branches, or the previous player's state carries over.
    /// </summary>
    private void RefreshPlayerCard()
    {
        // Temporarily suspend form layout logic
        this.SuspendLayout();

        // The ID-setting button appears only when the game settings report a login; it does not
        // depend on which player is shown.
        cmdSetPlayerIDs.Visible = LeagueContext.GameSettings.LoggedIn;

        #region Form & Panel Stuff
        this.Text = "Player Information - " + currentPlayer.FullName;
        // For a number 7 quarterback this yields "7 <FULL NAME> (QB)", with the whole string
        // upper-cased.
        lblPlayerName.Text = string.Format("{0} {1} ({2})", currentPlayer.Number, currentPlayer.FullName, currentPlayer.Position).ToUpper();
        // These two flags carry the case found below into the year, status, recruiting-button and
        // scouting-report sections; `isReserve` is set only for retired players.
        bool isRecruit = false;
        bool isReserve = false;

        // Set logo and background colors according to player's team
        if ((LeagueContext.GameSettings.RecruitingClass != null) && (LeagueContext.GameSettings.RecruitingClass.Recruits != null) && (LeagueContext.GameSettings.RecruitingClass.GetRecruitById(currentPlayer.PlayerID) != null))
        {
            // Recruit!
            this.BackColor = Color.Black;
            // Reached only when the recruiting class, its recruit list and a recruit with this
            // `PlayerID` all exist; the `&&` chain stops at the first null, so `GetRecruitById` is
            // never called on a missing class. Because this test comes first, a recruit with a
            // nonzero `TeamID` still gets the recruit look.
            pnlLogo.BackColor = Color.Black;
            imgLogo.Visible = false;
            // Recruits have no team, so the header shows the high school and home town in place of
            // a team name.
            lblName.Text = currentPlayer.HighSchool.Name + " HS - " +
                currentPlayer.HomeTown;
            isRecruit = true;
            pnlTeamContent.Visible = false;
            pnlFFVContent.Visible = false;
        }
        else if (currentPlayer.TeamID != 0)
        {
            // A `TeamID` of 0 means the player is on no team. For any other value the team is
            // looked up four times by the same ID to copy its colour and large logo.
            this.BackColor = LeagueContext.GameSettings.GetTeamByID(currentPlayer.TeamID).TeamColor;
            pnlLogo.BackColor = LeagueContext.GameSettings.GetTeamByID(currentPlayer.TeamID).TeamColor;
            imgLogo.BackColor = LeagueContext.GameSettings.GetTeamByID(currentPlayer.TeamID).TeamColor;
            imgLogo.BackgroundImage = LeagueContext.GameSettings.GetTeamByID(currentPlayer.TeamID).TeamLogo_Large;
            imgLogo.Visible = true;
            lblName.Text = currentPlayer.TeamName;
            pnlTeamContent.Visible = true;
        }
        else if (LeagueContext.GameSettings.RetiredPlayers.Exists(a => a.PlayerID == currentPlayer.PlayerID))
        {
            // Retired players are matched by `PlayerID` in the retired list. They get the same
            // black header as recruits, but with "Retired Player" as the name.
            this.BackColor = Color.Black;
            pnlLogo.BackColor = Color.Black;
            imgLogo.BackColor = Color.Black;
            imgLogo.BackgroundImage = null;
            imgLogo.Visible = false;
            lblName.Text = "Retired Player";
            isReserve = true;
        }

        // Only a recruit's card hides the FFV panel; the next player shown gets it back.
        pnlFFVContent.Visible = !isRecruit;

        // Runs after the chain above, so a transfer with no team replaces whichever header that
        // chain set, including the retired one.
        if (currentPlayer.Transfer && currentPlayer.TeamID == 0)
        {
            this.BackColor = Color.Black;
            pnlLogo.BackColor = Color.Black;
            imgLogo.BackColor = Color.Black;
            imgLogo.BackgroundImage = null;
            imgLogo.Visible = false;
            lblName.Text = "Transfer Portal";
        }

        // Upper-casing is done once here, so every header source above (team name, school line,
        // fixed text) comes out in capitals.
        lblName.Text = lblName.Text.ToUpper();

        // Places the team label 5 pixels to the right of the name label; for example, Left 10 and
        // Width 200 put it at 215.
        lblName.Left = lblPlayerName.Left + lblPlayerName.Width + 5;
        lblAgeContent.Text = string.Format("{0}", currentPlayer.Age);
        // Year priority is recruit, then retired, then the player's own `DisplayYear`.
        if (isRecruit)
        {
            lblYear.Text = Constants.HighSchoolSenior;
        }
        else if (isReserve)
        {
            lblYear.Text = "Retired Player";
        }
        else
        {
            lblYear.Text = currentPlayer.DisplayYear;
        }
        lblHeightContent.Text = currentPlayer.HeightDisplay;
        lblWeightContent.Text = string.Format("{0}", currentPlayer.Weight);
        lblRankingContent.Text = currentPlayer.CurrentRecruitingRank.ToString();
        // A star rating of 1 shows the `StarPotential` text. Any other value is the number
        // followed by `StarSuffix`, so 4 gives "4" plus the suffix.
        lblStarRating.Text = currentPlayer.StarRating == 1 ? Constants.StarPotential : currentPlayer.StarRating + Constants.StarSuffix;
        // For a recruit who has not been interviewed, the scouting section below overwrites this
        // with the unknown-trait text.
        lblPlayerTraitContent.Text = AppUtilities.GetEnumValueDescription(currentPlayer.PlayerTraits);

        // Status Contents
        if (isReserve)
        {
            // Status priority is retired, recruit, injured, then OK; only the injured case uses a
            // red background.
            lblStatus.Visible = true;
            lblStatus.Text = "Retired Player";
            lblStatus.ForeColor = Color.White;
            lblStatus.BackColor = Color.Transparent;
        }
        else if (isRecruit)
        {
            lblStatus.Visible = true;
            lblStatus.Text = Constants.HighSchoolSenior;
            lblStatus.ForeColor = Color.White;
            lblStatus.BackColor = Color.Transparent;
        }
        else if (currentPlayer.InjurySeverity > 0)
        {
            // An injury severity above 0 shows "`InjuryStatus` - `InjuryDesc`"; a severity of 0 or
            // below falls through to the OK status.
            lblStatus.Visible = true;
            lblStatus.Text = currentPlayer.InjuryStatus + " - " +
            currentPlayer.InjuryDesc;
            lblStatus.ForeColor = Color.White;
            lblStatus.BackColor = Color.Red;
        }
        else
        {
            lblStatus.Visible = true;
            lblStatus.Text = Constants.StatusOk;
            lblStatus.ForeColor = Color.White;
            lblStatus.BackColor = Color.Transparent;
        }

        if (currentPlayer.Transfer)
        {
            // Checked after the status chain, so a transfer shows "Transfer Portal" even if
            // injured, retired or a recruit.
            lblStatus.Visible = true;
            lblStatus.Text = "Transfer Portal";
            lblStatus.ForeColor = Color.White;
            lblStatus.BackColor = Color.Transparent;
        }

        // Player-of-the-game shows the bare count, while player-of-the-week puts a label constant
        // in front of its count.
        lblPlayerOfGame.Text = currentPlayer.CareerStats.PlayerOfGame.ToString();
        lblPlayerOfWeek.Text = Constants.LabelPlayerOfWeek + currentPlayer.CareerStats.PlayerOfWeek;
        // Awards
        lstAwards.Items.Clear();
        // The list is cleared first, so awards from a previously shown player do not pile up.
        foreach (string item in currentPlayer.Awards)
            lstAwards.Items.Add(item);
        #endregion

        #region Ratings
        // ---------------------------------------------------------------
        // Position Stats
        lblRatingQB.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.QB);
        // All sixteen position skills use the shared `URIntegerStat` format string for their text;
        // the bars below show the same sixteen values.
        lblRatingRB.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.RB);
        lblRatingFB.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.FB);
        lblRatingWR.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.WR);
        lblRatingTE.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.TE);
        lblRatingG.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.G);
        lblRatingT.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.T);
        lblRatingC.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.C);
        lblRatingP.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.P);
        lblRatingK.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.K);
        lblRatingDT.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.DT);
        lblRatingDE.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.DE);
        lblRatingLB.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.LB);
        lblRatingCB.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.CB);
        lblRatingSS.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.SS);
        lblRatingFS.Text = string.Format(Constants.URIntegerStat, currentPlayer.Skills.FS);

        // The bars are set in a different order from the labels, but each bar reads the skill its
        // name matches.
        progRatingQB.SetProgress(currentPlayer.Skills.QB);
        progRatingRB.SetProgress(currentPlayer.Skills.RB);
        progRatingFB.SetProgress(currentPlayer.Skills.FB);
        progRatingWR.SetProgress(currentPlayer.Skills.WR);
        progRatingTE.SetProgress(currentPlayer.Skills.TE);
        progRatingT.SetProgress(currentPlayer.Skills.T);
        progRatingG.SetProgress(currentPlayer.Skills.G);
        progRatingC.SetProgress(currentPlayer.Skills.C);
        progRatingDE.SetProgress(currentPlayer.Skills.DE);
        progRatingDT.SetProgress(currentPlayer.Skills.DT);
        progRatingLB.SetProgress(currentPlayer.Skills.LB);
        progRatingCB.SetProgress(currentPlayer.Skills.CB);
        progRatingFS.SetProgress(currentPlayer.Skills.FS);
        progRatingSS.SetProgress(currentPlayer.Skills.SS);
        progRatingK.SetProgress(currentPlayer.Skills.K);
        progRatingP.SetProgress(currentPlayer.Skills.P);

        // `SetPosition` is called on each bar only after its value has been set, and every rating
        // bar here passes true.
        this.SetPosition(progRatingQB, true);
        this.SetPosition(progRatingRB, true);
        this.SetPosition(progRatingFB, true);
        this.SetPosition(progRatingWR, true);
        this.SetPosition(progRatingTE, true);
        this.SetPosition(progRatingT, true);
        this.SetPosition(progRatingG, true);
        this.SetPosition(progRatingC, true);
        this.SetPosition(progRatingDE, true);
        this.SetPosition(progRatingDT, true);
        this.SetPosition(progRatingLB, true);
        this.SetPosition(progRatingCB, true);
        this.SetPosition(progRatingFS, true);
        this.SetPosition(progRatingSS, true);
        this.SetPosition(progRatingK, true);
        this.SetPosition(progRatingP, true);
        // -------------------------------------------------------------
        // Attribute Stats
        progRatingStrength.SetProgress(currentPlayer.Attributes.Strength);
        // Thirteen attribute bars plus the overall rating bar; the overall value comes from
        // `PlayerRating`, not from `Attributes`.
        progRatingAgility.SetProgress(currentPlayer.Attributes.Agility);
        progRatingArm.SetProgress(currentPlayer.Attributes.Arm);
        progRatingSpeed.SetProgress(currentPlayer.Attributes.Speed);
        progRatingHands.SetProgress(currentPlayer.Attributes.Hands);
        progRatingIntelligence.SetProgress(currentPlayer.Attributes.Intelligence);
        progRatingAccuracy.SetProgress(currentPlayer.Attributes.Accuracy);
        progRatingPass.SetProgress(currentPlayer.Attributes.PassBlocking);
        progRatingRun.SetProgress(currentPlayer.Attributes.RunBlocking);
        progRatingTackle.SetProgress(currentPlayer.Attributes.Tackling);
        progRatingEndurance.SetProgress(currentPlayer.Attributes.Endurance);
        progRatingKickDist.SetProgress(currentPlayer.Attributes.KickDistance);
        progRatingKickAccuracy.SetProgress(currentPlayer.Attributes.KickAccuracy);
        progOverallRating.SetProgress(currentPlayer.PlayerRating);

        this.SetPosition(progRatingStrength, true);
        this.SetPosition(progRatingAgility, true);
        this.SetPosition(progRatingArm, true);
        this.SetPosition(progRatingSpeed, true);
        this.SetPosition(progRatingHands, true);
        this.SetPosition(progRatingIntelligence, true);
        this.SetPosition(progRatingAccuracy, true);
        this.SetPosition(progRatingPass, true);
        this.SetPosition(progRatingRun, true);
        this.SetPosition(progRatingTackle, true);
        this.SetPosition(progRatingEndurance, true);
        this.SetPosition(progRatingKickDist, true);
        this.SetPosition(progRatingKickAccuracy, true);
        this.SetPosition(progOverallRating, true);

        // These labels repeat the bar values as plain integers, without the `URIntegerStat` format
        // used for the position skills.
        lblOverallRatingContent.Text = currentPlayer.PlayerRating.ToString();
        lblRatingStrengthContent.Text = currentPlayer.Attributes.Strength.ToString();
        lblRatingAgilityContent.Text = currentPlayer.Attributes.Agility.ToString();
        lblRatingArmContent.Text = currentPlayer.Attributes.Arm.ToString();
        lblRatingIntelligenceContent.Text = currentPlayer.Attributes.Intelligence.ToString();
        lblRatingAccuracyContent.Text = currentPlayer.Attributes.Accuracy.ToString();
        lblRatingTackleContent.Text = currentPlayer.Attributes.Tackling.ToString();
        lblRatingSpeedContent.Text = currentPlayer.Attributes.Speed.ToString();
        lblRatingHandsContent.Text = currentPlayer.Attributes.Hands.ToString();
        lblRatingPassContent.Text = currentPlayer.Attributes.PassBlocking.ToString();
        lblRatingRunContent.Text = currentPlayer.Attributes.RunBlocking.ToString();
        lblRatingEnduranceContent.Text = currentPlayer.Attributes.Endurance.ToString();
        lblRatingKickDistContent.Text = currentPlayer.Attributes.KickDistance.ToString();
        lblRatingKickAccuracyContent.Text = currentPlayer.Attributes.KickAccuracy.ToString();

        if (LeagueContext.GameSettings.PersonalitiesEnabled == false)
        {
            // With personalities off, only the personality picture is made visible and no
            // personality label is filled. The scouting-report section later sets this picture's
            // visibility again in both of its branches, and that later value is what remains.
            pbPlayerPersonality.Visible = true;
        }
        else
        {
            if (LeagueContext.GameSettings.PersonalitiesEnabled == true)
            {
                // A player with no personality gets one generated here. `SetPersonality` stores it
                // on the player, so later refreshes show the same values.
                if (currentPlayer.Personality == null)
                    currentPlayer.SetPersonality();
                // Fourteen personality values are written as text and then as bars, in the same
                // order.
                lblLeadershipContent.Text = currentPlayer.Personality.Leadership.ToString();
                lblWorkEthicContent.Text = currentPlayer.Personality.WorkEthic.ToString();
                lblCompetitivenessContent.Text = currentPlayer.Personality.Competitiveness.ToString();
                lblTeamPlayerContent.Text = currentPlayer.Personality.TeamPlayer.ToString();
                lblSportsmanshipContent.Text = currentPlayer.Personality.Sportsmanship.ToString();
                lblSocialContent.Text = currentPlayer.Personality.SocialDisposition.ToString();
                lblMarketContent.Text = currentPlayer.Personality.MarketSize.ToString();
                lblSecurityContent.Text = currentPlayer.Personality.Security.ToString();
                lblLoyaltyContent.Text = currentPlayer.Personality.Loyalty.ToString();
                lblWinningContent.Text = currentPlayer.Personality.Winning.ToString();
                lblPlayingTimeContent.Text = currentPlayer.Personality.PlayingTime.ToString();
                lblLocationContent.Text = currentPlayer.Personality.CloseToHome.ToString();
                lblPrestigeContent.Text = currentPlayer.Personality.Prestige.ToString();
                lblMoraleContent.Text = currentPlayer.Personality.Morale.ToString();

                progLeadershipContent.SetProgress(currentPlayer.Personality.Leadership);
                progWorkEthicContent.SetProgress(currentPlayer.Personality.WorkEthic);
                progCompetitivnessContent.SetProgress(currentPlayer.Personality.Competitiveness);
                progTeamPlayerContent.SetProgress(currentPlayer.Personality.TeamPlayer);
                progSportsmanshipContent.SetProgress(currentPlayer.Personality.Sportsmanship);
                progSocialContent.SetProgress(currentPlayer.Personality.SocialDisposition);
                progMarketContent.SetProgress(currentPlayer.Personality.MarketSize);
                progSecurityContent.SetProgress(currentPlayer.Personality.Security);
                progLoyaltyContent.SetProgress(currentPlayer.Personality.Loyalty);
                progWinningContent.SetProgress(currentPlayer.Personality.Winning);
                progPlayingTimeContent.SetProgress(currentPlayer.Personality.PlayingTime);
                progLocationContent.SetProgress(currentPlayer.Personality.CloseToHome);
                progPrestigeContent.SetProgress(currentPlayer.Personality.Prestige);
                progPlayerMorale.SetProgress(currentPlayer.Personality.Morale);
                // Shown again here, as an earlier uninterviewed recruit may have hidden them.
                progLeadershipContent.Visible = progWorkEthicContent.Visible = progCompetitivnessContent.Visible =
                    progTeamPlayerContent.Visible = progSportsmanshipContent.Visible = progSocialContent.Visible =
                    progMarketContent.Visible = progSecurityContent.Visible = progLoyaltyContent.Visible =
                    progWinningContent.Visible = progPlayingTimeContent.Visible = progLocationContent.Visible =
                    progPrestigeContent.Visible = progPlayerMorale.Visible = true;

                // Seven bars (`Market`, `Security`, `Loyalty`, `Winning`, `PlayingTime`,
                // `Location`, `Prestige`) pass false to `SetPosition`, and the other seven pass
                // true.
                this.SetPosition(progLeadershipContent, true);
                this.SetPosition(progWorkEthicContent, true);
                this.SetPosition(progCompetitivnessContent, true);
                this.SetPosition(progTeamPlayerContent, true);
                this.SetPosition(progSportsmanshipContent, true);
                this.SetPosition(progSocialContent, true);
                this.SetPosition(progMarketContent, false);
                this.SetPosition(progSecurityContent, false);
                this.SetPosition(progLoyaltyContent, false);
                this.SetPosition(progWinningContent, false);
                this.SetPosition(progPlayingTimeContent, false);
                this.SetPosition(progLocationContent, false);
                this.SetPosition(progPrestigeContent, false);
                this.SetPosition(progPlayerMorale, true);
            }
        }
        #endregion

        #region Intializations

        // The report card, stats and season stats are filled in this order, after the ratings and
        // before the recruiting section.
        GetReportCard();
        GetStats();
        GetSeasonStats();

        // ---------------------------------------------------------------
        // Get player image.
        if (currentPlayer.PlayerPicture != null)
            pbPlayerImage.Image = currentPlayer.PlayerPicture;
        #endregion

        #region Recruiting Section
        // The viewing team is the first team that passes `IsTeamLoggedIn`. In a Standard league it
        // is always replaced by `GetNcaaTeam`. It stays in use through the scouting report below.
        Team team = LeagueContext.GameSettings.Teams.FirstOrDefault(IsTeamLoggedIn);
        if (LeagueContext.GameSettings.LeagueType == LeagueType.Standard)
            team = LeagueContext.GetNcaaTeam();
        // With no viewing team, or when the player is a recruit, neither the watch button nor the
        // remove button is shown.
        if ((team == null) || isRecruit)
        {
            pbWatch.Visible = false;
            pbRemove.Visible = false;
        }
        else
        {
            // Exactly one of the two buttons shows: remove if this `PlayerID` is already on the
            // team's watch list, watch if it is not.
            if (team.WatchList.Contains(currentPlayer.PlayerID))
            {
                pbWatch.Visible = false;
                pbRemove.Visible = true;
            }
            else
            {
                pbWatch.Visible = true;
                pbRemove.Visible = false;
            }
        }
        #endregion

        #region "Additional Control Setup"
        // Show control panel visibility based on whether this team is logged in or not
        bool loggedIn = false;
        // Unlike `team` above, this looks at the player's own team. A `TeamID` of 0 leaves
        // `loggedIn` false, which hides the control panel and both pickers in the chained
        // assignment below.
        if (currentPlayer.TeamID != 0)
            loggedIn = LeagueContext.GameSettings.GetTeamByID(currentPlayer.TeamID).LoggedIn;
        pnlPlayerControl.Visible = cmbPosition.Visible = numberCombo.Visible = loggedIn;

        // Each position group picks a panel background from one of the home buttons and fills
        // `lblStat2` through `lblStat6`. Slots a group does not use are hidden, so a previous
        // player's numbers are not left on screen.
        switch (currentPlayer.Position)
        {
            case Position.QB:
                // Quarterbacks use all five stat slots, for passing yards, yards per game,
                // completion percentage, touchdowns and interceptions.
                pnlTeamContent.BackgroundImage = btnHomeSkills.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.PassingYards.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.PassingYardsPerGame.ToString();
                lblStat4.Visible = true;
                lblStat4.Text = currentPlayer.SeasonStats.PassingCompletionPercentage.ToString();
                lblStat5.Visible = true;
                lblStat5.Text = currentPlayer.SeasonStats.PassingTouchdowns.ToString();
                lblStat6.Visible = true;
                lblStat6.Text = currentPlayer.SeasonStats.PassingInterceptions.ToString();
                break;
            case Position.RB:
            case Position.FB:
            case Position.TE:
            case Position.WR:
                // Backs, ends and receivers share one layout. `lblStat6` is total touchdowns, so 3
                // rushing plus 2 receiving shows 5.
                pnlTeamContent.BackgroundImage = btnHomeOffense.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.RushingYards.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.RushingYardsPerGame.ToString();
                lblStat4.Visible = true;
                lblStat4.Text = currentPlayer.SeasonStats.ReceivingYards.ToString();
                lblStat5.Visible = true;
                lblStat5.Text = currentPlayer.SeasonStats.ReceivingYardsPerGame.ToString();
                lblStat6.Visible = true;
                lblStat6.Text = (currentPlayer.SeasonStats.RushingTouchdowns + currentPlayer.SeasonStats.ReceivingTouchdowns).ToString();
                break;
            case Position.G:
            case Position.T:
            case Position.C:
                // Linemen show only pancakes and sacks allowed; the last three slots are hidden.
                pnlTeamContent.BackgroundImage = btnHomeLine.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.Pancakes.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.SacksAllowed.ToString();
                lblStat4.Visible = false;
                lblStat5.Visible = false;
                lblStat6.Visible = false;
                break;
            case Position.K:
                // Kickers use all five slots, for extra points made and percentage, field goals
                // made and percentage, and the longest field goal.
                pnlTeamContent.BackgroundImage = btnHomeKicker.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.XPMade.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.XPPct.ToString();
                lblStat4.Visible = true;
                lblStat4.Text = currentPlayer.SeasonStats.FGMade.ToString();
                lblStat5.Visible = true;
                lblStat5.Text = currentPlayer.SeasonStats.FGPct.ToString();
                lblStat6.Visible = true;
                lblStat6.Text = currentPlayer.SeasonStats.LongestFG.ToString();
                break;
            case Position.P:
                // Punters show four stats; `lblStat6` is hidden.
                pnlTeamContent.BackgroundImage = btnHomePunter.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.Punts.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.PuntAverage.ToString();
                lblStat4.Visible = true;
                lblStat4.Text = currentPlayer.SeasonStats.PuntsInside20.ToString();
                lblStat5.Visible = true;
                lblStat5.Text = currentPlayer.SeasonStats.LongestPunt.ToString();
                lblStat6.Visible = false;
                break;
            case Position.CB:
            case Position.LB:
            case Position.DT:
            case Position.DE:
            case Position.FS:
            case Position.SS:
                // All six defensive positions share tackles, sacks and interceptions, with the
                // last two slots hidden.
                pnlTeamContent.BackgroundImage = btnHomeDefense.Image;

                lblStat2.Visible = true;
                lblStat2.Text = currentPlayer.SeasonStats.Tackles.ToString();
                lblStat3.Visible = true;
                lblStat3.Text = currentPlayer.SeasonStats.Sacks.ToString();
                lblStat4.Visible = true;
                lblStat4.Text = currentPlayer.SeasonStats.Interceptions.ToString();
                lblStat5.Visible = false;
                lblStat6.Visible = false;
                break;
        }

        // League Stuff
        if (loggedIn)
        {
            // Set Positions and Update
            cmbPosition.Items.Clear();
            // Both pickers are cleared before they are refilled. The number list gets 100 entries,
            // "0" to "99", so each number's text sits at the index equal to its value.
            numberCombo.Items.Clear();
            for (int i = 0; i <= 99; i++) { numberCombo.Items.Add(i.ToString()); }
            // The first entry is always the player's current position, followed by the positions
            // he may switch to; for example, RB lists RB, FB and WR.
            switch (currentPlayer.Position)
            {
                case IXDATOR.Enums.Position.QB:
                    cmbPosition.Items.Add(Constants.QuarterBack);
                    break;
                case IXDATOR.Enums.Position.RB:
                    cmbPosition.Items.Add(Constants.RunningBack);
                    cmbPosition.Items.Add(Constants.FullBack);
                    cmbPosition.Items.Add(Constants.WideReceiver);
                    break;
                case IXDATOR.Enums.Position.FB:
                    cmbPosition.Items.Add(Constants.FullBack);
                    cmbPosition.Items.Add(Constants.RunningBack);
                    break;
                case IXDATOR.Enums.Position.TE:
                    cmbPosition.Items.Add(Constants.TightEnd);
                    cmbPosition.Items.Add(Constants.WideReceiver);
                    break;
                case IXDATOR.Enums.Position.WR:
                    cmbPosition.Items.Add(Constants.WideReceiver);
                    cmbPosition.Items.Add(Constants.TightEnd);
                    cmbPosition.Items.Add(Constants.RunningBack);
                    break;
                case IXDATOR.Enums.Position.G:
                    cmbPosition.Items.Add(Constants.Guard);
                    cmbPosition.Items.Add(Constants.Tackle);
                    cmbPosition.Items.Add(Constants.Center);
                    break;
                case IXDATOR.Enums.Position.T:
                    cmbPosition.Items.Add(Constants.Tackle);
                    cmbPosition.Items.Add(Constants.Guard);
                    cmbPosition.Items.Add(Constants.Center);
                    break;
                case IXDATOR.Enums.Position.C:
                    cmbPosition.Items.Add(Constants.Center);
                    cmbPosition.Items.Add(Constants.Tackle);
                    cmbPosition.Items.Add(Constants.Guard);
                    break;
                case IXDATOR.Enums.Position.CB:
                    cmbPosition.Items.Add(Constants.Cornerback);
                    cmbPosition.Items.Add(Constants.FreeSafety);
                    cmbPosition.Items.Add(Constants.StrongSafety);
                    break;
                case IXDATOR.Enums.Position.DE:
                    cmbPosition.Items.Add(Constants.DefensiveEnd);
                    cmbPosition.Items.Add(Constants.DefensiveTackle);
                    cmbPosition.Items.Add(Constants.Linebacker);
                    break;
                case IXDATOR.Enums.Position.DT:
                    cmbPosition.Items.Add(Constants.DefensiveTackle);
                    cmbPosition.Items.Add(Constants.DefensiveEnd);
                    break;
                case IXDATOR.Enums.Position.FS:
                    cmbPosition.Items.Add(Constants.FreeSafety);
                    cmbPosition.Items.Add(Constants.Cornerback);
                    break;
                case IXDATOR.Enums.Position.LB:
                    cmbPosition.Items.Add(Constants.Linebacker);
                    cmbPosition.Items.Add(Constants.StrongSafety);
                    cmbPosition.Items.Add(Constants.DefensiveEnd);
                    break;
                case IXDATOR.Enums.Position.SS:
                    cmbPosition.Items.Add(Constants.StrongSafety);
                    cmbPosition.Items.Add(Constants.Linebacker);
                    cmbPosition.Items.Add(Constants.FreeSafety);
                    break;
                case IXDATOR.Enums.Position.K:
                    cmbPosition.Items.Add(Constants.Kicker);
                    cmbPosition.Items.Add(Constants.Punter);
                    break;
                case IXDATOR.Enums.Position.P:
                    cmbPosition.Items.Add(Constants.Punter);
                    cmbPosition.Items.Add(Constants.Kicker);
                    break;
            }
            // Both change flags are reset before the selections below are assigned, so each
            // refresh starts with them false.
            this.posChanged = false;
            this.numChanged = false;
            // `FindStringExact` matches the position enum's text against the added constants and
            // returns -1 when nothing matches, which leaves no item selected. Number 12 selects
            // index 12.
            cmbPosition.SelectedIndex = cmbPosition.FindStringExact(currentPlayer.Position.ToString());
            numberCombo.SelectedIndex = numberCombo.FindStringExact(currentPlayer.Number.ToString());
        }
        #endregion "Additional Control Setup"

        #region Scouting Report
        // Handle changes to scouting report for recruit
        // Set visibility and positioning
        if (isRecruit)
        {
            // Visibility is set in both branches, so a card reused for a non-recruit hides
            // the recruit panels again.
            panel1.Visible = true;
            pbPlayerPersonality.Visible = false;
            panel8.Visible = true;
            pnlRecruitOverview.Visible = true;
        }
        else
        {
            panel1.Visible = false;
            pbPlayerPersonality.Visible = false;
            panel8.Visible = false;
            pnlRecruitOverview.Visible = false;
        }

        // Set values if visible
        if (isRecruit)
        {
            // The scouting report comes from this team's target entry for the player, looked up
            // with `IsCurrentTarget`; with no viewing team `rpt` stays null.
            ScoutReport rpt = null;
            if (team != null)
                rpt = ScoutReport.GetScoutReport(team.RecruitingCenter.TargetPlayers.FirstOrDefault(IsCurrentTarget));
            bool interviewed = false;
            TargetPlayer targetPlayer = null;
            if (team != null)
                targetPlayer = team.RecruitingCenter.TargetPlayers.FirstOrDefault(IsCurrentTarget);
            // Counts as interviewed only when the team targets the player and that target's
            // interview status is `Completed`; every other case keeps the personality hidden
            // below.
            if ((targetPlayer != null) && (targetPlayer.Interview == InterviewStatus.Completed))
                interviewed = true;

            // The other-schools label is hidden and emptied first, so its text is rebuilt from
            // scratch for each recruit.
            lblOtherSchools.Visible = false;
            lblOtherSchools.Text = string.Empty;
            if (currentPlayer.Offers.Count(IsActivelyRecruiting) > 0)
            {
                // Takes active offers with interest above 50, keeps the five highest, then orders
                // them by a fresh `Guid` each, which shuffles their display order. For interests
                // 90, 80, 70, 60, 55 and 52, the 52 is dropped and the other five appear in random
                // order.
                var otherInterests = currentPlayer.Offers.Where(a => (a.ActiveRecruiting == true) && (a.Interest > 50)).OrderByDescending(a => a.Interest).Take(5);
                foreach (var otherInterest in otherInterests.OrderBy(f => Guid.NewGuid().ToString()))
                {
                    // The separator goes only between names, so one school shows no separator. If
                    // active offers exist but none is above 50, the label stays empty.
                    if (lblOtherSchools.Text.Length > 0)
                        lblOtherSchools.Text += Constants.RecruitingSchoolSeperator;
                    lblOtherSchools.Text += otherInterest.School.School;
                }
            }
            else
            {
                // With no actively recruiting offers at all, the label shows the empty-interest
                // text.
                lblOtherSchools.Text += Constants.RecruitingInterestEmpty;
            }
            lblOtherSchools.Visible = true;
            // With no viewing team or no stored report, an unscouted report built from the player
            // is used instead, so `rpt` is never null below.
            if (rpt == null)
                rpt = ScoutReport.GetUnscoutedPlayer(currentPlayer);
            // Each label is fed by the attribute named in its lambda rather than by its own name;
            // for example, the leadership label shows Agility. `First` throws if the report has no
            // evaluation for that attribute, so every report must include all thirteen.
            lblRecruitPassingValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Accuracy).Evaluation);
            lblRecruitMentalValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Intelligence).Evaluation);
            lblRecruitRunningValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Speed).Evaluation);
            lblRecruitEnduranceValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Endurance).Evaluation);
            lblRecruitReceivingValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Hands).Evaluation);
            lblRecruitLeadershipValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Agility).Evaluation);
            lblRecruitKickingValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.KickAccuracy).Evaluation);
            lblRecruitKickDistanceValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.KickDistance).Evaluation);
            lblRecruitSkillValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.PassBlocking).Evaluation);
            lblRecruitCoverbackValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Arm).Evaluation);
            lblRecruitBlockingValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.RunBlocking).Evaluation);
            lblRecruitHittingValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Strength).Evaluation);
            lblRecruitDefenseValue.Text = string.Format(Constants.URIntegerStat, rpt.Evaluations.First(a => a.Attribute == PlayerRating.Tackling).Evaluation);
            // The certainty bar shows how sure the report is, and it is positioned the same way as
            // the rating bars.
            progReportCertainty.SetProgress(rpt.Certainty);
            this.SetPosition(progReportCertainty, true);
            // SchoolOffer
            if (team != null)
            {
                // The offer is matched by TeamID against the viewing team's ID. No offer
                // shows 0 interest.
                SchoolOffer offer = currentPlayer.Offers.Where(a => a.TeamID == team.TeamID).FirstOrDefault();
                progReportInterest.SetProgress(offer == null ? 0 : offer.Interest);
                this.SetPosition(progReportInterest, true);
            }
            else
            {
                // With no viewing team there is no offer to look up, so interest shows 0.
                progReportInterest.SetProgress(0);
                this.SetPosition(progReportInterest, true);
            }
            // If the player has not been interviewed, hide the personality values
            if (interviewed == false)
            {
                // Blanks all fourteen personality labels that the personality section may have
                // just filled, so the values stay hidden until the interview is completed.
                lblLeadershipContent.Text = lblWorkEthicContent.Text =
                    lblCompetitivenessContent.Text = lblTeamPlayerContent.Text =
                    lblSportsmanshipContent.Text = lblSocialContent.Text =
                    lblMarketContent.Text = lblSecurityContent.Text = lblLoyaltyContent.Text =
                    lblWinningContent.Text = lblPlayingTimeContent.Text = lblLocationContent.Text =
                    lblPrestigeContent.Text = lblMoraleContent.Text = string.Empty;
                // Hides each of the fourteen personality bars; the personality section shows them
                // again for the next player when personalities are enabled.
                progLeadershipContent.Visible = false;
                progWorkEthicContent.Visible = false;
                progCompetitivnessContent.Visible = false;
                progTeamPlayerContent.Visible = false;
                progSportsmanshipContent.Visible = false;
                progSocialContent.Visible = false;
                progMarketContent.Visible = false;
                progSecurityContent.Visible = false;
                progLoyaltyContent.Visible = false;
                progWinningContent.Visible = false;
                progPlayingTimeContent.Visible = false;
                progLocationContent.Visible = false;
                progPrestigeContent.Visible = false;
                progPlayerMorale.Visible = false;
                // Replaces the trait description set near the top with the unknown-trait text, and
                // makes sure the label is shown.
                lblPlayerTraitContent.Text = Constants.PlayerTraitUnknown;
                lblPlayerTraitContent.Visible = true;
            }
        }

        #endregion

        #region Resume Layout

        // Resume form layout
        this.ResumeLayout();

        #endregion
    }
}
