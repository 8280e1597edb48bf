/*
 * Connection progress in order: Disconnected 0, Connecting 1, Connected 2.
 */
namespace Model.Device
{
    public enum DeviceConnectionState
    {
        Disconnected, Connecting, Connected
    }
}
