/*
 * Picks one executer from the parsed arguments and builds the input object that executer needs.
 * GetExecuter tests the flags in a fixed priority order, and the first match decides the executer.
 * Install input is filled from argument values. Uninstall input gets the controllers plus the F
 * and D flags. Every other executer gets the same RunContextExecuterInput, made from the factory
 * input's controllers, runtime executers, context and three flag booleans. The constructor rejects
 * a null input or null required members, so later calls can use them without checks.
 */
using System;
using System.IO;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RunContext.GroupAssociation;
using Epic.Release.Distributed.RunContext.ImageManagement;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.Settings;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// An implementing class will return an IExecuter object based on the given arguments.
    /// </summary>
    public class AgentExecuterFactory : IAgentExecuterFactory
    {
        /// <summary>
        /// The factory's only state. It is fixed at construction and read by every Create method.
        /// </summary>
        private readonly IAgentExecuterFactoryInput _input;

        /// <summary>
        /// Creates an AgentExecuterFactory instance with the given input values.
        /// </summary>
        /// <param name="input">Values from the arguments and such to be given to the executers</param>
        public AgentExecuterFactory(IAgentExecuterFactoryInput input)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            // nameof gives only the last member name, so these report "Arguments",
            // "ScheduledTaskController" and so on as the parameter name. RuntimeExecuters and
            // ExecuterContext are not checked here.
            if (input.Arguments == null) throw new ArgumentNullException(nameof(input.Arguments));
            if (input.RunContextControllers == null) throw new ArgumentNullException(nameof(input.RunContextControllers));
            if (input.RunContextControllers.ScheduledTaskController == null) throw new ArgumentNullException(nameof(input.RunContextControllers.ScheduledTaskController));
            if (input.RunContextControllers.ServiceController == null) throw new ArgumentNullException(nameof(input.RunContextControllers.ServiceController));

            _input = input;
        }

        /// <summary>
        /// Produces an IExecuter object based on the arguments.
        /// </summary>
        /// <returns>The appropriate executer</returns>
        public IExecuter GetExecuter()
        {
            if (_input.Arguments.HasFlag(InstallFlags.I))
            {
                return new InstallExecuter(CreateInstallInput());
            }
            else if (_input.Arguments.HasFlag(InstallFlags.X))
            {
                return new UninstallExecuter(CreateUninstallInput());
            }
            else if (_input.Arguments.HasFlag(InstallFlags.S) || _input.Arguments.HasFlag(InstallFlags.RunServiceTask))
            {
                // If S and GA are both given, S wins and a ServiceExecuter is built. Its input
                // still carries GA as true, because CreateRunContextInput reads the flag again.
                return new ServiceExecuter(CreateRunContextInput());
            }
            else if (_input.Arguments.HasFlag(InstallFlags.GA))
            {
                return new GroupAssociationExecutor(CreateRunContextInput());
            }
            else if (_input.Arguments.HasFlag(InstallFlags.NPP) || _input.Arguments.HasFlag(InstallFlags.NPD))
            {
                return new ImageManagementExecuter(CreateRunContextInput());
            }
            else if (_input.Arguments.HasFlag(InstallFlags.F))
            {
                // F alone reaches this branch. F together with X goes to uninstall instead, where
                // it sets Force.
                return new ForcedCheckInExecuter(CreateRunContextInput());
            }

            // This is the fallback when no listed flag is present, so even an empty argument set
            // yields an executer.
            return new ScheduledTaskExecuter(CreateRunContextInput());
        }

        private IInstallExecuterInput CreateInstallInput()
        {
            RunType? runType = null;
            Version adminVersion;
            string driveString;
            string sourceRevision;
            byte[] activationKeyString;
            byte[] bootStrapKeyString;
            string ecsmEndpoint;
            Guid machineGuid;
            MachineImageType imageType;
            string machineName;

            // The boolean results of TryGet are ignored, so each out value is passed on whether or
            // not its flag was supplied.
            _input.Arguments.TryGet<Version>(InstallFlags.V, out adminVersion);
            _input.Arguments.TryGet<string>(InstallFlags.I, out driveString);
            _input.Arguments.TryGet<string>(InstallFlags.VI, out sourceRevision);
            _input.Arguments.TryGet<byte[]>(InstallFlags.AK, out activationKeyString);
            _input.Arguments.TryGet<byte[]>(InstallFlags.PK, out bootStrapKeyString);
            _input.Arguments.TryGet<string>(InstallFlags.H, out ecsmEndpoint);
            _input.Arguments.TryGet<Guid>(InstallFlags.G, out machineGuid);
            _input.Arguments.TryGet<MachineImageType>(InstallFlags.IT, out imageType);
            _input.Arguments.TryGet<string>(InstallFlags.PN, out machineName);

            if (_input.Arguments.HasFlag(InstallFlags.S))
            {
                runType = RunType.Service;
            }

            // A blank or whitespace drive gives a null Drive; for example "  " becomes null. A
            // null endpoint gives a null EcsmUrl, but an empty endpoint is still passed to Utils.
            // A missing revision becomes an empty string.
            return new InstallExecuterInput(adminVersion, runType)
            {
                ActivationKey = activationKeyString,
                Drive = string.IsNullOrWhiteSpace(driveString) ? null : new DriveInfo(driveString),
                EcsmPublicKey = bootStrapKeyString,
                EcsmUrl = ecsmEndpoint == null ? null : Utils.CreateEcsmUrlFromEndpoint(ecsmEndpoint),
                SourceRevision = sourceRevision ?? string.Empty,
                MachineGuid = machineGuid,
                ImageType = imageType,
                PersistentHostname = machineName,
            };
        }

        private IUninstallExecuterInput CreateUninstallInput()
        {
            // Force and DisplayMessageBox are only ever set to true here; when their flags are
            // absent they keep whatever the constructor gave them.
            UninstallExecuterInput input = new UninstallExecuterInput(_input.RunContextControllers);
            if (_input.Arguments.HasFlag(InstallFlags.F))
            {
                input.Force = true;
            }
            if (_input.Arguments.HasFlag(InstallFlags.D))
            {
                input.DisplayMessageBox = true;
            }
            return input;
        }

        private RunContextExecuterInput CreateRunContextInput()
        {
            // The three booleans are positional, so their order must match the
            // RunContextExecuterInput constructor's parameters: F, then GA, then NPP.
            return new RunContextExecuterInput(
                _input.RunContextControllers,
                _input.RuntimeExecuters,
                _input.ExecuterContext,
                _input.Arguments.HasFlag(InstallFlags.F),
                _input.Arguments.HasFlag(InstallFlags.GA),
                _input.Arguments.HasFlag(InstallFlags.NPP));
        }
    }
}
