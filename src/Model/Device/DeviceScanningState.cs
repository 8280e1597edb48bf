
/*
 * Scan outcomes; Success is 0, so a default value reads as Success.
 */
namespace Model.Device
{
    public enum DeviceScanningState
    {
        Success, Scanning, Error
    }
}
