/*
 * Expands a web deployment package into a folder with the Web Deploy API and reports its trace
 * output as this object's messages. Each TryDecompress call builds a fresh DeploymentTracer, whose
 * options carry the trace level and route trace events back to the owner's OnDebug, OnVerbose,
 * OnWarning or OnError. The sync then runs from the Package provider to the ContentPath provider.
 * The result is false when any error-level or unrecognised-level trace was seen, while exceptions
 * thrown by the sync itself are not caught here.
 */
using System;
using Epic.Release.Diagnostics;
using Microsoft.Web.Deployment;

namespace Epic.Release.Deployment.Package {
    public class MSDeployDecompressor : AutomationObservableBase, IDecompressPackage {
        /// <summary>
        /// Message level chosen at construction and translated into a trace level on each call.
        /// </summary>
        private readonly MessageType _level;

        private class DeploymentTracer : AutomationObservableBase {
            private readonly MSDeployDecompressor _owner;

            public DeploymentTracer(MessageType level, MSDeployDecompressor owner) {
                _owner = owner;
                Options = new DeploymentBaseOptions() { TraceLevel = TranslateMessageLevels(level) };
                Options.Trace += HandleTraceEvents;
            }

            /// <summary>
            /// Set by any Error, Off or unrecognised trace event and never cleared, which is why
            /// each call gets a new tracer.
            /// </summary>
            public bool ErrorThrown { get; private set; }

            public DeploymentBaseOptions Options { get; }

            private System.Diagnostics.TraceLevel TranslateMessageLevels(MessageType level) {
                switch (level) {
                    case MessageType.Debug:
                        return System.Diagnostics.TraceLevel.Verbose;
                    case MessageType.Information:
                        return System.Diagnostics.TraceLevel.Info;
                    case MessageType.Warning:
                        return System.Diagnostics.TraceLevel.Warning;
                    case MessageType.Error:
                        return System.Diagnostics.TraceLevel.Error;
                    default:
                        // MessageType values other than these four throw here, inside the tracer's
                        // constructor, before any sync starts.
                        throw new NotSupportedException();

                }
            }

            private void HandleTraceEvents(object unused, DeploymentTraceEventArgs msDeployEvent) {
                var message = msDeployEvent.Message;
                switch (msDeployEvent.EventLevel) {
                    case System.Diagnostics.TraceLevel.Verbose: {
                            _owner.OnDebug(message);
                            break;
                        }
                    case System.Diagnostics.TraceLevel.Info: {
                            _owner.OnVerbose(message);
                            break;
                        }
                    case System.Diagnostics.TraceLevel.Warning: {
                            // Warnings matching IsIgnorableMessage are dropped instead of being
                            // passed on.
                            if (IsIgnorableMessage(message)) {
                                break;
                            }
                            _owner.OnWarning(message);
                            break;
                        }
                    case System.Diagnostics.TraceLevel.Error: {
                            ErrorThrown = true;
                            _owner.OnError(Knowledgebase.GetDepPkgMSDeployProcessError(message, this));
                            break;
                        }
                    case System.Diagnostics.TraceLevel.Off:
                    default: {
                            // An Off or unrecognised level is treated as a failure and reported
                            // with its numeric level.
                            ErrorThrown = true;
                            _owner.OnError(Knowledgebase.GetDepPkgMSDeployProcessUnknown((int)msDeployEvent.EventLevel, message, this));
                            break;
                        }
                }
            }

            private bool IsIgnorableMessage(string message) {
                // Both parts must match, a case-insensitive 'The process' prefix and 'is still
                // running.' anywhere, so other process warnings still come through.
                return message.StartsWith("The process", StringComparison.OrdinalIgnoreCase)
                    && message.ToLower().Contains("is still running.");
            }
        }

        public MSDeployDecompressor(MessageType level) {
            _level = level;
        }

        /// <summary>
        /// Explicit interface implementation, so it is callable only through IDecompressPackage.
        /// </summary>
        bool IDecompressPackage.TryDecompress(string packageLocation, string destination, bool whatIf) {
            var deploymentTracer = new DeploymentTracer(_level, this);

            DoDecompression(deploymentTracer.Options, packageLocation, destination, whatIf);
            return !deploymentTracer.ErrorThrown;
        }

        private void DoDecompression(
            DeploymentBaseOptions baseOptions,
            string packageLocation,
            string destination,
            bool whatIf) {
            DeploymentProviderOptions srcProviderOptions = new DeploymentProviderOptions(DeploymentWellKnownProvider.Package) {
                Path = packageLocation
            };
            DeploymentProviderOptions destProviderOptions = new DeploymentProviderOptions(DeploymentWellKnownProvider.ContentPath) {
                Path = destination
            };
            // WhatIf runs the sync without writing, and DoNotDelete false lets the sync remove
            // destination files that are not in the package.
            DeploymentSyncOptions syncOptions = new DeploymentSyncOptions {
                WhatIf = whatIf,
                DoNotDelete = false,
            };

            // The same base options, and so the same tracer, go to both the source object and
            // SyncTo, so trace events from both reach the owner.
            using (var deploymentObject = DeploymentManager.CreateObject(srcProviderOptions, baseOptions)) {
                deploymentObject.SyncTo(destProviderOptions, baseOptions, syncOptions);
            }
        }
    }
}
