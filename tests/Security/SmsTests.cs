using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using SecurityModule;
using Xunit;

namespace Tests.Security
{
    public class SmsTests
    {
        [Fact]
        public void SendSmsReachesTheGatewayThatTheSettingNames()
        {
            string messages = Path.Combine(Path.GetTempPath(), "sms-" + Guid.NewGuid().ToString("N") + ".jsonl");
            // Port, user name and password as in the urlString, UserName and UserPassword settings of App.config.
            var gateway = Process.Start(new ProcessStartInfo("python3",
                Path.Combine(TestDatabase.Root, "stubs/sms-gateway/sms_gateway.py") + " 18025 portal sms-secret " + messages) { UseShellExecute = false });
            try
            {
                for (int i = 0; i < 100; i++)
                {
                    try { using (new TcpClient("127.0.0.1", 18025)) break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                TestDatabase.NewRequest();

                Assert.Equal("Send Successfully", CommonFunctions.SendSMS("Your code is 4321", "0500000001", "en-US"));

                string recorded = File.ReadAllText(messages);
                Assert.Contains("\"numbers\": \"0500000001\"", recorded);
                Assert.Contains("Your code is 4321", recorded);
            }
            finally
            {
                gateway.Kill();
            }
        }
    }
}
