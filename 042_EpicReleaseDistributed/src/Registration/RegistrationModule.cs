using System;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Registration
{
    /// <summary>
    /// Activates the agent with the management server: sends its public key, the activation key given at install, its
    /// IV (encrypted for the server), version, requested machine GUID, image type and hostnames to the registration
    /// endpoint, and keeps the client GUID the server answers with. A failure reaches the caller (the install's activation
    /// step) as the exception.
    /// </summary>
    internal class RegistrationModule : ExecuterBase
    {
        internal const string RegisterActionName = "register";

        private readonly IClientContext _context;
        private readonly string _persistentHostname;

        public RegistrationModule(IClientContext context, string persistentHostname)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _persistentHostname = persistentHostname;
        }

        public override string ActionDescription => "activating Satellite with Kuiper";

        protected override void ProcessException(Exception ex) => ExceptionDispatchInfo.Capture(ex).Throw();

        /// <summary>
        /// Registration is needed until the server has given this machine its client GUID.
        /// </summary>
        internal static bool IsRegistrationNeeded(IClientContext context) =>
            !context.RegistryModule.DoesRegistryValueExist("ClientGuid");

        protected internal override async Task RunInternalAsync()
        {
            var registry = _context.RegistryModule;
            registry.ReadFromRegistry();
            var imageInfoAccessor = ImageInfo.GetDataAccessor(registry);
            var request = new RegistrationRequestData
            {
                Hostname = await _context.HostnameAsync,
                ClientPublicKey = registry.ClientPublicKey,
                ActivationKey = registry.ActivationKey,
                EncryptedIV = _context.SecurityModule.GetEncryptedIV(),
                Version = _context.Version.ToString(),
                MachineGuid = registry.DoesRegistryValueExist("RequestedMachineGuid") ? registry.ReadRequestedMachineGuid() : Guid.Empty,
                ImageType = imageInfoAccessor.FileInfo.Exists ? imageInfoAccessor.Load().ImageType : default(Settings.MachineImageType),
                PersistentHostname = _persistentHostname,
            };

            var response = await _context.WebRequestRunner.ExecuteWebRequestAsync<RegistrationResponseData>(new Register(request));
            registry.SetClientGuid(response.ClientGuid);
            OnVerbose($"Satellite is activated as machine {response.ClientGuid}.");
        }

        private class RegistrationResponseData
        {
            public Guid ClientGuid { get; set; }
        }

        private class Register : PostWebRequestBase<RegistrationRequestData>
        {
            public Register(RegistrationRequestData data) : base(RegisterActionName, data)
            {
            }

            public override string Endpoint => ApiConfig.RegistrationEndpoint;

            public override bool AuthenticationRequired => false;

            public override string ToString() => "Activate Satellite.";
        }
    }
}
