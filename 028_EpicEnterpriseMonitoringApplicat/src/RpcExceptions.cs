using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic {
    /// <summary>A command cannot be sent to a resource: its host or listener is not known.</summary>
    public class MissingRequiredRPCInfoException : ApplicationException {
        public MissingRequiredRPCInfoException(string message) : base(message) {}
    }

    /// <summary>No management action has the mnemonic asked for.</summary>
    public class InvalidRPCCommandException : ApplicationException {
        private const string ExceptionMessage = "Invalid RPC command";
        public InvalidRPCCommandException(string mnemonic) : base(ExceptionMessage) {
            this.SetKeyData(new Dictionary<string, object>{{"Mnemonic", mnemonic}});
        }
    }

    /// <summary>The names of the time stamps the data purging task keeps its progress under.</summary>
    public static class TimestampLabels {
        public const string DPCurrentTable = "DP-CurTbl";
        public const string DPAlertMessagesStart = "DP-AlertMessagesStart";
        public const string DPAlertMessagesEnd = "DP-AlertMessagesEnd";
    }
}
