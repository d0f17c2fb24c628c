/// <summary>
/// The project's data-set controls; the code only names this namespace in a using line.
/// </summary>
namespace IXDATOR.ControlsDS
{
}
