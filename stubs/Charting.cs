// Stands in for the framework's chart control (System.Windows.Forms.DataVisualization), which
// Mono ships unimplemented: its chart members throw NotImplementedException, so a form that
// builds a chart cannot open. It holds what the player card sets and draws the chart area's
// background; the series carry no points.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Color BorderlineColor { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public ChartColorPalette Palette { get; set; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Each area's gradient fills the whole client rectangle, so with several areas the
            // last one covers the rest. The real chart lays the areas out and also draws their
            // axes, series and legends.
            foreach (ChartArea area in ChartAreas)
            {
                // Any style other than TopBottom, None included, gives a horizontal gradient here,
                // while the real chart paints a solid BackColor for None.
                LinearGradientMode mode = area.BackGradientStyle == GradientStyle.TopBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
                using (Brush brush = new LinearGradientBrush(ClientRectangle, area.BackColor, area.BackSecondaryColor, mode))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Axis
    {
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }
    }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
        IncreaseFont = 1,
        DecreaseFont = 2,
        LabelsAngleStep30 = 4,
        LabelsAngleStep45 = 8,
        LabelsAngleStep90 = 16
    }

    public enum GradientStyle
    {
        None,
        TopBottom
    }

    public enum ChartColorPalette
    {
        None,
        Bright
    }

    public enum SeriesChartType
    {
        Line,
        Spline
    }
}
