using System.Drawing;

/// <summary>
/// Placeholder pictures for players and coaches with none of their own.
/// </summary>
public static partial class DefaultImages
{
	/// <summary>A blank 65x90 picture.</summary>
	public static Image PlayerSilhouette()
	{
		Bitmap bmp = new Bitmap(65, 90);
		using (Graphics g = Graphics.FromImage(bmp))
			g.Clear(Color.LightGray);
		return bmp;
	}

	/// <summary>The blank 65x90 photo of a coach who has none.</summary>
	public static Image CoachSilhouette()
	{
		return PlayerSilhouette();
	}
}
