using System.Windows.Forms;

/// <summary>A 0-100 rating shown as a bar.</summary>
public class RatingBar : ProgressBar
{
    public void SetProgress(int value)
    {
        Value = value;
    }
}
