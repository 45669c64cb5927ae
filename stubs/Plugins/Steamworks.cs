// Stand-in for Steamworks (the store's service, not its code): the scripts only name the
// namespace, so it holds one empty class.
namespace Steamworks
{
    public static class SteamAPI { }
}
