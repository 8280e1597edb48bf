/*
 * Device control contract: connect with a configuration, scan, stop, and disconnect returning
 * bool.
 */
using Model.Settings;

namespace Model.Device
{
    public interface IControllable
    {
        void Connect(Configuration config);
        void Scan();
        void Stop();
        bool Disconnect();
    }
}
