using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using IXDATOR.Enums;

/// <summary>
/// Random numbers, position lists, images and folders.
/// </summary>
public static partial class AppUtilities
{
	private static readonly Random random = new Random();

	/// <summary>A random int from min to max, both included.</summary>
	public static int RandomNext(int min, int max)
	{
		lock (random)
			return random.Next(min, max + 1);
	}

	/// <summary>A random double from min to max.</summary>
	public static double RandomRange(double min, double max)
	{
		lock (random)
			return min + random.NextDouble() * (max - min);
	}

	/// <summary>Every position, None included.</summary>
	public static readonly Position[] AllPositions = (Position[])Enum.GetValues(typeof(Position));

	/// <summary>Every playing position.</summary>
	public static readonly Position[] BasePositions = AllPositions.Where(a => a != Position.None).ToArray();

	/// <summary>The positions recruits are signed for; kickers and punters walk on.</summary>
	public static readonly Position[] RecruitingPositions = BasePositions.Where(a => a != Position.K && a != Position.P).ToArray();

	/// <summary>The positions the player card edits in a position panel (QB has its own).</summary>
	public static readonly Position[] PanelPositions = BasePositions.Where(a => a != Position.QB).ToArray();

	public static readonly Position[] offenseplayers = { Position.QB, Position.RB, Position.FB, Position.WR, Position.TE };
	public static readonly Position[] offensivepos = { Position.QB, Position.RB, Position.FB, Position.WR, Position.TE, Position.T, Position.G, Position.C };
	public static readonly Position[] defensivepos = { Position.DE, Position.DT, Position.LB, Position.CB, Position.SS, Position.FS };
	public static readonly Position[] wrpositions = { Position.WR };
	public static readonly Position[] ogpositions = { Position.T, Position.G, Position.C };
	public static readonly Position[] dlpositions = { Position.DE, Position.DT };
	public static readonly Position[] dbpositions = { Position.CB, Position.SS, Position.FS };

	/// <summary>The program's data folder: "Library" beside the program.</summary>
	public static string GetBaseDirectory()
	{
		return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library");
	}

	/// <summary>A copy of the image drawn at the given size.</summary>
	public static Bitmap ResizeImage(Bitmap image, int width, int height)
	{
		Bitmap result = new Bitmap(width, height);
		using (Graphics g = Graphics.FromImage(result))
		{
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.DrawImage(image, 0, 0, width, height);
		}
		return result;
	}

	/// <summary>The Description attribute of an enum value, or its name when it has none.</summary>
	public static string GetEnumValueDescription(Enum value)
	{
		var field = value.GetType().GetField(value.ToString());
		var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
		return attr == null ? value.ToString() : attr.Description;
	}
}
