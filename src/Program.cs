/*
 * Entry point that builds the shared league data and then runs the main window.
 */
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // This must come before any form is constructed, because the dialogs read
        // LeagueContext.GameSettings in their constructors.
        LeagueContext.GameSettings = IXDATOR.LeagueFactory.CreateStartLeague(DateTime.Now.Year);
        LeagueContext.MainWindow = new MainWindow();
        Application.Run(LeagueContext.MainWindow);
    }
}
