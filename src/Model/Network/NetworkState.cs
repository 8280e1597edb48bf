/*
 * Network states; Unknown is set to -1, so Connected stays 0 and Disconnected 1.
 */
namespace Model.Network
{
    public enum NetworkState
    {
        Connected, Disconnected, Unknown = -1
    }
}
