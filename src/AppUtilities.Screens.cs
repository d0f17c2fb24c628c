using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;

public static partial class AppUtilities
{
    /// <summary>
    /// A deep copy of the object (a snapshot that later changes to the original leave alone).
    /// The program's own objects, arrays and generic collections are copied field by field;
    /// framework objects (strings, images, fonts) are shared.
    /// </summary>
    public static T DeepCopy<T>(T source)
    {
        return (T)DeepCopy(source, new ObjectIDGenerator(), new Dictionary<long, object>());
    }

    private static object DeepCopy(object source, ObjectIDGenerator ids, Dictionary<long, object> copies)
    {
        if (source == null)
        {
            return null;
        }
        Type type = source.GetType();
        if (type.IsPrimitive || type.IsEnum || !(type.IsArray || type.Assembly == typeof(AppUtilities).Assembly || type.Namespace == "System.Collections.Generic"))
        {
            return source;
        }
        long id = ids.GetId(source, out bool first);
        if (!first)
        {
            return copies[id];
        }
        if (source is Array array)
        {
            Array copyArray = (Array)array.Clone();
            copies[id] = copyArray;
            if (array.Rank == 1 && !type.GetElementType().IsPrimitive)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    copyArray.SetValue(DeepCopy(array.GetValue(i), ids, copies), i);
                }
            }
            return copyArray;
        }
        object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(source, null);
        copies[id] = copy;
        for (Type t = type; t != null; t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.FieldType.IsPrimitive)
                {
                    field.SetValue(copy, DeepCopy(field.GetValue(source), ids, copies));
                }
            }
        }
        return copy;
    }

    /// <summary>A row of five stars for the 72x22 rating panels, filled up to the rating (0 to 5, halves shown).</summary>
    public static Image StarRatingImage(double stars)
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
    public static string FormatMoney(double amount)
    {
        return amount.ToString("C0", CultureInfo.CurrentCulture);
    }
}
