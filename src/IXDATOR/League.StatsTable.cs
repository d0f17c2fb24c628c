using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO.Compression;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using ProtoBuf.Serializers;
using ProtoBuf;
using Newtonsoft.Json;
using IXDATOR.ControlsDS;
using System.Media;
using Steamworks;
using Newtonsoft.Json.Linq;


namespace IXDATOR
{
    public partial class League
    {
        public DataTable PlayerStatsToDataTable(string type, int TeamID,
            bool Historical, string FilterPosition,
            bool FilterQualified, string PlayerType, bool Playoffs,
            bool MustPassFilter, Conference conf)
        {
            DataTable ps = new DataTable(type);
            ps.Columns.Add("Player ID: ", typeof(int));
            ps.Columns.Add("Team");
            ps.Columns.Add("Player");
            ps.Columns.Add("Year", typeof(int));
            ps.Columns.Add("Pos", typeof(int));
            ps.Columns.Add("Class");
            switch (type)
            {
                case "Passing":
                    ps.Columns.Add("Comp", typeof(int));
                    ps.Columns.Add("Att", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("Pct", typeof(double));
                    ps.Columns.Add("TD", typeof(int));
                    ps.Columns.Add("Int", typeof(int));
                    ps.Columns.Add("Sck", typeof(int));
                    ps.Columns.Add("Lng", typeof(double));
                    ps.Columns.Add("Hit", typeof(double));
                    ps.Columns.Add("Y/G", typeof(double));
                    ps.Columns.Add("Rate", typeof(double));
                    ps.Columns.Add("QBR", typeof(double));
                    ps.Columns.Add("GR", typeof(double));

                    break;
                case "Rushing":
                    ps.Columns.Add("Att", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("BrkTkl", typeof(int));
                    ps.Columns.Add("Y/A", typeof(double));
                    ps.Columns.Add("Lng", typeof(int));
                    ps.Columns.Add("TD", typeof(int));
                    ps.Columns.Add("Y/G", typeof(int));
                    ps.Columns.Add("Fum", typeof(int));
                    break;
                case "Receiving":
                    ps.Columns.Add("Rec", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("Y/R", typeof(double));
                    ps.Columns.Add("TD", typeof(int));
                    ps.Columns.Add("Lng", typeof(int));
                    ps.Columns.Add("Y/G", typeof(int));
                    ps.Columns.Add("RR", typeof(int));
                    ps.Columns.Add("YAC", typeof(int));
                    break;

                case "Blocking":
                    ps.Columns.Add("Pancakes", typeof(int));
                    ps.Columns.Add("Sacks Allowed", typeof(int));
                    break;
                case "Defense":
                    ps.Columns.Add("Tkl", typeof(int));
                    ps.Columns.Add("Ast", typeof(int));
                    ps.Columns.Add("Comb.", typeof(int));
                    ps.Columns.Add("Sck", typeof(int));
                    ps.Columns.Add("TFL", typeof(int));
                    ps.Columns.Add("Int", typeof(int));
                    ps.Columns.Add("Brk", typeof(int));
                    ps.Columns.Add("FF", typeof(int));
                    ps.Columns.Add("FR", typeof(int));
                    ps.Columns.Add("TD", typeof(int));
                    ps.Columns.Add("DR", typeof(int));
                    ps.Columns.Add("Rat", typeof(int));
                    break;
                case "Special Teams":
                    ps.Columns.Add("PR", typeof(int));
                    ps.Columns.Add("YDs", typeof(int));
                    ps.Columns.Add("TD", typeof(int));
                    ps.Columns.Add("Y/PR", typeof(double));
                    ps.Columns.Add("Fckd", typeof(int));
                    ps.Columns.Add("KR", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("Y/KR", typeof(double));
                    break;

                case "Kicking":
                    ps.Columns.Add("FGA", typeof(int));
                    ps.Columns.Add("FGM", typeof(int));
                    ps.Columns.Add("FG%", typeof(double));
                    ps.Columns.Add("XPA", typeof(int));
                    ps.Columns.Add("XPM", typeof(int));
                    ps.Columns.Add("XP%", typeof(double));
                    ps.Columns.Add("Punts", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("Y/P", typeof(double));
                    break;
                case "Punts":
                    ps.Columns.Add("Punts", typeof(int));
                    ps.Columns.Add("Yds", typeof(int));
                    ps.Columns.Add("Blk", typeof(int));
                    break;
                default:
                    break;
            }

            int MinRush = 0,
    MinReceptions = 0,
    MinTackles = 0,
    MinPancakes = 0,
    MinReturn = 0,
    MinFGMade = 0,
    MinXPMade = 0,
    MinPuntTotal = 0;

            if (Historical)
            {
                var Players = new List<Player>();
                if (String.IsNullOrEmpty(PlayerType) || PlayerType == "All")
                {
                    Players = AllPlayers.Where(a => a.IsActive || !a.IsActive).ToList();
                }
                else if (PlayerType == "Active")
                {
                    Players = AllActivePlayers.Where(a => a.IsActive).ToList();
                }
                else if (PlayerType == "Retired")
                {
                    Players = RetiredPlayers.Where(a => !a.IsActive).ToList();
                }
                if (MustPassFilter == true)
                {
                    Players = Players.Where(a => a.PassesFilter == true).ToList();
                }

                if (conf != null)
                {
                    Players = Players.Where(a => a.ConferenceID == conf.ConferenceID).ToList();
                }

                if (Playoffs == false)
                {
                    if (FilterQualified == true && Players.Count > 0)
                    {
                        MinRush = (int)(Players.Max(a => a.CareerStats.RushingAttempts) * .6);
                        MinReceptions = (int)(Players.Max(a => a.CareerStats.Catches) * .6);
                        MinTackles = (int)(Players.Max(a => a.CareerStats.Tackles) * .6);
                        MinPancakes = (int)(Players.Max(a => a.CareerStats.Pancakes) * .6);
                        MinReturn = (int)(Players.Max(a => a.CareerStats.PuntReturns + a.CareerStats.KickoffReturns) * .6);
                        MinFGMade = (int)(Players.Max(a => a.CareerStats.FGMade) * .6);
                        MinXPMade = (int)(Players.Max(a => a.CareerStats.XPMade) * .6);
                        MinPuntTotal = (int)(Players.Max(a => a.CareerStats.Punts) * .6);
                    }
                }
                else
                { // Postseason stats
                    if (FilterQualified == true && Players.Count > 0)
                    {
                        MinRush = (int)(Players.Max(a => a.CareerBowlStats.RushingAttempts) * .6);
                        MinReceptions = (int)(Players.Max(a => a.CareerBowlStats.Catches) * .6);
                        MinTackles = (int)(Players.Max(a => a.CareerBowlStats.Tackles) * .6);
                        MinPancakes = (int)(Players.Max(a => a.CareerBowlStats.Pancakes) * .6);
                        MinReturn = (int)(Players.Max(a => a.CareerBowlStats.PuntReturns + a.CareerBowlStats.KickoffReturns) * .6);
                        MinFGMade = (int)(Players.Max(a => a.CareerBowlStats.FGMade) * .6);
                        MinXPMade = (int)(Players.Max(a => a.CareerBowlStats.XPMade) * .6);
                        MinPuntTotal = (int)(Players.Max(a => a.CareerBowlStats.Punts) * .6);
                    }
                }
                foreach (Player a in Players)
                {
                    if (FilterQualified)
                    {
                        bool ShouldContinue = true;

                        if (Playoffs == false)
                        {
                            switch (type)
                            {
                                case "Passing":
                                    ShouldContinue = a.CareerStats.Qualified;
                                    break;
                                case "Rushing":
                                    ShouldContinue = a.CareerStats.RushingAttempts > MinRush;
                                    break;
                                case "Receiving":
                                    ShouldContinue = (a.CareerStats.Catches > MinReceptions);
                                    break;
                                case "Defense":
                                    ShouldContinue = (a.CareerStats.Tackles > MinTackles);
                                    break;
                                case "Blocking":
                                    ShouldContinue = (a.CareerStats.Pancakes > MinPancakes);
                                    break;
                                case "Special Teams":
                                    ShouldContinue = (a.CareerStats.PuntReturns + a.CareerStats.KickoffReturns > MinReturn);
                                    break;
                                case "Kicking":
                                    ShouldContinue = ((a.CareerStats.FGMade > MinFGMade) ||
                                       (a.CareerStats.XPMade > MinXPMade) ||
                                      (a.CareerStats.Punts > MinPuntTotal));
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (type)
                            {
                                case "Passing":
                                    ShouldContinue = a.CareerBowlStats.Qualified;
                                    break;
                                case "Rushing":
                                    ShouldContinue = a.CareerBowlStats.RushingAttempts > MinRush;
                                    break;
                                case "Receiving":
                                    ShouldContinue = a.CareerBowlStats.Catches > MinReceptions;
                                    break;
                                case "Defense":
                                    ShouldContinue = a.CareerBowlStats.Tackles > MinTackles;
                                    break;
                                case "Blocking":
                                    ShouldContinue = a.CareerBowlStats.Pancakes > MinPancakes;
                                    break;
                                case "Special Teams":
                                    ShouldContinue = (a.CareerBowlStats.PuntReturns + a.CareerBowlStats.KickoffReturns) > MinReturn;
                                    break;
                                case "Kicking":
                                    ShouldContinue = ((a.CareerBowlStats.FGMade > MinFGMade) ||
                                       (a.CareerBowlStats.XPMade > MinXPMade) ||
                                      (a.CareerBowlStats.Punts > MinPuntTotal));
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (!ShouldContinue)
                        {
                            continue;
                        }
                    }

                    if (TeamID == 0)
                    {
                        ps.Rows.Add(a.PlayerStatDataRow(ps.NewRow(), type, true, Playoffs));
                    }
                    else
                    {
                        if (a.TeamID == TeamID)
                            ps.Rows.Add(a.PlayerStatDataRow(ps.NewRow(), type, true, Playoffs));
                    }
                }
            }
            else
            {
                var Players = AllActivePlayers.Where(a => a.IsActive == true).ToList();
                if (MustPassFilter == true)
                {
                    Players = Players.Where(a => a.PassesFilter == true).ToList();
                }

                if (conf != null)
                {
                    Players = Players.Where(a => a.ConferenceID == conf.ConferenceID).ToList();
                }

                if (Playoffs == false)
                {
                    if (FilterQualified == true && Players.Count > 0)
                    {
                        MinRush = (int)(Players.Max(a => a.SeasonStats.RushingAttempts) * .6);
                        MinReceptions = (int)(Players.Max(a => a.SeasonStats.Catches) * .6);
                        MinTackles = (int)(Players.Max(a => a.SeasonStats.Tackles) * .6);
                        MinPancakes = (int)(Players.Max(a => a.SeasonStats.Pancakes) * .6);
                        MinReturn = (int)(Players.Max(a => a.SeasonStats.PuntReturns + a.SeasonStats.KickoffReturns) * .6);
                        MinFGMade = (int)(Players.Max(a => a.SeasonStats.FGMade) * .6);
                        MinXPMade = (int)(Players.Max(a => a.SeasonStats.XPMade) * .6);
                        MinPuntTotal = (int)(Players.Max(a => a.SeasonStats.Punts) * .6);
                    }
                }
                else
                { // Postseason stats
                    if (FilterQualified == true && Players.Count > 0)
                    {
                        MinRush = (int)(Players.Max(a => a.PlayoffStats.RushingAttempts) * .6);
                        MinReceptions = (int)(Players.Max(a => a.PlayoffStats.Catches) * .6);
                        MinTackles = (int)(Players.Max(a => a.PlayoffStats.Tackles) * .6);
                        MinPancakes = (int)(Players.Max(a => a.PlayoffStats.Pancakes) * .6);
                        MinReturn = (int)(Players.Max(a => a.PlayoffStats.PuntReturns + a.PlayoffStats.KickoffReturns) * .6);
                        MinFGMade = (int)(Players.Max(a => a.PlayoffStats.FGMade) * .6);
                        MinXPMade = (int)(Players.Max(a => a.PlayoffStats.XPMade) * .6);
                        MinPuntTotal = (int)(Players.Max(a => a.PlayoffStats.Punts) * .6);
                    }
                }
                foreach (Player a in Players)
                {
                    if (FilterQualified)
                    {
                        bool ShouldContinue = true;

                        if (Playoffs == false)
                        {
                            switch (type)
                            {
                                case "Passing":
                                    ShouldContinue = a.SeasonStats.Qualified;
                                    break;
                                case "Rushing":
                                    ShouldContinue = a.SeasonStats.RushingAttempts > MinRush;
                                    break;
                                case "Receiving":
                                    ShouldContinue = (a.SeasonStats.Catches > MinReceptions);
                                    break;
                                case "Defense":
                                    ShouldContinue = (a.SeasonStats.Tackles > MinTackles);
                                    break;
                                case "Blocking":
                                    ShouldContinue = (a.SeasonStats.Pancakes > MinPancakes);
                                    break;
                                case "Special Teams":
                                    ShouldContinue = (a.SeasonStats.PuntReturns + a.SeasonStats.KickoffReturns > MinReturn);
                                    break;
                                case "Kicking":
                                    ShouldContinue = ((a.SeasonStats.FGMade > MinFGMade) ||
                                       (a.SeasonStats.XPMade > MinXPMade) ||
                                      (a.SeasonStats.Punts > MinPuntTotal));
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (type)
                            {
                                case "Passing":
                                    ShouldContinue = a.PlayoffStats.Qualified;
                                    break;
                                case "Rushing":
                                    ShouldContinue = a.PlayoffStats.RushingAttempts > MinRush;
                                    break;
                                case "Receiving":
                                    ShouldContinue = a.PlayoffStats.Catches > MinReceptions;
                                    break;
                                case "Defense":
                                    ShouldContinue = a.PlayoffStats.Tackles > MinTackles;
                                    break;
                                case "Blocking":
                                    ShouldContinue = a.PlayoffStats.Pancakes > MinPancakes;
                                    break;
                                case "Special Teams":
                                    ShouldContinue = (a.PlayoffStats.PuntReturns + a.PlayoffStats.KickoffReturns) > MinReturn;
                                    break;
                                case "Kicking":
                                    ShouldContinue = ((a.PlayoffStats.FGMade > MinFGMade) ||
                                       (a.PlayoffStats.XPMade > MinXPMade) ||
                                      (a.PlayoffStats.Punts > MinPuntTotal));
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (!ShouldContinue)
                        {
                            continue;
                        }
                    }

                    if (TeamID == 0)
                    {
                        ps.Rows.Add(a.PlayerStatDataRow(ps.NewRow(), type, false, Playoffs));
                    }
                    else
                    {
                        if (a.TeamID == TeamID)
                            ps.Rows.Add(a.PlayerStatDataRow(ps.NewRow(), type, false, Playoffs));
                    }
                }
            }

            return ps;
        }
    }
}
