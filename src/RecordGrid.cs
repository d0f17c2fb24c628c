using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A grid whose styles are set through methods. With the selection highlight off, selected
/// cells keep their normal colours.
/// </summary>
public class RecordGrid : DataGridView
{
    private bool selectionHighlight = true;

    public RecordGrid()
    {
    }

    public RecordGrid(IContainer container)
    {
        container.Add(this);
    }

    public void SetAlternatingRowsStyle(DataGridViewCellStyle style)
    {
        AlternatingRowsDefaultCellStyle = style;
    }

    public void SetColumnHeadersStyle(DataGridViewCellStyle style)
    {
        ColumnHeadersDefaultCellStyle = style;
    }

    public void SetDefaultCellStyle(DataGridViewCellStyle style)
    {
        DefaultCellStyle = style;
    }

    public void SetRowsStyle(DataGridViewCellStyle style)
    {
        RowsDefaultCellStyle = style;
    }

    public void SetSelectionHighlight(bool highlight)
    {
        selectionHighlight = highlight;
        Invalidate();
    }

    /// <summary>The image tiled behind the cells; null shows the background colour.</summary>
    public void SetBackgroundPattern(Image pattern)
    {
        BackgroundImage = pattern;
    }

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
        if (!selectionHighlight)
        {
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
        base.OnCellFormatting(e);
    }
}
