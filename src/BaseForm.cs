using System.Windows.Forms;

/// <summary>
/// The base of the program's forms.
/// </summary>
public class BaseForm : Form
{
}
