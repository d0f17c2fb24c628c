using System.Windows.Forms;

/// <summary>
/// The base of the program's panels.
/// </summary>
public class PanelBase : UserControl
{
}
