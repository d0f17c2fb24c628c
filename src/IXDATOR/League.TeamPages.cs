/*
 * Builds the HTML pages for league standings, playoff seeding, all-time records, power rankings,
 * training-camp changes and recruiting classes. Each public method starts with GetHeader(true,
 * htmltype), appends table markup by string concatenation in a StringBuilder, ends with
 * GetFooter(htmltype), and returns the finished page as one string. Team rows are shared through
 * TeamStandingsRow and TeamHistoryRow, which link each team name to the address from GetRoot()
 * followed by "pgID=" and the team's ID. Most league data is read through
 * LeagueProvider.CurrentLeague, but StandingsHTML and HistoricalStandingsHTML loop over this
 * instance's own Conferences.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Linq;
using ProtoBuf;

namespace IXDATOR
{
    public partial class League
    {
        /// <summary>
        /// Lists the first two conferences as separate panels, each with its seeded teams at the
        /// top and the rest of the conference below. It indexes Conferences[0] and Conferences[1],
        /// so the league needs at least two conferences. Seeds are read from fields on
        /// CurrentLeague.Schedule.
        /// </summary>
        public string PlayoffStandingsHTML(Enums.HtmlFormat htmltype)
        {
            // Called only for its effect; the return value is discarded. The Schedule seed fields
            // read further down are read after this call, so moving it below them would show the
            // previous seeding.
            LeagueProvider.CurrentLeague.GetCurrentPlayoffOrder();

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));



            strBuilder.Append("<div class=\"panel panel-default\">");
            strBuilder.Append("<div class=\"panel-heading\">Playoff Standings<span class=\"pull-right\"><i class=\"glyphicon glyphicon-tasks\"></i></span></div><div class=\"panel-body\">");


            // Flattens every division of each conference into one list of teams, so the leftover
            // rows below are ranked across the whole conference rather than within each division.
            List<Division> leftConfTeams = LeagueProvider.CurrentLeague.Conferences[0].Divisions;
            List<Team> nfc = leftConfTeams.SelectMany(d => d.Teams).ToList();
            List<Team> afc = LeagueProvider.CurrentLeague.Conferences[1].Divisions.SelectMany(d => d.Teams).ToList();

            strBuilder.Append(@"<div class=""row""><div class=""col-sm-12"">");
            strBuilder.Append("<div class=\"panel panel-default\"><div class=\"panel-heading\">" + LeagueProvider.CurrentLeague.Conferences[0].Name + "</div><div class=\"panel-body\"><div class=\"table-responsive\"><table class=\"table table-striped table-sm\">");
            strBuilder.Append(@"<thead class=""thead-inverse""><tr><th>TEAM</th><th>W</th><th>L</th><th>WIN %</th><th>PTS FOR</th><th>PTS AGAINST</th><th>HOME</th><th>AWAY</th><th>CONFERENCE</th><th>DIVISION</th><th>STREAK</th></tr></thead>");

            // Seeds print in a fixed order: division slots 1 to 4, then wildcard slots 1 and 2. A
            // slot whose team object is null is skipped, so a partly decided bracket prints fewer
            // than six seed rows.
            if (LeagueProvider.CurrentLeague.Schedule.NFCDivision1_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCDivision1_Team));
            if (LeagueProvider.CurrentLeague.Schedule.NFCDivision2_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCDivision2_Team));
            if (LeagueProvider.CurrentLeague.Schedule.NFCDivision3_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCDivision3_Team));
            if (LeagueProvider.CurrentLeague.Schedule.NFCDivision4_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCDivision4_Team));
            if (LeagueProvider.CurrentLeague.Schedule.NFCWildcard1_Team != null)  strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCWildcard1_Team));
            if (LeagueProvider.CurrentLeague.Schedule.NFCWildcard2_Team != null)  strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.NFCWildcard2_Team));

            strBuilder.Append("<tbody>");

            // Skips any team whose TeamID equals one of the six seed IDs, so a seed printed above
            // is not repeated. With a 16-team conference and all six seeds set, the table shows 6
            // seed rows and then the other 10 teams in standings order.
            foreach (Team t in Team.GetOrderedTeamListByStandings(nfc))
            {
                if (t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCDivision1 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCDivision2 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCDivision3 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCDivision4 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCWildcard1 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.NFCWildcard2)
                    strBuilder.Append(TeamStandingsRow(t));
            }

            strBuilder.Append("</tbody></table></div></div></div>");
            strBuilder.Append("</div></div>");

            strBuilder.Append(@"<div class=""row""><div class=""col-sm-12"">");
            strBuilder.Append("<div class=\"panel panel-default\"><div class=\"panel-heading\">" + LeagueProvider.CurrentLeague.Conferences[1].Name + "</div><div class=\"panel-body\"><div class=\"table-responsive\"><table class=\"table table-striped table-sm\">");
            strBuilder.Append(@"<thead class=""thead-inverse""><tr><th>TEAM</th><th>W</th><th>L</th><th>WIN %</th><th>PTS FOR</th><th>PTS AGAINST</th><th>HOME</th><th>AWAY</th><th>CONFERENCE</th><th>DIVISION</th><th>STREAK</th></tr></thead>");

            // Same seeding layout as the first conference, reading the AFC slot fields instead of
            // the NFC ones.
            if (LeagueProvider.CurrentLeague.Schedule.AFCDivision1_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCDivision1_Team));
            if (LeagueProvider.CurrentLeague.Schedule.AFCDivision2_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCDivision2_Team));
            if (LeagueProvider.CurrentLeague.Schedule.AFCDivision3_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCDivision3_Team));
            if (LeagueProvider.CurrentLeague.Schedule.AFCDivision4_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCDivision4_Team));
            if (LeagueProvider.CurrentLeague.Schedule.AFCWildcard1_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCWildcard1_Team));
            if (LeagueProvider.CurrentLeague.Schedule.AFCWildcard2_Team != null) strBuilder.Append(TeamStandingsRow(LeagueProvider.CurrentLeague.Schedule.AFCWildcard2_Team));

            strBuilder.Append("<tbody>");

            // Remaining second-conference teams, excluded by comparison against the six AFC seed
            // IDs.
            foreach (Team t in Team.GetOrderedTeamListByStandings(afc))
            {
                if (t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCDivision1 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCDivision2 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCDivision3 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCDivision4 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCWildcard1 &&
                    t.TeamID != LeagueProvider.CurrentLeague.Schedule.AFCWildcard2)
                    strBuilder.Append(TeamStandingsRow(t));
            }

            strBuilder.Append("</tbody></table></div></div></div>");
            strBuilder.Append("</div></div>");

            // Closes the outer panel body and panel opened before the two conference panels.
            strBuilder.Append("</div></div>");
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }

        /// <summary>
        /// Shows the full standings of one conference, with each division's teams in standings
        /// order. Conferences are matched by Name, not by reference, so a Conference object from
        /// elsewhere with the same name still works. If no name matches, the page holds only the
        /// header, the table wrappers and the footer.
        /// </summary>
        public string StandingsHTML(Enums.HtmlFormat htmltype, Conference selectedConference)
        {

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));

            strBuilder.Append("<div class=\"table-responsive\"><table class=\"table table-striped\"><tbody>");

            foreach (Conference c in Conferences.Where(cf => cf.Name == selectedConference.Name))
            {
                // The caption shows the conference name with its ConfPrestige in parentheses, and
                // the header row lists the 11 columns that TeamStandingsRow fills.
                strBuilder.Append(@"<tr><td width=1000px><table width=100%><caption>" + c.Name + " (" + c.ConfPrestige + ")</caption><thead class=\"thead-inverse\">" +
                    @"<tr><th>TEAM</th><th>W</th><th>L</th><th>WIN %</th><th>PTS FOR</th><th>PTS AGAINST</th><th>HOME</th><th>AWAY</th><th>CONFERENCE</th><th>DIVISION</th><th>STREAK</th></tr></thead>");

                foreach (Division d in c.Divisions)
                {
                    // A division subheading is added only when the conference has more than one
                    // division and the division's name differs from the conference's. A
                    // single-division conference, or one whose division shares its name, gets no
                    // extra heading.
                    if (c.Divisions.Count > 1 && c.Name != d.Name) strBuilder.Append("<tr><th colspan=11>" + d.Name + "</th></tr>");
                    
                    strBuilder.Append("<tbody>");
                    foreach (Team t in Team.GetOrderedTeamListByStandings(d.Teams))
                    {
                        strBuilder.Append(TeamStandingsRow(t));
                    }
                    strBuilder.Append("</tbody>");
                }
            }

            // Closes the inner table and outer row opened for the matched conference. These
            // closers are appended once, after the conference loop.
            strBuilder.Append("</table></td></tr>");
            strBuilder.Append("</tbody></table>");
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds one 11-cell standings row for a team. Teams with CPURun set get the table-active
        /// class and the others get table-default. Both playoff and regular standings pages use
        /// this row.
        /// </summary>
        static private string TeamStandingsRow(Team t)
        {
            StringBuilder strRow = new StringBuilder();

            if (t.CPURun)
            {
                strRow.Append(@"<tr class=""table-active"">");
            } else {
                strRow.Append(@"<tr class=""table-default"">");
            }

            strRow.Append(@"<td><a href=""" + LeagueProvider.CurrentLeague.GetRoot() + "pgID=" + t.TeamID + @""">");
            // Any team whose TeamRank is at or below 25 gets a bold rank prefix. For example,
            // TeamRank 3 renders as "<b>(3)</b>&nbsp;" before the name, while rank 26 adds
            // nothing.
            if (t.TeamRank <= 25) { strRow.Append( "<b>(" + t.TeamRank + ")</b>&nbsp;"); }
            strRow.Append(t.TeamName);
            strRow.Append("</a></td>");
            // The custom format ".000" has no digit placeholder before the point, so 0.75 prints
            // as ".750", 0 as ".000" and 1.0 as "1.000". The decimal separator follows the current
            // culture.
            strRow.Append("<td>" + t.Wins + "</td><td>" + t.Losses + "</td><td>" + t.WinPct.ToString(".000") + "</td><td>" + t.PointsFor + "</td><td>" + t.PointsAgainst + "</td>");
            // Split records print as wins, a hyphen, then losses. For example, HomeWins 4 and
            // HomeLosses 2 give "4-2". Streak is written as whatever its string form is.
            strRow.Append("<td>" + t.HomeWins + "-" + t.HomeLosses + "</td><td>" + t.AwayWins + "-" + t.AwayLosses + "</td><td>" + t.ConferenceWins + "-" + t.ConferenceLosses + "</td><td>" + t.DivisionWins + "-" + t.DivisionLosses + "</td><td>" + t.Streak + "</td></tr>");

            return strRow.ToString();
        }

        /// <summary>
        /// Lists the all-time records of each division in the matched conference, with teams sorted
        /// by career win percentage. Conferences are matched by Name as in StandingsHTML. Each
        /// division gets its own heading row, thead and tbody inside a single table.
        /// </summary>
        public string HistoricalStandingsHTML(Enums.HtmlFormat htmltype, Conference selectedConference)
        {

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));

            strBuilder.Append("<table class=\"table table-striped\">");

            foreach (Conference c in Conferences.Where(cf => cf.Name == selectedConference.Name))
            {
                foreach (Division d in c.Divisions)
                {
                    // When a division shares its conference's name, only that name is shown.
                    // Otherwise the heading reads "Conference - Division".
                    if (c.Name == d.Name) strBuilder.Append("<tr><th colspan=11>" + d.Name + "</th></tr>");
                    else strBuilder.Append("<tr><th colspan=11>" + c.Name + " - " + d.Name + "</th></tr>");
                    strBuilder.Append("<thead class=\"thead-inverse\">");
                    // The column header row is written only when the league format is NCAAFBS.
                    // Other formats get an empty thead before the body rows.
                    if (LeagueProvider.CurrentLeague.LeagueFormat == Enums.LeagueFormat.NCAAFBS)
                    {
                        strBuilder.Append("<tr><th width=200 colspan=2>TEAM</th><th WIDTH=40>W</th><th width=40>L</th><th width=40>T</th><th width=100>WIN %</th>" +
                        "<th width=100>NC WINS</th><th width=100>NC APP.</th><th width=100>NC WIN %</th><th width=100>BOWL APP.</th>" +
                        "<th width=100>BOWL WINS</th><th width=100>BOWL LOSSES</th><th width=100>BOWL WIN %</th><th width=100>PLAYOFF APP.</th>" +
                        "<th width=100>PLAYOFF WINS</th><th width=100>PLAYOFF LOSSES</th><th width=100>PLAYOFF WIN %</th></tr></thead>");
                    }
                    strBuilder.Append("<tbody>");
                    // Sorts by CareerStats.WinPct from highest to lowest. OrderByDescending is a
                    // stable sort, so teams with equal percentages keep their order within
                    // d.Teams.
                    List<Team> TeamsOrdered = d.Teams.OrderByDescending(tm => tm.CareerStats.WinPct).ToList();
                    foreach (Team t in TeamsOrdered)
                    {
                        strBuilder.Append(TeamHistoryRow(t));
                    }
                    strBuilder.Append("</tbody>");


                }
            }

            strBuilder.Append("</table>");
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }
        /// <summary>
        /// Builds one all-time row from two stat objects. CareerStats supplies the overall record,
        /// championships, bowl and playoff appearance counts, and the semifinal and championship
        /// bowl results. CareerBowlStats supplies the bowl wins, losses and win percentage.
        /// </summary>
        static private string TeamHistoryRow(Team t)
        {

            PlayerStats tcs = t.CareerStats;
            PlayerStats bcs = t.CareerBowlStats;
            StringBuilder sb = new StringBuilder();

            // Both branches append a plain <tr>, so CPURun does not change how this row looks.
            if (t.CPURun) sb.Append("<tr>"); else sb.Append("<tr>");
            // The small logo property is inserted as-is into the first cell, so it must already be
            // HTML markup.
            sb.AppendFormat("<td>{0}</td>", t.TeamLogo_Small_HTML_Internal);
            sb.Append(@"<td><a href=""" + LeagueProvider.CurrentLeague.GetRoot() + "pgID=" + t.TeamID + @""">");
            sb.Append(t.TeamName);
            sb.Append("</a></td>");

            sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td>", tcs.Wins, tcs.Losses, tcs.Ties, tcs.WinPct.ToString(".000"));
            sb.Append("<td>" + tcs.Championships + "</td>");
            sb.Append("<td>" + tcs.MadeBowlGame + "</td>");
            sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td>", bcs.Wins, bcs.Losses, bcs.WinPct.ToString(".000"));
            sb.Append("<td>" + tcs.MadePlayoffs + "</td>");
            sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td>", tcs.SemiFinalBowlWins, tcs.SemiFinalBowlLosses, tcs.SemiFinalBowlWinPct.ToString(".000"));
            sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td>", tcs.ChampionshipBowlWins, tcs.ChampionshipBowlLosses, tcs.ChampionshipBowlWinPct.ToString(".000"));
            sb.Append("</tr>");

            return sb.ToString();
        }

        /// <summary>
        /// Shows the 25 teams with the lowest PowerRanking values, smallest first. The final SCORE
        /// column prints that value. A league with fewer than 25 teams lists all of them.
        /// </summary>
        public string TeamPowerRankingsHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            // Flips on every row, but each branch appends the same <tr>, so the visible striping
            // comes from the table-striped class.
            bool whichColor = false;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));
            strBuilder.Append("<table class=\"table table-striped\"><tbody>");

            // Ascending order puts the smallest PowerRanking first. For example, scores 12.5, 3.1
            // and 8.0 list as 3.1, 8.0, 12.5, numbered 1, 2, 3.
            List<Team> Teams = LeagueProvider.CurrentLeague.Teams.OrderBy(t => t.PowerRanking).Take(25).ToList();

            strBuilder.Append("<tr><th colspan=2 width=300 align=\"left\">TEAM</th>");
            strBuilder.Append("<th width=50 align=\"right\">W</th>");
            strBuilder.Append("<th width=50 align=\"right\">L</th>");
            strBuilder.Append("<th width=75 align=\"right\">WIN %</th>");
            strBuilder.Append("<th width=75 align=\"right\">POINTS FOR</th>");
            strBuilder.Append("<th width=75 align=\"right\">POINTS AGAINST</th>");
            strBuilder.Append("<th width=75 align=\"right\">HOME</th>");
            strBuilder.Append("<th width=75 align=\"right\">AWAY</th>");
            strBuilder.Append("<th width=75 align=\"right\">CONFERENCE</th>");
            strBuilder.Append("<th width=75 align=\"right\">DIVISION</th>");
            strBuilder.Append("<th width=75 align=\"right\">STREAK</th>");
            strBuilder.Append("<th width=125 align=\"right\">SCORE</th></tr>");

            // Display position counter: the first column shows the row's place in the sorted list
            // (1 to 25), not the PowerRanking value.
            int i = 0;
            foreach (Team t in Teams)
            {
                i++;
                whichColor = !whichColor;
                if (whichColor) { if (!t.CPURun) strBuilder.Append("<tr>"); else strBuilder.Append("<tr>"); }
                else { if (!t.CPURun) strBuilder.Append("<tr>"); else strBuilder.Append("<tr>"); }
                strBuilder.AppendFormat("<td>{0}</td>", i);

                // A logo cell is added only for the external and standard formats. The external
                // format uses the Internal logo property and the standard format uses the External
                // one. Any other format gets no logo cell.
                if (htmltype == Enums.HtmlFormat.external) strBuilder.AppendFormat("<td>{0}</td>", t.TeamLogo_Small_HTML_Internal);
                if (htmltype == Enums.HtmlFormat.standard) strBuilder.AppendFormat("<td>{0}</td>", t.TeamLogo_Small_HTML_External);
                    
                strBuilder.Append("<td align=\"left\">");
                // TeamNameWithRecord is appended as-is in the name column.
                strBuilder.Append(t.TeamNameWithRecord);
                strBuilder.Append("</td>");

                strBuilder.Append("<td>" + t.Wins + "</td>");
                strBuilder.Append("<td>" + t.Losses + "</td>");
                strBuilder.Append("<td>" + t.WinPct.ToString(".000") + "</td>");
                strBuilder.Append("<td>" + t.PointsFor + "</td>");
                strBuilder.Append("<td>" + t.PointsAgainst + "</td>");
                strBuilder.Append("<td>" + t.HomeWins + "-" + t.HomeLosses + "</td>");
                strBuilder.Append("<td>" + t.AwayWins + "-" + t.AwayLosses + "</td>");
                strBuilder.Append("<td>" + t.ConferenceWins + "-" + t.ConferenceLosses + "</td>");
                strBuilder.Append("<td>" + t.DivisionWins + "-" + t.DivisionLosses + "</td>");
                strBuilder.Append("<td>" + t.Streak + "</td>");
                strBuilder.AppendFormat("<td>{0}</td></tr>", t.PowerRanking);
            }

            strBuilder.Append("</tbody></table>");
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }
        /// <summary>
        /// Short form of the rankings page: the first 25 teams by ascending TeamRank rather than
        /// PowerRanking. Each row shows only the position number, an optional logo and
        /// TeamNameWithRecord.
        /// </summary>
        public string TeamPowerRankingsShortHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink) 
        {
            bool whichColor = false;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));
            strBuilder.Append("<table class=\"table table-striped\"><tbody>");

            // Sorting by TeamRank means rank 1 comes first. Take(25) caps the list whatever ranks
            // the teams hold.
            List<Team> Teams = LeagueProvider.CurrentLeague.Teams.OrderBy(t => t.TeamRank).Take(25).ToList();

            strBuilder.Append("<tr><th colspan=2 width=300 align=\"left\">TEAM</th>");
            strBuilder.Append("<th width=75 align=\"right\">HOME</th>");
            strBuilder.Append("<th width=75 align=\"right\">AWAY</th></tr>");

            int i = 0;
            foreach (Team t in Teams)
            {
                i++;
                whichColor = !whichColor;
                // The row tag is identical in every branch, so alternation here has no visible
                // effect beyond the table's own striping.
                if (whichColor) { if (!t.CPURun) strBuilder.Append("<tr>"); else strBuilder.Append("<tr>"); }
                else { if (!t.CPURun) strBuilder.Append("<tr>"); else strBuilder.Append("<tr>"); }
                strBuilder.AppendFormat("<td>{0}</td>", i);

                if (htmltype == Enums.HtmlFormat.external) strBuilder.AppendFormat("<td>{0}</td>", t.TeamLogo_Small_HTML_Internal);
                if (htmltype == Enums.HtmlFormat.standard) strBuilder.AppendFormat("<td>{0}</td>", t.TeamLogo_Small_HTML_External);
                
                strBuilder.Append("<td align=\"left\">");
                strBuilder.Append(t.TeamNameWithRecord);
                strBuilder.Append("</td>");
                
                strBuilder.Append("</tr>");
            }

            strBuilder.Append("</tbody></table>");
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }

        /// <summary>
        /// Reports training-camp rating changes. A TeamID of 0 means every team: the page first
        /// shows league-wide top and bottom tables, then each team's five biggest gains and losses.
        /// A nonzero TeamID keeps only that team, skips the league tables and lifts the per-team
        /// limit to 999. An ID that matches no team leaves just the header and footer.
        /// </summary>
        public string TrainingCampResultsHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink, int TeamID)
        {
            bool whichColor = false;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));

            // Teams are sorted by School, so the per-team tables below appear in school order.
            List<Team> Teams = LeagueProvider.CurrentLeague.Teams.OrderBy(t => t.School).ToList();
            if(TeamID !=0) Teams = Teams.Where(t=>t.TeamID == TeamID).ToList();

            if (TeamID == 0)
            {
                strBuilder.Append("<table class=\"table table-striped\"><tbody>");
                strBuilder.Append("<tr><th colspan=6 align=\"left\">TOP PERFORMERS</th></tr>");

                strBuilder.Append("<tr><th width=90 align=\"right\">PLAYER</th>");
                strBuilder.Append("<th width=30 align=\"right\">POS</th>");
                strBuilder.Append("<th width=30 align=\"right\">TEAM</th>");
                strBuilder.Append("<th width=30 align=\"right\">AGE</th>");
                strBuilder.Append("<th width=250 align=\"right\">GAIN</th></tr>");
                // Top performers take only strictly positive gains, largest first, capped at 10
                // players drawn from the whole league.
                foreach (Player p in LeagueProvider.CurrentLeague.AllActivePlayers.Where(p => p.TrainingCampGains > 0).OrderByDescending(a => a.TrainingCampGains).Take(10).ToList())
                {
                    // whichColor is shared by every table on the page, so the alternation carries
                    // on from one table to the next instead of restarting.
                    whichColor = !whichColor; if (whichColor) strBuilder.Append("<tr>"); else strBuilder.Append(@"<tr class=""table-active"">");
                    strBuilder.Append("<td>"); strBuilder.Append(p.ShortNameWithLink(UsePlayerLink)); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.Position); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.TeamAbbreviation); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.Age); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.TrainingCampGains); strBuilder.Append("</td></tr>");
                }

                strBuilder.Append("<tr><th colspan=6 align=\"left\">BOTTOM PERFORMERS</th></tr>");
                strBuilder.Append("<tr><th width=90 align=\"right\">PLAYER</th>");
                strBuilder.Append("<th width=30 align=\"right\">POS</th>");
                strBuilder.Append("<th width=30 align=\"right\">TEAM</th>");
                strBuilder.Append("<th width=30 align=\"right\">AGE</th>");
                strBuilder.Append("<th width=250 align=\"right\">LOSS</th></tr>");
                // Bottom performers take only strictly negative values, sorted ascending so the
                // biggest loss comes first, capped at 10. Players with a change of exactly 0
                // appear in neither league-wide table.
                foreach (Player p in LeagueProvider.CurrentLeague.AllActivePlayers.Where(p => p.TrainingCampGains < 0).OrderBy(a => a.TrainingCampGains).Take(10).ToList())
                {
                    whichColor = !whichColor; if (whichColor) strBuilder.Append("<tr>"); else strBuilder.Append(@"<tr class=""table-active"">");
                    strBuilder.Append("<td>"); strBuilder.Append(p.ShortNameWithLink(UsePlayerLink)); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.Position); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.TeamAbbreviation); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.Age); strBuilder.Append("</td>");
                    strBuilder.Append("<td>"); strBuilder.Append(p.TrainingCampGains); strBuilder.Append("</td></tr>");
                }
                strBuilder.Append("</tbody></table>");
            }


            foreach (Team t in Teams)
            {
                // Per-team row limit: 5 for the all-teams page, 999 for a single team, which shows
                // that team's qualifying players up to 999 rows.
                int top = TeamID == 0 ? 5 : 999;

                strBuilder.Append("<table class=\"table table-striped\"><tbody>");
                strBuilder.Append("<tr><th colspan=5 align=\"left\">" + t.School + "</th></tr>");

                strBuilder.Append("<tr><th width=90 align=\"right\">PLAYER</th><th width=30 align=\"right\">POS</th><th width=30 align=\"right\">AGE</th><th align=\"right\">GAIN</th></tr>");
                // Gains for this team: strictly positive values, largest first, limited by top.
                foreach (Player p in t.AllPlayers.Where(a => a.TrainingCampGains > 0).OrderByDescending(a => a.TrainingCampGains).Take(top).ToList())
                {
                        whichColor = !whichColor; if (whichColor) strBuilder.Append("<tr>"); else strBuilder.Append(@"<tr class=""table-active"">");
                        strBuilder.Append("<td>"); strBuilder.Append(p.ShortNameWithLink(UsePlayerLink)); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.Position); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.Age); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.TrainingCampGains); strBuilder.Append("</td></tr>");
                }

                strBuilder.Append("<tr><th width=90 align=\"right\">PLAYER</th><th width=30 align=\"right\">POS</th><th width=30 align=\"right\">AGE</th><th align=\"right\">LOSS</th></tr>");
                // Losses for this team include a change of exactly 0, unlike the league-wide
                // table, and leave out players whose value is exactly -999. Values are sorted
                // ascending, so the most negative comes first.
                foreach (Player p in t.AllPlayers.Where(a => a.TrainingCampGains <= 0 && a.TrainingCampGains != -999).OrderBy(a => a.TrainingCampGains).Take(top).ToList())
                {
                        whichColor = !whichColor; if (whichColor) strBuilder.Append("<tr>"); else strBuilder.Append(@"<tr class=""table-active"">");
                        strBuilder.Append("<td>"); strBuilder.Append(p.ShortNameWithLink(UsePlayerLink)); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.Position); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.Age); strBuilder.Append("</td>");
                        strBuilder.Append("<td>"); strBuilder.Append(p.TrainingCampGains); strBuilder.Append("</td></tr>");
                }

                strBuilder.Append("</tbody></table>");

            }

            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }

        /// <summary>
        /// Reports recruiting results. Teams are ranked by ClassRanking ascending, with ties broken
        /// by the higher ClassComposite. A TeamID of 0 gives a one-row-per-team summary; any other
        /// ID lists that team's players with Experience 0, best PlayerRating first.
        /// </summary>
        public string RecruitingResultsHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink, int TeamID)
        {
            bool whichColor = false;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(LeagueProvider.CurrentLeague.GetHeader(true, htmltype));

            List<Team> Teams = LeagueProvider.CurrentLeague.Teams.OrderBy(a => a.RecruitingCenter.ClassRanking).ThenByDescending(a => a.RecruitingCenter.ClassComposite).ToList();
            // Narrows the team list to the requested ID. Only the summary branch reads this list;
            // the detail branch looks the team up again through GetTeamByID.
            if (TeamID != 0) Teams = Teams.Where(a => a.TeamID == TeamID).ToList();

            if (TeamID == 0)
            {
                strBuilder.Append("<table class=\"table table-striped\"><tbody>");
                strBuilder.Append("<tr><th width=100 align=\"right\">Rank</th><th width=400 align=\"left\">TEAM</th>");
                strBuilder.Append("<th width=100 align=\"right\">TOTAL</th>");
                strBuilder.Append("<th width=100 align=\"right\">INT'L</th>");
                strBuilder.Append("<th width=100 align=\"right\">TRANSFERS</th>");
                strBuilder.Append("<th width=100 align=\"right\">WALKONS</th>");
                strBuilder.Append("<th width=300 align=\"right\">QUALITY</th>");
                strBuilder.Append("<th width=250 align=\"right\">DEAD PERIOD</th>");
                strBuilder.Append("<th width=100 align=\"right\">SKILL</th></tr>");

                foreach (Team t in Teams)
                {
                    // The shading here is the reverse of TeamStandingsRow: CPU-run teams get a
                    // plain row and the others get table-active.
                    if (t.CPURun) { strBuilder.Append("<tr>"); } else { strBuilder.Append(@"<tr class=""table-active"">"); }

                    strBuilder.AppendFormat("<td>{0}</td>", t.RecruitingCenter.ClassRanking);
                    strBuilder.AppendFormat("<td><a href=\"{0}{1}\">{2}</a></td>", LeagueProvider.CurrentLeague.GetRoot(), "pgID=" + t.TeamID, t.TeamName);
                    // TOTAL counts players with Experience 0. The INT'L, TRANSFERS and WALKONS
                    // cells count over all of t.Players, whatever their experience.
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(a=> a.Experience == 0));
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.IsInternational == true));
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Transfer == true));
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.WalkOn == true));
                    // QUALITY and SKILL counts come from the predicates NoExperienceQualityFilter
                    // and NoExperienceSkillFilter, passed directly to Count.
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(NoExperienceQualityFilter));
                    // The DEAD PERIOD column counts players with Experience 0 whose Position
                    // appears in AppUtilities.RecruitingPositions.
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(a => a.Experience == 0 && AppUtilities.RecruitingPositions.Contains(a.Position)));
                    strBuilder.AppendFormat("<td>{0}</td>", t.Players.Count(NoExperienceSkillFilter));
                    strBuilder.Append("</tr>");
                }

                strBuilder.Append("</tbody></table>");
            }
            else
            {
                // The team's players are used directly from this lookup, so the ID must resolve to
                // a team for this branch to run.
                Team thisTeam = LeagueProvider.CurrentLeague.GetTeamByID(TeamID);

                strBuilder.Append("<table class=\"table table-striped\"><tbody>");
                strBuilder.Append("<tr><th width=100 align=\"left\">PLAYER</th><th width=50 align=\"right\">POS</th><th width=100 align=\"right\">TEAM/HOMETOWN</th><th width=75 align=\"right\">RATING</th><th width=75 align=\"right\">STARS</th></tr>");

                // Lists only players with Experience 0, highest PlayerRating first.
                foreach (Player p in thisTeam.Players.Where(a=> a.Experience == 0).OrderByDescending(a => a.PlayerRating).ThenByDescending(a => a.PlayerRating))
                {
                    whichColor = !whichColor;
                    if (whichColor) strBuilder.Append("<tr>"); else strBuilder.Append(@"<tr class=""table-active"">");
                    strBuilder.AppendFormat("<td>{0}</td>", p.ShortNameWithLink(UsePlayerLink));
                    strBuilder.AppendFormat("<td>{0}</td>", p.Position);
                    // Transfers show a "Transfer" anchor built from the team that GetTeamByID
                    // returns for PreviousTeamID. Other players show their HomeTown.
                    strBuilder.AppendFormat("<td>{0}</td>", p.Transfer ? string.Format(@"<a href='{0}'>Transfer</a>", LeagueProvider.CurrentLeague.GetTeamByID(p.PreviousTeamID).TeamName) : p.HomeTown);
                    strBuilder.AppendFormat("<td>{0}</td>", p.PlayerRating);
                    strBuilder.AppendFormat("<td>{0}</td>", p.StarRatingDisplay);
                    strBuilder.Append("</tr>");
                }

                strBuilder.Append("</tbody></table>");
            }

            // Every branch, summary or single team, ends with the same footer.
            strBuilder.Append(GetFooter(htmltype));

            return strBuilder.ToString();
        }
    }
}
