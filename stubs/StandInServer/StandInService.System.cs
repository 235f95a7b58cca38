// The stand-in server for tests and local runs: clock, version, platform and the central hub,
// which the stand-in never reaches. Not the real server.
using System;
using System.IO;
using System.Linq;
using WelreRel.Common.CentralHub.Entities;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        public DateTime GetSystemTime()
        {
            return DateTime.Now;
        }

        public TimeSpan GetSystemUptime()
        {
            return DateTime.Now - this._started;
        }

        public string GetMinRequiredClientVersion()
        {
            return MinRequiredClientVersion;
        }

        /// <summary>When the stand-in itself was built.</summary>
        public DateTime GetServerBuildDateTime()
        {
            return File.GetLastWriteTime(typeof(StandInService).Assembly.Location);
        }

        /// <summary>The operating system the stand-in runs on.</summary>
        public string GetPlatform()
        {
            return Environment.OSVersion.Platform.ToString();
        }

        /// <summary>The only service there is: the stand-in itself, running.</summary>
        public WelreRel.Common.Entities.KeyValuePair[] GetServicesStatus()
        {
            WelreRel.Common.Entities.KeyValuePair kvp = new WelreRel.Common.Entities.KeyValuePair();
            kvp.Key = "WelreRelFrameworkService";
            kvp.Value = "Running";
            return new[] { kvp };
        }

        // ================== CENTRAL HUB ==================
        // Communication may be allowed and an identity saved, but no hub is ever reached.

        private string SettingText(string name)
        {
            SystemSetting s = this._settings.All.FirstOrDefault(x => x.Name == name);
            return s == null || s.Value == null ? null : s.Value.ToString();
        }

        public bool SetCentralHubCommunicationAllowed(bool value)
        {
            SaveSystemSettingByNameAndStringValue("CentralHubCommunicationAllowed", value.ToString());
            return true;
        }

        public ChannelCommunicationState GetCentralHubCommunicationState()
        {
            lock (this._lock)
            {
                bool allowed;
                if (bool.TryParse(SettingText("CentralHubCommunicationAllowed"), out allowed) && allowed)
                    return ChannelCommunicationState.Closed;
                return ChannelCommunicationState.NotSet;
            }
        }

        public RegistrationStatus GetCentralHubRegistrationStatus()
        {
            lock (this._lock)
                return string.IsNullOrEmpty(SettingText("ServerIdentity")) ? RegistrationStatus.NotSet : RegistrationStatus.Unknown;
        }

        public RequestResult RequestServerIdFromCentralHub()
        {
            RequestResult r = new RequestResult();
            r.Result = ResultStatus.Failed;
            r.Value = null;
            return r;
        }

        public int SaveServerIdentity(string id)
        {
            return SaveSystemSettingByNameAndStringValue("ServerIdentity", id);
        }
    }
}
