using DorroRio.Authentication.DatabaseObjects;
using Xunit;

namespace Proofs.Tests.DorroRioAuthentication
{
    public class AuthenticationRuleTests
    {
        [Fact]
        public void Rules_KeepTheFirstRuleOfAContextAndDevicesResolveByContextAndKey()
        {
            var rule = new AuthenticationRule("LOGIN", "PASSWORD\u0010BADGE", "");
            Assert.Equal(new[] { "PASSWORD", "BADGE" }, rule.PrimaryDevices);
            Assert.Empty(rule.SecondaryDevices);

            var database = new AuthenticationDatabase("SYSTEM");
            AuthenticationRecord record = database.GetCreateRecord("WS42");
            Assert.Same(record, database.GetRecord("WS42"));
            record.AddRule(rule);
            record.AddRule(new AuthenticationRule("LOGIN", "FINGERPRINT", ""));
            Assert.Same(rule, record.GetRule("LOGIN"));
            Assert.Same(record.GetCreateRule("SIGN"), record.GetRule("SIGN"));
            record.RemoveRule("LOGIN");
            Assert.Null(record.GetRule("LOGIN"));

            var devices = new AuthenticationDevices();
            devices.Add("Vendor.Badge", "LOGIN", "K1", null);
            devices.Add("vendor.badge", "SIGN", "K2", null);
            Assert.Equal("vendor.badge", devices.TranslateContextToProgID("LOGIN", "K1"));
            Assert.Equal("", devices.TranslateContextToProgID("SIGN", "K2"));
            devices.Remove("VENDOR.BADGE");
            Assert.Equal("", devices.TranslateContextToProgID("LOGIN", "K1"));
        }

        [Fact]
        public void GetCreateRule_ForAnEmptyContext_GivesTheSameRuleAgain()
        {
            var record = new AuthenticationRecord("WS42");
            Assert.Same(record.GetCreateRule(""), record.GetCreateRule(""));
        }
    }
}
