// Stand-in for the access-control program's AccessUtils library: only the helpers that NGConnector calls.
using System.Data;
using System.Net.NetworkInformation;

namespace AccessUtils
{
    /// <summary>
    /// Pings hosts with Ping and builds an empty fifteen-column string user table.
    /// </summary>
    public static class AccessUtils
    {
        public static bool PingHost(string ip)
        {
            using (Ping ping = new Ping())
            {
                return ping.Send(ip).Status == IPStatus.Success;
            }
        }

        public static DataTable GenerateUserInformationTable()
        {
            DataTable table = new DataTable("UserInformation");
            foreach (string column in new string[] { "EnrollNumber", "Name", "Password", "Privilege", "Enabled",
                "RFIDCardnumber", "HasAccess", "Group", "StartTime", "EndTime", "NumberOfFingers", "Templates",
                "RFIDCustomID", "ScheduleGroup", "FaceTemplates" })
            {
                table.Columns.Add(column);
            }
            return table;
        }
    }
}
