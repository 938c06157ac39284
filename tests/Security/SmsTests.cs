using System.IO;
using SecurityModule;
using Tests.Web;
using Xunit;

namespace Tests.Security
{
    public class SmsTests
    {
        [Fact]
        public void SendSmsReachesTheGatewayThatTheSettingNames()
        {
            // The gateway stand-in that test.sh starts with the portal, on the port of App.config's urlString.
            TestDatabase.NewRequest();

            Assert.Equal("Send Successfully", CommonFunctions.SendSMS("Your code is 4321", "0500000009", "en-US"));

            string recorded = File.ReadAllText(Path.Combine(Browser.Run, "sms-messages.jsonl"));
            Assert.Contains("\"numbers\": \"0500000009\", \"sender\": \"HRMS\", \"message\": \"Your code is 4321\"", recorded);
        }
    }
}
