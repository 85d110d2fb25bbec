// The host's part, as the access-control program does it: create the NG device's driver with its
// settings, connect, open a door and disconnect.
// Arguments: ip port door seconds [https]
using System;

namespace NGConnector.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // A missing argument throws IndexOutOfRangeException, and a non-numeric port, door or
            // seconds throws FormatException. Nothing is checked first.
            string ip = args[0];
            int port = int.Parse(args[1]);
            int door = int.Parse(args[2]);
            int seconds = int.Parse(args[3]);
            // HTTPS is used only when a fifth argument is exactly "https". The comparison is
            // case-sensitive, so "HTTPS" means plain HTTP.
            bool useHttps = args.Length > 4 && args[4] == "https";

            NGConnector device = new NGConnector("1", "NG door", "Entrance", ip, port, true, "", "", useHttps,
                false, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            device.ErrorConnectingDevice = (sender, error) =>
                Console.WriteLine("Error from " + error.Name + " (" + error.Ip + "): " + error.Error);

            Console.WriteLine("ConnectEthernet: " + device.ConnectEthernet());
            Console.WriteLine("UnlockDoor: " + device.UnlockDoor(seconds, door));
            Console.WriteLine("Disconnect: " + device.Disconnect());
        }
    }
}
