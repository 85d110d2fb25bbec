// Stand-in for the enums of the access-control program's DeviceConnections library,
// holding only the values that NGConnector uses.
namespace DeviceConnections
{
    public enum DevicesType
    {
        NG
    }

    public enum TimeTrackDevicesType
    {
        NG
    }

    public enum LastError
    {
        eCUSTOM,
        eDEVICE_CONNECTION_ERROR,
        eDEVICE_DISCONNECT_ERROR,
        eDEVICE_RESTART_ERROR,
        eDEVICE_OPERATION_INCOMPATIBLE
    }
}
