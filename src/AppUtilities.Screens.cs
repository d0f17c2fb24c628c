using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public static partial class AppUtilities
{
    /// <summary>A deep copy of the object (a snapshot that later changes to the original leave alone).</summary>
    public static T jgb<T>(T source)
    {
        using (var stream = new MemoryStream())
        {
            var formatter = new BinaryFormatter();
            formatter.Serialize(stream, source);
            stream.Position = 0;
            return (T)formatter.Deserialize(stream);
        }
    }

    /// <summary>A row of five stars for the 72x22 rating panels, filled up to the rating (0 to 5, halves shown).</summary>
    public static Image jfy(double stars)
    {
        var image = new Bitmap(72, 22);
        using (Graphics g = Graphics.FromImage(image))
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < 5; i++)
            {
                var star = new PointF[10];
                for (int p = 0; p < 10; p++)
                {
                    double radius = p % 2 == 0 ? 7 : 3;
                    double angle = Math.PI * p / 5 - Math.PI / 2;
                    star[p] = new PointF(7 + 14 * i + (float)(radius * Math.Cos(angle)), 11 + (float)(radius * Math.Sin(angle)));
                }
                g.FillPolygon(Brushes.DimGray, star);
                double fill = Math.Max(0, Math.Min(1, stars - i));
                if (fill > 0)
                {
                    g.SetClip(new RectangleF(14 * i, 0, (float)(14 * fill), 22));
                    g.FillPolygon(Brushes.Gold, star);
                    g.ResetClip();
                }
            }
        }
        return image;
    }

    /// <summary>An amount of money as text, in whole units of the current culture's currency.</summary>
    public static string jgt(double amount)
    {
        return amount.ToString("C0", CultureInfo.CurrentCulture);
    }

    /// <summary>The enum value's [Description] text, or its name when it has none.</summary>
    public static string GetEnumValueDescription(Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        var attributes = field == null ? new DescriptionAttribute[0] : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
        return attributes.Length > 0 ? attributes[0].Description : value.ToString();
    }
}
