/*
 * Tests NGConnector against loopback endpoints. A raw TcpListener acts as the door controller: it
 * answers one HTTP request with an empty 200 and hands back the request line. This lets the tests
 * check the door and seconds path the driver sends, that HTTPS opens a TLS handshake, and that
 * failures and unsupported operations reach the host through ErrorConnectingDevice. Every device
 * built here appends those errors to one list.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DeviceConnections;
using Xunit;

namespace NGConnector.Tests
{
    public class NGConnectorTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this list starts empty in
        /// every test.
        /// </summary>
        private readonly List<DeviceConnErrorEventArgs> errors = new List<DeviceConnErrorEventArgs>();

        private NGConnector CreateDevice(string ip, int port, bool useHttps)
        {
            NGConnector device = new NGConnector("7", "Front door", "Lobby", ip, port, true, "", "", useHttps,
                false, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            device.ErrorConnectingDevice = (sender, args) => this.errors.Add(args);
            return device;
        }

        private static TcpListener StartListener()
        {
            // Port 0 lets the system pick a free port, which PortOf reads back once the listener
            // has started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int PortOf(TcpListener listener)
        {
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private static async Task<string> AnswerOneRequest(TcpListener listener)
        {
            using (TcpClient client = await listener.AcceptTcpClientAsync())
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[4096];
                int read = await stream.ReadAsync(buffer, 0, buffer.Length);
                // An empty body and Connection: close let the driver finish reading the response
                // without waiting for more data.
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(answer, 0, answer.Length);
                string request = Encoding.ASCII.GetString(buffer, 0, read);
                // Only the request line is kept, for example "GET /2/5 HTTP/1.1".
                return request.Substring(0, request.IndexOf("\r\n"));
            }
        }

        [Fact]
        public void ConnectEthernetPingsTheDeviceAndDisconnectDropsIt()
        {
            // The loopback address answers the ping, and the test never opens port 80.
            NGConnector device = this.CreateDevice("127.0.0.1", 80, false);
            Assert.True(device.ConnectEthernet());
            Assert.True(device.Connected);
            Assert.True(device.Disconnect());
            Assert.False(device.Connected);
            Assert.Empty(this.errors);

            // An empty address makes ConnectEthernet fail and raise exactly one error, carrying
            // this device's id, name and empty ip.
            NGConnector noAddress = this.CreateDevice("", 80, false);
            Assert.False(noAddress.ConnectEthernet());
            DeviceConnErrorEventArgs error = Assert.Single(this.errors);
            Assert.Equal(("7", "Front door", ""), (error.IdDevice, error.Name, error.Ip));
            Assert.StartsWith("Error connecting to the device", error.Error);
        }

        [Fact]
        public async Task UnlockDoorSendsDoorAndSecondsOverHttp()
        {
            TcpListener listener = StartListener();
            NGConnector device = this.CreateDevice("127.0.0.1", PortOf(listener), false);

            Task<string> request = AnswerOneRequest(listener);
            // UnlockDoor blocks until the response arrives, so it runs on the thread pool while
            // AnswerOneRequest accepts and answers.
            Assert.True(await Task.Run(() => device.UnlockDoor(5, 2)));
            // The door comes first in the path and the seconds second: UnlockDoor(5, 2) asks for
            // door 2 for 5 seconds.
            Assert.Equal("GET /2/5 HTTP/1.1", await request);

            request = AnswerOneRequest(listener);
            // The four-argument overload maps delay 3 and door 1 to /1/3 in the same way.
            Assert.True(await Task.Run(() => device.UnlockDoor("7", 3, 1, false)));
            Assert.Equal("GET /1/3 HTTP/1.1", await request);

            // Once the listener stops, the connection is refused and both overloads return false.
            listener.Stop();
            Assert.False(device.UnlockDoor(5, 2));
            Assert.False(device.UnlockDoor("7", 5, 2, false));
        }

        [Fact]
        public async Task UnlockDoorSpeaksTlsWhenTheDeviceUsesHttps()
        {
            TcpListener listener = StartListener();
            NGConnector device = this.CreateDevice("127.0.0.1", PortOf(listener), true);

            Task<bool> unlock = Task.Run(() => device.UnlockDoor(5, 2));
            using (TcpClient client = await listener.AcceptTcpClientAsync())
            {
                // 0x16 is the TLS handshake record type, so the driver's first byte shows it began
                // a TLS handshake. Closing the client without answering then makes the unlock
                // return false.
                Assert.Equal(0x16, client.GetStream().ReadByte());
            }
            Assert.False(await unlock);
            listener.Stop();
        }

        [Fact]
        public void OperationsTheDeviceLacksAreReportedToTheHost()
        {
            NGConnector device = this.CreateDevice("127.0.0.1", 80, false);

            // GetAllUserInfo returns an empty table, and SetAccessPeriodOfTime still returns true.
            // Each raises its own error, and the list keeps them in call order.
            Assert.Equal(0, device.GetAllUserInfo(true, true, true).Rows.Count);
            Assert.True(device.SetAccessPeriodOfTime(default, default, default, default, default, default));
            Assert.Equal(new[] { "The device does not support this operation", "Operation incompatible with the device" },
                this.errors.ConvertAll(error => error.Error));

            this.errors.Clear();
            // CheckConnection returns true and raises nothing, even though ConnectEthernet never
            // ran on this device.
            Assert.True(device.CheckConnection());
            Assert.Empty(this.errors);
        }
    }
}
