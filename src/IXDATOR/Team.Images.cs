using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace IXDATOR
{
	/// <summary>
	/// Team logos, colours, formations and weather.
	/// </summary>
	public partial class Team
	{
		#region Images
		public Bitmap OverrideTeamLogo { get { return _TeamLogo; } set { _TeamLogo = value; } }
		public Bitmap OverrideTeamLogoSmall { get { return _TeamLogoSmall; } set { _TeamLogoSmall = value; } }
		public Bitmap OverrideTeamLogoLarge { get { return _TeamLogoLarge; } set { _TeamLogoLarge = value; } }
		public Bitmap OverrideTeamCustomField { get { return _TeamCustomField; } set { _TeamCustomField = value; } }
		public Bitmap OverrideTeamLogoEndzone { get { return _TeamLogoEndzone; } set { _TeamLogoEndzone = value; } }
		public Bitmap OverrideTeamLogoMidfield { get { return _TeamLogoMidfield; } set { _TeamLogoMidfield = value; } }
		public Image TeamLogo { get { return OverrideTeamLogo; } }
		public Image TeamLogo_Small { get { return OverrideTeamLogoSmall; } }
		public Image TeamLogo_Large { get { return OverrideTeamLogoLarge; } }

		/// <summary>The small logo as an image tag reading the file saved in the league's logo folder.</summary>
		public string TeamLogo_Small_HTML_Internal
		{
			get { return "<img src=\"file:///" + Path.Combine(LeagueProvider.CurrentLeague.LogoPath, TeamID + "_small.png").Replace('\\', '/') + "\" width=25 height=25>"; }
		}

		/// <summary>The small logo as an image tag for published pages, relative to the page.</summary>
		public string TeamLogo_Small_HTML_External
		{
			get { return "<img src=\"logos/" + TeamID + "_small.png\" width=25 height=25>"; }
		}

		public static string GetFileName(FileInfo file)
		{
			return file.Name;
		}

		/// <summary>
		/// The two most common colours of a library logo, as HTML colour strings. A file that is
		/// missing or holds one colour gives black and white in its place.
		/// </summary>
		public static string[] GetTeamColors(string libraryFileName)
		{
			string[] colors = { "#000000", "#FFFFFF" };
			string file = Path.Combine(Path.Combine(Path.Combine(Path.Combine(AppUtilities.GetBaseDirectory(), "Patches"), "COMPLETE_REGUALR_SEASON_12_CHAMPIONSHIP5"), "fbc_library_teams"), libraryFileName);
			if (!File.Exists(file))
				return colors;
			Dictionary<int, int> counts = new Dictionary<int, int>();
			using (Bitmap bmp = new Bitmap(file))
			{
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
					{
						Color c = bmp.GetPixel(x, y);
						if (c.A < 128)
							continue;
						int key = Color.FromArgb(c.R, c.G, c.B).ToArgb();
						counts[key] = counts.TryGetValue(key, out int n) ? n + 1 : 1;
					}
			}
			List<int> top = counts.OrderByDescending(a => a.Value).Select(a => a.Key).Take(2).ToList();
			for (int i = 0; i < top.Count; i++)
				colors[i] = ColorTranslator.ToHtml(Color.FromArgb(top[i]));
			return colors;
		}
		#endregion

		#region Colours
		public Color TeamColor { get { return ToColor(_TeamColor); } set { _TeamColor = FromColor(value); } }
		public Color TeamAlternateColor { get { return ToColor(_TeamAlternateColor); } set { _TeamAlternateColor = FromColor(value); } }

		private static Color ToColor(string html)
		{
			return string.IsNullOrEmpty(html) ? Color.Empty : ColorTranslator.FromHtml(html);
		}

		private static string FromColor(Color c)
		{
			return c.IsEmpty ? string.Empty : ColorTranslator.ToHtml(c);
		}
		#endregion

		#region Formations and weather
		/// <summary>Gives each empty formation list the base formations of its unit.</summary>
		public void AddFormations()
		{
			if (OffensiveFormations.Count == 0)
				foreach (string name in new[] { "I-Form", "Singleback", "Shotgun", "Pro Set", "Goal Line" })
					OffensiveFormations.Add(new Formation(name));
			if (DefensiveFormations.Count == 0)
				foreach (string name in new[] { "4-3", "3-4", "Nickel", "Dime", "Goal Line" })
					DefensiveFormations.Add(new Formation(name) { Defensive = true });
			if (SpecialTeamsFormations.Count == 0)
				foreach (string name in new[] { "Kickoff", "Kick Return", "Punt", "Punt Return", "Field Goal" })
					SpecialTeamsFormations.Add(new Formation(name));
		}

		/// <summary>The home weather, by latitude: cold in the north, hot in the south.</summary>
		public string WeatherModel { get { return _weatherModel; } }

		public void SetWeather()
		{
			if (Latitude >= 40)
				_weatherModel = "Cold";
			else if (Latitude > 0 && Latitude < 33)
				_weatherModel = "Hot";
			else
				_weatherModel = "Mild";
		}
		#endregion
	}
}
