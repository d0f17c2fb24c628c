using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// A browser control that shows one HTML page handed to it.
/// </summary>
public class HtmlViewer : WebBrowser
{
    public HtmlViewer()
    {
    }

    public HtmlViewer(IContainer container)
    {
        container.Add(this);
    }

    /// <summary>Shows the page.</summary>
    public void SetContent(string html)
    {
        DocumentText = html;
    }
}
