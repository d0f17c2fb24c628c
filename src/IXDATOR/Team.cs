/*
 * Declares the serialized collections and settings of the partial Team and its id-based
 * constructor. The constructor fills defaults that depend on the id, then picks a random recolor
 * image set from a library folder under the app's Patches directory. It resizes each image, saves
 * it as a PNG named after TeamID in the league logo folder, and deletes older _xbox and _100kb
 * variants of that file. It reads LeagueProvider.CurrentLeague (CurrentSeason and LogoPath), so a
 * current league must be set first. Image failures are swallowed, so construction always reaches
 * SetWeather.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using Steamworks;
using Ionic.Zip;
using ProtoBuf;
using IXDATOR;

namespace IXDATOR
{
	public partial class Team
	{
		#region Members

		/// <summary>
		/// The protobuf-net field numbers identify each member in saved data, so changing a number
		/// breaks reading data written with the old one. DataFormat.Group writes each list item
		/// between start and end markers instead of with a length prefix.
		/// </summary>
		[ProtoMember(12, DataFormat = DataFormat.Group)]
		private List<PlayerStats> statscollection = new List<PlayerStats>();
		
		[ProtoMember(13, DataFormat = DataFormat.Group)]
		private List<PlayerStats> bowlstatscollection = new List<PlayerStats>();
		
		[ProtoMember(14, DataFormat = DataFormat.Group)]
		private List<Message> messages = new List<Message>();

		[ProtoMember(15, DataFormat = DataFormat.Group)]
		private List<Message> outboundmessages = new List<Message>();

		[ProtoMember(38, DataFormat = DataFormat.Group)]
		private List<Player> players = new List<Player>();
		
		[ProtoMember(41, DataFormat = DataFormat.Group)]
		private List<Player> releasedplayers = new List<Player>();

		[ProtoMember(42, DataFormat = DataFormat.Group)]
		private List<Formation> m_OffensiveFormations = new List<Formation>();

		[ProtoMember(43, DataFormat = DataFormat.Group)]
		private List<Formation> m_DefensiveFormations = new List<Formation>();

		[ProtoMember(44, DataFormat = DataFormat.Group)]
		private List<Formation> m_SpecialTeamsFormations = new List<Formation>();

		/// <summary>
		/// Unlike the fields around it, this one has no ProtoMember number and is marked
		/// NonSerialized.
		/// </summary>
		[NonSerialized]
		private List<Player> transientPlayers = new List<Player>();

		[ProtoMember(476, DataFormat = DataFormat.Group)]
		private List<TrainingSchedule> m_TrainingSchedules = new List<TrainingSchedule>();

		[ProtoMember(52)]
		private string _TeamColor = string.Empty;
		
		[ProtoMember(53)]
		private string _TeamAlternateColor = string.Empty;
		
		[ProtoMember(57)]
		private List<PlayCallingPreference> _OffensivePlaycallingPreferences = new List<PlayCallingPreference>();

		[ProtoMember(58)]
		private List<PlayCallingPreference> _DefensivePlaycallingPreferences = new List<PlayCallingPreference>();

		[ProtoMember(60)]
		private Dictionary<int, int> _VersusTeamWins = new Dictionary<int, int>();

		[ProtoMember(61)]
		private Dictionary<int, int> _VersusTeamLosses = new Dictionary<int, int>();

		[ProtoMember(62)]
		private Dictionary<int, int> _VersusTeamTies = new Dictionary<int, int>();

		[ProtoMember(63)]
		private Dictionary<int, int> _VersusTeamPlayoffWins = new Dictionary<int, int>();

		[ProtoMember(64)]
		private Dictionary<int, int> _VersusTeamPlayoffLosses = new Dictionary<int, int>();

		[ProtoMember(65)]
		private Dictionary<int, int> _VersusTeamPlayoffTies = new Dictionary<int, int>();

		[ProtoMember(73)]
		private List<Playbook> _Playbooks = new List<Playbook>();

		[ProtoMember(85)]
		private List<PreferredSchedule> _PreferredSchedule = new List<PreferredSchedule>();

		[ProtoMember(87)]
		private string _TeamAwayColor = string.Empty;
		
		[ProtoMember(88)]
		private string _TeamAwayAlternateColor = string.Empty;

		#endregion Members

		#region Constructors

		/// <summary>
		/// Relies only on the field initializers, so the lists start empty. Unlike the int
		/// constructor, it reads no league state and touches no files.
		/// </summary>
		public Team()
		{
		}

		/// <summary>
		/// Three ids are handled specially: -1000 and -1001 set School, Abbreviation and Mascot,
		/// while 0 sets only School. Positive ids get none of these names here.
		/// </summary>
		public Team(int teamid)
		{
            if (teamid == -1000) //-1000 is PLAYERLIST ONLY
            {
                this.School = "*PLAYERLIST*";
                this.Abbreviation = "*PL*";
                this.Mascot = string.Empty;
            }
            else if (teamid == -1001) //-1001 is COACHELIMINATED
            {
                this.School = "COACH ELIMINATED";
                this.Abbreviation = "CE";
                this.Mascot = string.Empty;
            }
            else if (teamid == 0)
            {
                //Units that have been retired as Independents have a Team ID of 0;
                this.School = "*RETIRED INDEPENDENT*";
            }

			// These defaults apply to every id, including the special ones above.
			this.Conference = string.Empty;
			this.Division = string.Empty;
			this.SaveBoxscores = true;
			this.SaveGameLogs = true;
			this.LastYearStandings = 0;

			this.TeamID = teamid;
			this.HeadCoach = string.Empty;
			this.Players = new List<Player>();
			this.ReleasedPlayers = new List<Player>();
			this.OffensiveFormations = new List<Formation>();
			this.DefensiveFormations = new List<Formation>();
			this.SpecialTeamsFormations = new List<Formation>();
			this.StatsCollection = new List<PlayerStats>();
			this.BowlStatsCollection = new List<PlayerStats>();
            // SeasonStats is created for every id, but BowlStats, Messages and OutboundMessages
            // only when teamid > 0. For 0, -1000 and -1001 they are left unassigned here.
            this.SeasonStats = new PlayerStats(LeagueProvider.CurrentLeague.CurrentSeason);
			if (teamid > 0)
                this.BowlStats = new PlayerStats(LeagueProvider.CurrentLeague.CurrentSeason);
			// InitRecords is called on the fresh Records object before anything else reads it.
			this.Records = new Records();
			this.Records.InitRecords();
			if (teamid > 0)
			{
				this.Messages = new List<Message>();
				this.OutboundMessages = new List<Message>();
			}
			this.PlayerList = new List<Player>();
			this.CPURun = true;

			// Runs after the three formation lists have been replaced with new empty ones.
			this.AddFormations();

			// The Save calls below write into LogoPath, so the folder must exist first.
			if (!Directory.Exists(LeagueProvider.CurrentLeague.LogoPath))
				Directory.CreateDirectory(LeagueProvider.CurrentLeague.LogoPath);

			var baseDir = Path.Combine(Path.Combine(Path.Combine(AppUtilities.GetBaseDirectory(), "Patches"), "COMPLETE_REGUALR_SEASON_12_CHAMPIONSHIP5"), "fbc_library_teams");

			// Any path left empty fails File.Exists below, which skips that image step without an
			// exception.
			string baseTeamLogo = string.Empty;
			string baseTeamLogoSmall = string.Empty;
			string baseTeamLogoLarge = string.Empty;
			string baseTeamUni = string.Empty;
			string baseTeamEndzone = string.Empty;
			string baseTeamMidfield = string.Empty;

			try
			{
				if (baseTeamLogo == string.Empty)
				{
					// GET ONLY LIBRARY RECOLOR FILES
					DirectoryInfo dirli = new DirectoryInfo(baseDir);
					// Keeps only files whose names contain both "color" and the resolved string.
					IEnumerable<FileInfo> libraryFiles = dirli.GetFiles().Where(a => a.Name.Contains("color") && a.Name.Contains(StringResolver.GetString(940283897)));
					// Each entry is what GetFileName returns for a file. It is later joined to
					// baseDir, so it is used as a name relative to that folder.
					List<string> libraryList = libraryFiles.Select(GetFileName).ToList();

					// GET RANDOM LIBRARY RECOLOR
					if (libraryList.Count > 0)
					{
						// The upper bound passed is Count - 1. Whether it can be picked depends on
						// RandomNext.
						var selectedLibrary = AppUtilities.RandomNext(0, libraryList.Count - 1);

						// The other paths come from the chosen path by replacing every "color".
						// For example, a chosen teamcolor.png gives team.png for the main logo,
						// and the resolved suffixes take the place of "color" for the large,
						// endzone, midfield and uniform images.
						baseTeamLogoSmall = Path.Combine(baseDir, libraryList[selectedLibrary]);
						baseTeamLogo = baseTeamLogoSmall.Replace("color", string.Empty);
						baseTeamLogoLarge = baseTeamLogoSmall.Replace("color", StringResolver.GetString(940569704));
						baseTeamEndzone = baseTeamLogoSmall.Replace("color", StringResolver.GetString(940569489));
						baseTeamMidfield = baseTeamLogoSmall.Replace("color", StringResolver.GetString(940569503));
						baseTeamUni = baseTeamLogoSmall.Replace("color", StringResolver.GetString(940569477));

						// GetTeamColors gets the name with "color" removed, and its first two
						// entries are read as HTML color strings. Colors that are already set are
						// kept. If fewer than two entries come back, the index throws and the
						// catch below runs.
						string[] teamcolortag = GetTeamColors(libraryList[selectedLibrary].Replace("color", string.Empty));
						if (this.TeamColor.IsEmpty)
							this.TeamColor = ColorTranslator.FromHtml(teamcolortag[0]);
						if (this.TeamAlternateColor.IsEmpty)
							this.TeamAlternateColor = ColorTranslator.FromHtml(teamcolortag[1]);
					}
					else
					{
						// With no library files, the large logo reuses NOIMAGE.png. The uniform,
						// endzone and midfield paths stay empty, so those steps are skipped.
						baseTeamLogo = Path.Combine(baseDir, "NOIMAGE.png");
						baseTeamLogoSmall = Path.Combine(baseDir, "NOIMAGE_small.png");
						baseTeamLogoLarge = Path.Combine(baseDir, "NOIMAGE.png");
					}
				}
			}
			catch
			{
                // This is reached, for example, when baseDir is missing and GetFiles throws, or
                // when GetTeamColors returns too few entries. Only the logo and small paths are
                // reset, so large, endzone, midfield and uniform paths keep any library names
                // already assigned.
                baseTeamLogo = Path.Combine(baseDir, "NOIMAGE.png");
                baseTeamLogoSmall = Path.Combine(baseDir, "NOIMAGE_small.png");
			}

			// Each image step has its own try, so one bad file does not stop the rest. The source
			// bitmap is disposed right after resizing, which releases the lock GDI+ holds on the
			// file it was loaded from. The resized copy is kept in the property and saved.
			try
			{
				if (File.Exists(baseTeamLogo))
				{
					Bitmap overrideTeamLogo = new Bitmap(baseTeamLogo);
					this.OverrideTeamLogo = AppUtilities.ResizeImage(overrideTeamLogo, 100, 100);
					overrideTeamLogo.Dispose();
					// For TeamID 7 this writes 7.png, then deletes 7_xbox.png and 7_100kb.png if
					// they exist.
					string overrideTeamLogoFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + ".png");
					this.OverrideTeamLogo.Save(overrideTeamLogoFile, System.Drawing.Imaging.ImageFormat.Png);

					if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_xbox.png")))
						File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_xbox.png"));
					if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_100kb.png")))
						File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_100kb.png"));
				}
			}
			catch
			{
			}

			try
			{
				if (File.Exists(baseTeamLogoSmall))
				{
					Bitmap overrideTeamLogoSmall = new Bitmap(baseTeamLogoSmall);
					// The small logo is resized to 25x25 and saved as <TeamID>_small.png.
					this.OverrideTeamLogoSmall = AppUtilities.ResizeImage(overrideTeamLogoSmall, 25, 25);
					overrideTeamLogoSmall.Dispose();
					string overrideTeamLogoSmallFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_small.png");
					this.OverrideTeamLogoSmall.Save(overrideTeamLogoSmallFile, System.Drawing.Imaging.ImageFormat.Png);

					if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_small_xbox.png")))
						File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_small_xbox.png"));
					if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_small_100kb.png")))
						File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_small_100kb.png"));
				}
			}
			catch
			{
			}

			try
			{
                if (File.Exists(baseTeamLogoLarge))
                {
                    Bitmap overrideTeamLogoLarge = new Bitmap(baseTeamLogoLarge);
                    // The large logo is resized to 300x300 and saved as <TeamID>_large.png.
                    this.OverrideTeamLogoLarge = AppUtilities.ResizeImage(overrideTeamLogoLarge, 300, 300);
                    overrideTeamLogoLarge.Dispose();
                    string overrideTeamLogoLargeFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_large.png");
                    this.OverrideTeamLogoLarge.Save(overrideTeamLogoLargeFile, System.Drawing.Imaging.ImageFormat.Png);

                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_large_xbox.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_large_xbox.png"));
                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_large_100kb.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_large_100kb.png"));
                }
			}
			catch
			{
			}

			try
			{
                // The uniform image becomes OverrideTeamCustomField at 1200x540 and is saved as
                // <TeamID>_customField.png.
                if (File.Exists(baseTeamUni))
                {
                    Bitmap overrideTeamCustomField = new Bitmap(baseTeamUni);
                    this.OverrideTeamCustomField = AppUtilities.ResizeImage(overrideTeamCustomField, 1200, 540);
                    overrideTeamCustomField.Dispose();
                    string overrideTeamLogoMidfieldFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_customField.png");
                    this.OverrideTeamCustomField.Save(overrideTeamLogoMidfieldFile, System.Drawing.Imaging.ImageFormat.Png);

                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_customField_xbox.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_customField_xbox.png"));
                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_customField_100kb.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_customField_100kb.png"));
                }
			}
			catch
			{
			}

			try
			{
                if (File.Exists(baseTeamEndzone))
                {
                    Bitmap overrideTeamLogoEndzone = new Bitmap(baseTeamEndzone);
                    // The endzone image is resized to 92 by 540 and saved as <TeamID>_endzone.png.
                    this.OverrideTeamLogoEndzone = AppUtilities.ResizeImage(overrideTeamLogoEndzone, 92, 540);
                    overrideTeamLogoEndzone.Dispose();
                    string overrideTeamLogoEndzoneFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_endzone.png");
                    this.OverrideTeamLogoEndzone.Save(overrideTeamLogoEndzoneFile, System.Drawing.Imaging.ImageFormat.Png);

                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_endzone_xbox.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_endzone_xbox.png"));
                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_endzone_100kb.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_endzone_100kb.png"));
                }
			}
			catch
			{
			}

			try
			{
                if (File.Exists(baseTeamMidfield))
                {
                    Bitmap overrideTeamLogoMidfield = new Bitmap(baseTeamMidfield);
                    // The midfield image is resized to 100x100 and saved as <TeamID>_midfield.png.
                    this.OverrideTeamLogoMidfield = AppUtilities.ResizeImage(overrideTeamLogoMidfield, 100, 100);
                    overrideTeamLogoMidfield.Dispose();
                    string overrideTeamLogoMidfieldFile = Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_midfield.png");
                    this.OverrideTeamLogoMidfield.Save(overrideTeamLogoMidfieldFile, System.Drawing.Imaging.ImageFormat.Png);

                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_midfield_xbox.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_midfield_xbox.png"));
                    if (File.Exists(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_midfield_100kb.png")))
                        File.Delete(Path.Combine(LeagueProvider.CurrentLeague.LogoPath, this.TeamID + "_midfield_100kb.png"));
                }
			}
			catch
			{
			}

			// Runs last, whether or not any image step succeeded.
			this.SetWeather();

		}

		#endregion Constructors
    }
}
