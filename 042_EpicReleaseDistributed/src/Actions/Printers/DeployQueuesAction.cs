/*
 * Wires together the printer queue deployment pipeline for one input and runs it asynchronously.
 * The downloader gets the input's driver settings map and the client context's web request runner.
 * Its download helper is rooted at the registry's ProgramData directory. One Windows print proxy
 * instance is shared by the validator and the executor, and the validator hashes with SHA-256.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Administration.Printing;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Downloads;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.Distributed.Actions.Printers
{
    public class DeployQueuesAction : AsyncObservableOperationBase
    {
        private readonly DeployQueuesExecutorInput _input;

        public DeployQueuesAction(DeployQueuesExecutorInput input)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
        }

        public override async Task ExecuteAsync()
        {
            IClientContext clientContext = ClientContextFactory.GetClientContext();

            IPrinterDriverSettingsDownloader downloader = new PrinterDriverSettingsDownloader(
                DeployQueuesExecutor.GetReadOnlyDriverSettingsDictionary(_input.DriverSettingsForDriver),
                clientContext.WebRequestRunner,
                new DownloadHelper(() => clientContext.RegistryModule.ProgramDataDirectory),
                new SystemFileSystemOperations(),
                new SystemFileSystemInfoFactory());

            IPrintProxy printProxy = new WindowsPrintProxy();
            IHashAlgorithm hashAlgorithm = new HashAlgorithmFactory().Create(HashAlgorithmType.Sha256);
            IPrinterValidator validator = new DeployQueuesValidator(printProxy, hashAlgorithm);
            DeployQueuesExecutor executor = new DeployQueuesExecutor(downloader, validator, printProxy);

            // The executor's messages are relayed only while it runs; the subscription is disposed
            // once the await finishes or throws.
            using (SubscribeTo(executor))
            {
                await executor.ExecuteAsync(_input);
            }
        }
    }
}
