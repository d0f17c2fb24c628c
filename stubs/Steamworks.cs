// Stand-in for the Steam client API (a host service that no registry serves). The program
// only names the namespace in `using` lines and calls nothing in it.
namespace Steamworks
{
}
