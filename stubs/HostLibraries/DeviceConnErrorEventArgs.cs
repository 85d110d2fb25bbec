// Stand-in for DeviceConnErrorEventArgs of the access-control program's DeviceConnections library:
// the error that a device driver hands to the host's ErrorConnectingDevice handler.
using System;

namespace DeviceConnections
{
    public class DeviceConnErrorEventArgs : EventArgs
    {
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            this.IdDevice = idDevice;
            this.Name = name;
            this.Ip = ip;
            this.Date = date;
            this.Error = error;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public string Ip { get; }
        public DateTime Date { get; }
        public string Error { get; }
    }
}
