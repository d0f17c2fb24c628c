using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>How a <see cref="ThemedNumericBox"/> draws its frame.</summary>
public enum FrameStyle
{
    Square,
    Rounded
}

/// <summary>
/// A numeric box with its own fill, border, focus and text colours. The range, decimal places
/// and step are the NumericUpDown's own; the frame is drawn in the border colour, or in the focus
/// colour while the box has focus.
/// </summary>
public class ThemedNumericBox : NumericUpDown
{
    private Color borderColor = Color.Black;
    private Color focusColor = Color.Black;
    private FrameStyle frameStyle = FrameStyle.Square;
    private int maxLength = 32767;

    public void SetFillColor(Color color)
    {
        BackColor = color;
    }

    public void SetBorderColor(Color color)
    {
        borderColor = color;
        Invalidate();
    }

    public void SetFocusColor(Color color)
    {
        focusColor = color;
        Invalidate();
    }

    public void SetTextColor(Color color)
    {
        ForeColor = color;
    }

    public void SetFrameStyle(FrameStyle style)
    {
        frameStyle = style;
        Invalidate();
    }

    /// <summary>The most characters the box takes as typed text.</summary>
    public void SetMaxLength(int length)
    {
        maxLength = length;
    }

    public void SetMaximum(int maximum)
    {
        Maximum = maximum;
    }

    public void SetMinimum(int minimum)
    {
        Minimum = minimum;
    }

    public void SetDecimalPlaces(int places)
    {
        DecimalPlaces = places;
    }

    public void SetIncrement(int increment)
    {
        Increment = increment;
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && Text.Length >= maxLength)
            e.Handled = true;
        base.OnKeyPress(e);
    }

    protected override void OnEnter(System.EventArgs e)
    {
        Invalidate();
        base.OnEnter(e);
    }

    protected override void OnLeave(System.EventArgs e)
    {
        Invalidate();
        base.OnLeave(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        using (Pen pen = new Pen(ContainsFocus ? focusColor : borderColor))
        using (GraphicsPath path = new GraphicsPath())
        {
            int r = frameStyle == FrameStyle.Rounded ? 6 : 1;
            path.AddArc(0, 0, r, r, 180, 90);
            path.AddArc(Width - 1 - r, 0, r, r, 270, 90);
            path.AddArc(Width - 1 - r, Height - 1 - r, r, r, 0, 90);
            path.AddArc(0, Height - 1 - r, r, r, 90, 90);
            path.CloseFigure();
            e.Graphics.DrawPath(pen, path);
        }
    }
}
