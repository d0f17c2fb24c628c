/*
 * Builds the season awards page and, on request, records the award winners and adjusts every
 * team's prestige; it also builds the two-roster all-star page. AwardsHTML ranks active players
 * with a positive PerformanceValue and cuts that list into overall and per-position categories.
 * When recording, it passes each category's leader to AddAward. If PrestigeChangeSetting is not
 * None, it then scores each team from wins, margins, power ranking, award text found in player
 * displays, the results of played games and bowl games. That score is turned into a capped, partly
 * random whole-number prestige step, and each team that moves gets a board message. One news
 * article lists every gain and loss. ProBowlHTML reads the North and South ID sets from the
 * current schedule and writes one shaded table for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProtoBuf;

namespace IXDATOR
{
    public partial class League
    {
        /// <summary>
        /// Returns header, award sections and footer as one string, each formatted for htmltype.
        /// With RecordAwards false the method only reads league state. With true it also records
        /// winners and, if the setting allows, changes team prestige, sends messages and adds news,
        /// so each call with true applies all of that again. PrestigeChangeSetting, GetFooter and
        /// AddAward come from this instance, while players, teams and the schedule are read through
        /// LeagueProvider.CurrentLeague.
        /// </summary>
        public string AwardsHTML(Enums.HtmlFormat htmltype, bool RecordAwards)
        {
            // Players whose PerformanceValue is zero or negative are left out of every category.
            // OrderByDescending is a stable sort, so players with equal values keep their order
            // from AllActivePlayers, and that decides who comes first in a tie.
            List<Player> allplayers = LeagueProvider.CurrentLeague.AllActivePlayers.Where(a => a.SeasonStats.PerformanceValue > 0).OrderByDescending(a => a.SeasonStats.PerformanceValue).ToList();
            // With no ranked player the method returns the no-awards page at once. In that case
            // nothing is recorded and the prestige step is skipped even when RecordAwards is true.
            if (allplayers.Count == 0)
            {
                return LeagueProvider.CurrentLeague.GetHeader(true, htmltype) + StringResolver.GetValue("No_Awards_To_Be_Given") + GetFooter(htmltype);
            }

            // Display mode lists the top three in each category. Recording mode keeps one, so the
            // page it returns shows exactly the players that were passed to AddAward.
            int awardcount = 3;
            if (RecordAwards)
            {
                awardcount = 1;
            }

            // This takes the best players at AppUtilities.offenseplayers. The next line takes the
            // best players of any position.
            var offplayerspos = allplayers.Where(a => AppUtilities.offenseplayers.Contains(a.Position)).Take(awardcount).ToList();
            var allplayerspos = allplayers.Take(awardcount).ToList();
            // These queries are deferred. Each FirstOrDefault() and ToList() below runs the filter again
            // over allplayers, which this method never alters, so recording and display see the
            // same players in the same order.
            var offplayers = allplayers.Where(a => AppUtilities.offensivepos.Contains(a.Position)).Take(awardcount);
            var defplayers = allplayers.Where(a => AppUtilities.defensivepos.Contains(a.Position)).Take(awardcount);
            // This category takes the best RB, QB, WR or TE, so its winner can also appear in the
            // running back, wide receiver or tight end categories.
            var speplayers = (from a in allplayers where a.Position == Enums.Position.RB || a.Position == Enums.Position.QB || a.Position == Enums.Position.WR || a.Position == Enums.Position.TE select a).Take(awardcount);
            // Besides the RB position, a player must have a DisplayYear that contains the string
            // resolved from key 940221051. Any RB that fails this check is not eligible here.
            var rbplayers = allplayers.Where(a => a.Position == Enums.Position.RB && a.DisplayYear.Contains(StringResolver.GetValue(940221051))).Take(awardcount);
            var wrplayers = (from a in allplayers where AppUtilities.wrpositions.Contains(a.Position) select a).Take(awardcount);
            var teplayers = (from a in allplayers where a.Position == Enums.Position.TE select a).Take(awardcount);
            var oglayers = allplayers.Where(a => AppUtilities.ogpositions.Contains(a.Position)).Take(awardcount);
            var dlplayers = (from a in allplayers where AppUtilities.dlpositions.Contains(a.Position) select a).Take(awardcount);
            var lbplayers = (from a in allplayers where a.Position == Enums.Position.LB select a).Take(awardcount);
            var dbplayers = (from a in allplayers where AppUtilities.dbpositions.Contains(a.Position) select a).Take(awardcount);
            var kplayers = (from a in allplayers where a.Position == Enums.Position.K select a).Take(awardcount);
            var pplayers = (from a in allplayers where a.Position == Enums.Position.P select a).Take(awardcount);

            // A category with no eligible player is left out: FirstOrDefault() gives null, which
            // AddAward skips.
            if (RecordAwards)
            {
                AddAward(StringResolver.GetValue("Overall_Offensive_Player_of_the_Year"), offplayerspos.FirstOrDefault());
                AddAward(StringResolver.GetValue("Overall_Player_of_the_Year"), allplayerspos.FirstOrDefault());
                AddAward(StringResolver.GetValue("Offensive_Player_of_the_Year"), offplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Defensive_Player_of_the_Year"), defplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Special_Teams_Player_of_the_Year"), speplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Running_Back_of_the_Year"), rbplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Wide_Receiver_of_the_Year"), wrplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Tight_End_of_the_Year"), teplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("OLine_Player_of_the_Year"), oglayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("DLine_Player_of_the_Year"), dlplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Linebacker_Player_of_the_Year"), lbplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("DBack_Player_of_the_Year"), dbplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Kicker_of_the_Year"), kplayers.FirstOrDefault());
                AddAward(StringResolver.GetValue("Punter_of_the_Year"), pplayers.FirstOrDefault());
                

                // Prestige is recalculated only when awards are recorded and the setting is Low or
                // High, never in display mode. Each team gets a double score, change, which is
                // then turned into whole-number steps.
                if (PrestigeChangeSetting != Enums.PrestigeChange.None)
                {
                    // These collect one formatted line per team whose prestige moved, for the news
                    // article built after the loop.
                    List<string> increased = new List<string>();
                    List<string> decreased = new List<string>();
                    foreach (Team t in LeagueProvider.CurrentLeague.Teams)
                    {
                        double change = 0;
                        // Wins are measured against an expectation set by prestige. Prestige is an
                        // integer here, so the division truncates: prestige 60 with 8 wins gives 8
                        // - 5 = 3, and prestige 95 with 7 wins gives 7 - 7 = 0.
                        change += t.Wins - (t.Prestige / 12);

                        // These penalties add up. A team at prestige 92 with 6 wins meets all four
                        // conditions and loses 5 + 3 + 1 + 1 = 10.
                        if (t.Prestige > 89 && t.Wins < 10)
                        {
                            change -= 5;
                        }
                        if (t.Prestige > 84 && t.Wins < 9)
                        {
                            change -= 3;
                        }
                        if (t.Prestige > 79 && t.Wins < 8)
                        {
                            change -= 1;
                        }
                        if (t.Prestige > 70 && t.Wins < 7)
                        {
                            change -= 1;
                        }

                        // These rewards for low-prestige teams also add up. Prestige 30 with 7
                        // wins meets all three conditions and gains 8 + 5 + 3 = 16.
                        if (t.Prestige < 35 && t.Wins > 3)
                        {
                            change += 8;
                        }
                        if (t.Prestige < 40 && t.Wins > 4)
                        {
                            change += 5;
                        }
                        if (t.Prestige < 50 && t.Wins > 6)
                        {
                            change += 3;
                        }

                        // Each 60 points of net scoring margin moves change by one, up or down. A
                        // team that outscored its opponents by 120 gains 2.
                        if (t.PointsFor > t.PointsAgainst)
                        {
                            change += (t.PointsFor - t.PointsAgainst) / 60;
                        }
                        else
                        {
                            change -= (t.PointsAgainst - t.PointsFor) / 60;
                        }

                        // Net yards work the same way with a step of 130. A team that was
                        // outgained by 260 yards loses 2.
                        if (t.YardsFor > t.YardsAgainst)
                        {
                            change += (t.YardsFor - t.YardsAgainst) / 130;
                        }
                        else
                        {
                            change -= (t.YardsAgainst - t.YardsFor) / 130;
                        }

                        // A power ranking above three times the prestige earns one extra point
                        // before the graded bonus below.
                        if (t.PowerRanking - (t.Prestige * 3) > 0)
                        {
                            change += 1;
                        }
                        // When the power ranking beats prestige, the bonus is the gap over a
                        // divisor that shrinks as prestige falls, times 2, and it is never less
                        // than 1. At prestige 65 with ranking 150, the gap of 85 over 85, times 2,
                        // gives 2. At prestige 92 with a gap of 30, 30/150*2 = 0.4 is raised to 1.
                        if (t.PowerRanking - t.Prestige > 0)
                        {
                            if (t.Prestige > 89)
                            {
                                double val = (t.PowerRanking - t.Prestige) / 150.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                            else if (t.Prestige > 80)
                            {
                                double val = (t.PowerRanking - t.Prestige) / 120.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                            else if (t.Prestige > 70)
                            {
                                double val = (t.PowerRanking - t.Prestige) / 100.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                            else if (t.Prestige > 60)
                            {
                                double val = (t.PowerRanking - t.Prestige) / 85.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                            else if (t.Prestige > 50)
                            {
                                double val = (t.PowerRanking - t.Prestige) / 75.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                            else
                            {
                                double val = (t.PowerRanking - t.Prestige) / 50.0 * 2;
                                if (val < 1)
                                {
                                    val = 1;
                                }
                                change += val;
                            }
                        }

                        // Each check passes if any one player's display text contains the resolved
                        // title. The bonus is then given once per team, however many players
                        // match.
                        if (t.Players.Find(delegate(Player p) { return p.SeasonStats.PerformanceDisplay(p, false, true).Contains(StringResolver.GetValue("Bowl_Team_of_the_Year")); }) != null)
                        {
                            change += 5;
                        }

                        if (t.Players.Find(delegate(Player p) { return p.SeasonStats.PerformanceDisplay(p, false, true).Contains(StringResolver.GetValue("Academic_Team_of_the_Year")); }) != null)
                        {
                            change += 2;
                        }

                        if (t.Players.Find(delegate(Player p) { return p.SeasonStats.PerformanceDisplay(p, false, true).Contains(StringResolver.GetValue("Player_of_the_Week_Streak")); }) != null)
                        {
                            change += 2;
                        }

                        // Only played games count. Winning at home or away against a team of
                        // higher prestige adds 2. A loss, home or away, to a team of lower
                        // prestige costs 1, plus 1 more for each gap beyond 5 and beyond 10, so up
                        // to 3. A tied game meets none of these conditions.
                        var gamestheyveplayed = (from a in LeagueProvider.CurrentLeague.Schedule.Games where !a.HasntBeenPlayed && (a.AwayTeamID == t.TeamID || a.HomeTeamID == t.TeamID) select a).ToList();
                        foreach (Game g in gamestheyveplayed)
                        {
                            if (g.HomeTeamID == t.TeamID && g.HomeScore > g.AwayScore && t.Prestige < g.AwayTeam.Prestige)
                            {
                                change += 2;
                            }

                            if (g.AwayTeamID == t.TeamID && g.HomeScore < g.AwayScore && t.Prestige < g.HomeTeam.Prestige)
                            {
                                change += 2;
                            }

                            // For losses the gap conditions add up. A team at prestige 80 that
                            // loses away to a host at 68 has a gap of 12, which is above 0, 5 and
                            // 10, so it loses 3.
                            if (g.AwayTeamID == t.TeamID && g.HomeScore > g.AwayScore && t.Prestige > g.HomeTeam.Prestige)
                            {
                                change -= 1;
                            }

                            if (g.HomeTeamID == t.TeamID && g.HomeScore < g.AwayScore && t.Prestige > g.AwayTeam.Prestige)
                            {
                                change -= 1;
                            }
                            if (g.AwayTeamID == t.TeamID && g.HomeScore > g.AwayScore && t.Prestige > g.HomeTeam.Prestige + 5)
                            {
                                change -= 1;
                            }

                            if (g.HomeTeamID == t.TeamID && g.HomeScore < g.AwayScore && t.Prestige > g.AwayTeam.Prestige + 5)
                            {
                                change -= 1;
                            }
                            if (g.AwayTeamID == t.TeamID && g.HomeScore > g.AwayScore && t.Prestige > g.HomeTeam.Prestige + 10)
                            {
                                change -= 1;
                            }

                            if (g.HomeTeamID == t.TeamID && g.HomeScore < g.AwayScore && t.Prestige > g.AwayTeam.Prestige + 10)
                            {
                                change -= 1;
                            }
                        }

                        // First needs a national championship entry in BowlGames and throws
                        // InvalidOperationException without one, so recording with prestige
                        // enabled can only run once that game exists. Both finalists get a bonus
                        // that grows as their prestige falls, from 3 for teams above 89 to 20 for
                        // teams at 70 or below.
                        Game ng = LeagueProvider.CurrentLeague.Schedule.BowlGames.First(a => a.BowlGameType == Enums.BowlType.NationalChampionship);
                        if (ng.HomeTeamID == t.TeamID || ng.AwayTeamID == t.TeamID)
                        {
                            if (t.Prestige > 89)
                            {
                                change += 3;
                            }
                            else if (t.Prestige > 84)
                            {
                                change += 5;
                            }
                            else if (t.Prestige > 79)
                            {
                                change += 8;
                            }
                            else if (t.Prestige > 70)
                            {
                                change += 12;
                            }
                            else
                            {
                                change += 20;
                            }
                        }

                        // Each semifinal the team took part in adds its tiered bonus, whether the
                        // team won or lost.
                        var sfgames = (from a in LeagueProvider.CurrentLeague.Schedule.BowlGames where a.BowlGameType == Enums.BowlType.SemiFinal select a).ToList();
                        foreach (Game sg in sfgames)
                        {
                            if (sg.HomeTeamID == t.TeamID || sg.AwayTeamID == t.TeamID)
                            {
                                if (t.Prestige > 89)
                                {
                                    change += 1;
                                }
                                else if (t.Prestige > 80)
                                {
                                    change += 2;
                                }
                                else if (t.Prestige > 70)
                                {
                                    change += 4;
                                }
                                else
                                {
                                    change += 8;
                                }
                            }
                        }


                        // The champion's bonus comes on top of the final's participation bonus. A
                        // prestige 75 champion gets 12 + 8 = 20 from these two steps.
                        if (LeagueProvider.CurrentLeague.Schedule.ChampionshipWinner == t.TeamID)
                        {
                            if (t.Prestige > 89)
                            {
                                change += 4;
                            }
                            else if (t.Prestige > 79)
                            {
                                change += 6;
                            }
                            else if (t.Prestige > 70)
                            {
                                change += 8;
                            }
                            else
                            {
                                change += 20;
                            }
                        }

                        // Positive scores are damped more the higher the prestige and doubled at
                        // 50 or below. Teams from 51 to 59 keep the score as it is. For example,
                        // prestige 92 with change 14 becomes 14 / 2.8 = 5.
                        if (change > 0)
                        {
                            if (t.Prestige > 89)
                            {
                                change /= 2.8;
                            }
                            else if (t.Prestige > 84)
                            {
                                change /= 2.4;
                            }
                            else if (t.Prestige > 79)
                            {
                                change /= 2.1;
                            }
                            else if (t.Prestige > 74)
                            {
                                change /= 1.8;
                            }
                            else if (t.Prestige > 69)
                            {
                                change /= 1.5;
                            }
                            else if (t.Prestige > 59)
                            {
                                change /= 1.2;
                            }
                            else if (t.Prestige <= 50)
                            {
                                change *= 2;
                            }
                        }
                        else
                        {
                            // Negative scores are amplified for teams above 70. Prestige 85 with
                            // change -4 becomes -8, while a team at 70 or below keeps -4.
                            if (t.Prestige > 89)
                            {
                                change *= 2.5;
                            }
                            else if (t.Prestige > 80)
                            {
                                change *= 2.0;
                            }
                            else if (t.Prestige > 70)
                            {
                                change *= 1.5;
                            }
                        }

                        // The High setting scales the score by 1.5 whichever its sign, so 5
                        // becomes 7.5 and -8 becomes -12.
                        if (PrestigeChangeSetting == Enums.PrestigeChange.High)
                        {
                            change *= 1.5;
                        }

                        // Any positive score is raised to at least 1, so every improving team
                        // keeps a small chance in the gain rolls. A score of exactly zero reaches
                        // neither branch below and leaves prestige unchanged.
                        if (change > 0 && change < 1.0)
                        {
                            change = 1.0;
                        }

                        // The gain and loss branches are exclusive, since change is tested against
                        // zero before either one runs. amounttosubtract builds up as a negative
                        // number and is turned positive before it is applied.
                        bool shouldsubtract = false;
                        bool shouldadd = false;

                        int amounttosubtract = 0;
                        int amounttoadd = 0;
                        #region Sub/Add Logic

                        // Low-prestige teams with a large score get fixed gains before any roll.
                        // At prestige 30 with a score of 30, all three conditions hold and
                        // amounttoadd starts at 3.
                        if (change > 0)
                        {
                            if (t.Prestige < 35 && change > 10)
                            {
                                amounttoadd += 1;
                                shouldadd = true;
                            }

                            if (t.Prestige < 50 && change > 15)
                            {
                                amounttoadd += 1;
                                shouldadd = true;
                            }
                            if (t.Prestige < 60 && change > 25)
                            {
                                amounttoadd += 1;
                                shouldadd = true;
                            }

                            // maxadd is the upper argument for each random gain. It starts at 1,
                            // goes up by one past scores of 10, 15 and 20, and gets 2 more under
                            // High.
                            int maxadd = 1;
                            if (change > 10)
                            {
                                maxadd += 1;
                            }
                            if (change > 15)
                            {
                                maxadd += 1;
                            }
                            if (change > 20)
                            {
                                maxadd += 1;
                            }
                            if (PrestigeChangeSetting == Enums.PrestigeChange.High)
                            {
                                maxadd += 2;
                            }

                            // Every improving team gets one roll whose pass chance grows with the
                            // score. Teams below 80, 70 and 60 get more rolls with thresholds of
                            // half, half and a quarter of the score. Each roll that passes adds a
                            // random amount up to maxadd, and the caps further down limit the
                            // total.
                            int random = AppUtilities.RandomNext(0, 100);
                            if (random <= change)
                            {
                                int adding = AppUtilities.RandomNext(1, maxadd);
                                shouldadd = true;
                                amounttoadd += adding;
                            }

                            if (t.Prestige < 80)
                            {
                                int random2 = AppUtilities.RandomNext(0, 100);
                                if (random2 <= change * .5)
                                {
                                    int adding = AppUtilities.RandomNext(1, maxadd);
                                    shouldadd = true;
                                    amounttoadd += adding;
                                }
                            }

                            if (t.Prestige < 70)
                            {
                                int random3 = AppUtilities.RandomNext(0, 100);
                                if (random3 <= (change / 2))
                                {
                                    int adding = AppUtilities.RandomNext(1, maxadd);
                                    shouldadd = true;
                                    amounttoadd += adding;
                                }
                            }

                            if (t.Prestige < 60)
                            {
                                int random4 = AppUtilities.RandomNext(0, 100);
                                if (random4 <= (change / 4))
                                {
                                    int adding = AppUtilities.RandomNext(1, maxadd);
                                    shouldadd = true;
                                    amounttoadd += adding;
                                }
                            }


                        }

                        if (change < 0)
                        {
                            double changeKnowledge = AppUtilities.RandomRange(1.0, change);
                            if (changeKnowledge > 20)
                            {
                                amounttosubtract -= AppUtilities.RandomNext(0, (int)(change / 10));
                            }

                            // maxloss is the step for the fixed losses below. The High setting
                            // lowers it to 8, so fixed losses begin at smaller scores.
                            int maxloss = 10;
                            if (PrestigeChangeSetting == Enums.PrestigeChange.High)
                            {
                                maxloss = 8;
                            }

                            // From here change holds the size of the loss, and the fixed losses
                            // add up by tier. Prestige 92 with a size of 25 and maxloss 10 passes
                            // the first two checks and loses 2 before the roll.
                            change = Math.Abs(change);
                            if (t.Prestige > 89 && change > maxloss)
                            {
                                amounttosubtract -= 1;
                                shouldsubtract = true;
                            }
                            if (t.Prestige > 79 && change > maxloss * 2)
                            {
                                amounttosubtract -= 1;
                                shouldsubtract = true;
                            }
                            if (t.Prestige > 69 && change > maxloss * 3)
                            {
                                amounttosubtract -= 1;
                                shouldsubtract = true;
                            }
                            if (t.Prestige > 59 && change > maxloss * 4)
                            {
                                amounttosubtract -= 1;
                                shouldsubtract = true;
                            }

                            // One more roll can cost one or two points. The pass threshold is the
                            // size times a factor that rises with prestige. At prestige 92 with
                            // size 10, a roll below 40 passes; a team at 70 or below with size 10
                            // passes only on a roll below 10.
                            if (t.Prestige > 89)
                            {
                                int randomhigh = AppUtilities.RandomNext(1, 100);
                                if (randomhigh < change * 4)
                                {
                                    int losing = AppUtilities.RandomNext(1, 2);
                                    shouldsubtract = true;
                                    amounttosubtract -= losing;
                                }
                            }
                            else if (t.Prestige > 79)
                            {
                                int randomhigh = AppUtilities.RandomNext(1, 100);
                                if (randomhigh < change * 2.5)
                                {
                                    int losing = AppUtilities.RandomNext(1, 2);
                                    shouldsubtract = true;
                                    amounttosubtract -= losing;
                                }
                            }
                            else if (t.Prestige > 74)
                            {
                                int random1 = AppUtilities.RandomNext(1, 100);
                                if (random1 < change * 2.0)
                                {
                                    int losing = AppUtilities.RandomNext(1, 2);
                                    shouldsubtract = true;
                                    amounttosubtract -= losing;
                                }
                            }
                            else if (t.Prestige > 70)
                            {
                                int random2 = AppUtilities.RandomNext(1, 100);
                                if (random2 < change * 1.5)
                                {
                                    int losing = AppUtilities.RandomNext(1, 2);
                                    shouldsubtract = true;
                                    amounttosubtract -= losing;
                                }
                            }
                            else
                            {
                                int random2 = AppUtilities.RandomNext(1, 100);
                                if (random2 < change)
                                {
                                    int losing = AppUtilities.RandomNext(1, 2);
                                    shouldsubtract = true;
                                    amounttosubtract -= losing;
                                }
                            }

                            // A team below 35 with more than two wins never loses prestige here.
                            // Its subtraction is cancelled, and it gains exactly 1 when a roll
                            // from 1 to 60 beats its prestige. Any subtraction set earlier still
                            // runs only if shouldsubtract is true.
                            if (t.Prestige < 35 && t.Wins > 2)
                            {
                                shouldsubtract = false;
                                if (AppUtilities.RandomNext(1, 60) > t.Prestige)
                                {
                                    shouldadd = true;
                                    amounttoadd = 1;
                                }
                            }
                        }

                        #endregion

                        // mi widens the loss cap and the gain cap by 2 under the High setting.
                        int mi = 0;

                        if (PrestigeChangeSetting == Enums.PrestigeChange.High)
                        {
                            mi = 2;
                        }

                        // The loss is capped at 3 (5 under High) above prestige 45, at 2
                        // otherwise, and at 1 below 35. A team at 40 with an accumulated loss of 4
                        // drops only 2.
                        if (shouldsubtract)
                        {
                            amounttosubtract = Math.Abs(amounttosubtract);
                            if (t.Prestige > 45)
                            {
                                if (amounttosubtract > 3 + mi)
                                {
                                    amounttosubtract = 3 + mi;
                                }
                            }
                            else if (amounttosubtract > 2)
                            {
                                amounttosubtract = 2;
                            }

                            if (t.Prestige < 35)
                            {
                                if (amounttosubtract > 1)
                                {
                                    amounttosubtract = 1;
                                }
                            }


                            // The applied loss is recorded for the news article and reported to
                            // the team in a board message that gives the amount.
                            t.Prestige -= amounttosubtract;
                            string sc = string.Format(amounttosubtract.ToString() + Constants.PrestigeLabel + t.TeamName);
                            decreased.Add(sc);

                            Message msg = new Message();
                            msg.From = Constants.BoardTranslation;
                            msg.FromTeamID = t.TeamID;
                            msg.Season = LeagueProvider.CurrentLeague.currentseason;
                            msg.Week = LeagueProvider.CurrentLeague.CurrentWeek;
                            msg.Type = Enums.MessageType.EMail;
                            msg.Text = string.Format(Constants.BoardDrop, Math.Abs(amounttosubtract));
                            msg.Subject = Constants.BoardSubject;
                            t.Messages.Add(msg);
                        }

                        // Gains are capped at 4 (6 under High) first. Teams above 89 then get a
                        // fixed 1, or 2 if they won the championship, whatever the rolls gave.
                        // Tiers above 84 and above 79 are capped at 2 and 3.
                        if (shouldadd)
                        {
                            if (amounttoadd > 4 + mi)
                            {
                                amounttoadd = 4 + mi;
                            }

                            if (t.Prestige > 89)
                            {
                                amounttoadd = 1;

                                if (LeagueProvider.CurrentLeague.Schedule.ChampionshipWinner == t.TeamID)
                                {
                                    amounttoadd = 2;
                                }
                            }
                            else if (t.Prestige > 84)
                            {
                                amounttoadd = Math.Min(2, amounttoadd);
                            }
                            else if (t.Prestige > 79)
                            {
                                amounttoadd = Math.Min(3, amounttoadd);
                            }

                            // Prestige never rises above 99 here. A champion at 98 gets 1 instead
                            // of 2, and a team already at 99 gets 0, so the block below is skipped
                            // with no message and no news line.
                            if (t.Prestige + amounttoadd > 99)
                            {
                                amounttoadd = 99 - t.Prestige;
                            }

                            if (amounttoadd > 0)
                            {
                                // This keeps any team above 80 to at most 2 points in one season,
                                // even after the tier caps above.
                                if (t.Prestige > 80)
                                {
                                    if (amounttoadd > 2)
                                    {
                                        amounttoadd = 2;
                                    }
                                }

                                t.Prestige += amounttoadd;
                                // The gain line starts with PrestigeGainSign. Loss lines get
                                // PrestigeLossSign only when the article is put together.
                                string ic = string.Format(Constants.PrestigeGainSign + amounttoadd.ToString() + Constants.PrestigeLabel + t.TeamName, null, null);
                                increased.Add(ic);

                                Message msg = new Message();
                                msg.From = Constants.BoardTranslation;
                                msg.FromTeamID = t.TeamID;
                                msg.Season = LeagueProvider.CurrentLeague.currentseason;
                                msg.Week = LeagueProvider.CurrentLeague.CurrentWeek;
                                msg.Type = Enums.MessageType.EMail;
                                msg.Text = string.Format(Constants.BoardAdvance, amounttoadd);
                                msg.Subject = Constants.BoardSubject;
                                t.Messages.Add(msg);
                            }

                        }
                    }

                    // At most one article is added per call, and only if at least one team moved.
                    // Gains are listed first under their heading, then losses under theirs.
                    if (increased.Count > 0 || decreased.Count > 0)
                    {
                        NewsMessage nm = new NewsMessage();
                        nm.ArticleHeader = string.Format(Constants.NewsPrestigalChange);
                        nm.ArticleDate = DateTime.Now;
                        if (increased.Count > 0)
                        {
                            nm.ArticleText = Constants.PrestigeGainHeading + Environment.NewLine;
                            foreach (string s in increased)
                            {
                                nm.ArticleText += s + Environment.NewLine;
                            }
                        }

                        if (decreased.Count > 0)
                        {
                            // The leading newline separates the loss section from the gain lines.
                            // When there were no gains, the article begins with this blank line.
                            nm.ArticleText += Environment.NewLine + Constants.PrestigeLossHeading + Environment.NewLine;
                            foreach (string s in decreased)
                            {
                                nm.ArticleText += Constants.PrestigeLossSign + s + Environment.NewLine;
                            }
                        }
                        LeagueProvider.CurrentLeague.NewsMessages.Add(nm);
                    }
                }
            }

            // The page is built in both modes and uses the same category order as the recording
            // step.
            StringBuilder css = new StringBuilder();
            css.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));

            Addtodoc(css, StringResolver.GetValue("Overall_Offensive_Player_of_the_Year"), offplayerspos);
            Addtodoc(css, StringResolver.GetValue("Overall_Player_of_the_Year"), allplayerspos);
            // ToList runs each deferred query again over the unchanged ranking. In recording mode
            // each list therefore holds the one player passed to AddAward for that category, or
            // nothing if the category had no winner.
            Addtodoc(css, StringResolver.GetValue("Offensive_Player_of_the_Year"), offplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Defensive_Player_of_the_Year"), defplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Special_Teams_Player_of_the_Year"), speplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Running_Back_of_the_Year"), rbplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Wide_Receiver_of_the_Year"), wrplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Tight_End_of_the_Year"), teplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("OLine_Player_of_the_Year"), oglayers.ToList());
            Addtodoc(css, StringResolver.GetValue("DLine_Player_of_the_Year"), dlplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Linebacker_Player_of_the_Year"), lbplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("DBack_Player_of_the_Year"), dbplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Kicker_of_the_Year"), kplayers.ToList());
            Addtodoc(css, StringResolver.GetValue("Punter_of_the_Year"), pplayers.ToList());

            css.Append(GetFooter(htmltype));

            return css.ToString();
        }

        /// <summary>
        /// Builds the two all-star rosters. North takes the IDs in Schedule.SeniorBowlNorth, and
        /// South takes the IDs in Schedule.SeniorBowlSouth. Both are ordered
        /// by Position, and each row shows the player's PerformanceDisplay text.
        /// </summary>
        public string ProBowlHTML(Enums.HtmlFormat htmltype)
        {
            // Only active players whose ID is in a roster set appear, so roster IDs without a
            // matching active player are left out. Rows are ordered by the Position enum value,
            // and each row is the text PerformanceDisplay returns for the player.
            var bb = (from a in AllActivePlayers where LeagueProvider.CurrentLeague.Schedule.SeniorBowlNorth.Contains(a.PlayerID) orderby a.Position select a.SeasonStats.PerformanceDisplay(a, false, true)).ToList();
            var fb = (from a in AllActivePlayers where LeagueProvider.CurrentLeague.Schedule.SeniorBowlSouth.Contains(a.PlayerID) orderby a.Position select a.SeasonStats.PerformanceDisplay(a, false, true)).ToList();
            StringBuilder css = new StringBuilder();
            css.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));
            css.Append("<h2>" + StringResolver.GetValue("AFL_Conference_Awards") + "</h2>");
            // The text resolved from this numeric key is written before the North table.
            css.Append(StringResolver.GetValue(940219861));
            css.Append("<table class=tableHead>");
            css.Append("<tr><th colspan=20>" + StringResolver.GetValue("North_All_Star_Team") + "</th></tr>");
            // shade is flipped before each row, so the first row of a table is always shaded and
            // rows alternate after that.
            bool shade = false;
            foreach (string s in bb)
            {
                shade = !shade;
                css.Append(shade ? "<tr class=tableRowShade>" : "<tr class=tableRowNoShade>");
                css.Append("<td>");
                css.Append(s);
                css.Append("</td></tr>");
            }
            css.Append("</table><br>");

            // The text resolved from this numeric key is written before the South table.
            css.Append(StringResolver.GetValue(940219701));
            css.Append("<table class=tableHead>");
            css.Append("<tr><th colspan=20>" + StringResolver.GetValue("South_All_Star_Team") + "</th></tr>");
            // shade is reset so the South table also begins with a shaded row, whatever the length
            // of the North list.
            shade = false;
            foreach (string s in fb)
            {
                shade = !shade;
                css.Append(shade ? "<tr class=tableRowShade>" : "<tr class=tableRowNoShade>");
                css.Append("<td>");
                css.Append(s);
                css.Append("</td></tr>");

            }
            css.Append("</table><br>");

            css.Append("</td></tr>");

            css.Append("</table><br>");

            // The footer is formatted for the same htmltype as the header, so the page is complete
            // in the requested format.
            css.Append(GetFooter(htmltype));

            return css.ToString();

        }
    }
}
