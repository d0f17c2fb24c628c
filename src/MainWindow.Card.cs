using System.Linq;
using IXDATOR;

public partial class MainWindow
{
    partial void AddPlayerCardMenus()
    {
        AddMenuItem("Players", "Player card", (s, e) =>
        {
            // The shown team, or the first team when none is shown; previous and next walk its roster.
            League league = LeagueContext.GameSettings;
            Team team = ShownTeamId == 0 ? league.Teams[0] : league.GetTeamByID(ShownTeamId);
            PlayerCardForm card = new PlayerCardForm(team.Players[0], team.Players.Select(p => p.PlayerID).ToList());
            card.Owner = this;
            card.Show();
        });
        AddMenuItem("Players", "Recruit card", (s, e) =>
        {
            // The recruiting class's first recruit, once a class exists; previous and next walk the class.
            if (LeagueContext.GameSettings.RecruitingClass == null)
            {
                return;
            }
            var recruits = LeagueContext.GameSettings.RecruitingClass.Recruits;
            PlayerCardForm card = new PlayerCardForm(recruits[0], recruits.Select(p => p.PlayerID).ToList());
            card.Owner = this;
            card.Show();
        });
    }
}
