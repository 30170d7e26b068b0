/*
 * Holds the uninstall options and the required run-context controllers. Force and
 * DisplayMessageBox default to false, so by default nothing is killed and no dialogs appear.
 */
using System;
using Epic.Release.Distributed.RunContext;

namespace Epic.Release.Distributed.Install
{
    internal class UninstallExecuterInput : IUninstallExecuterInput
    {
        private IRunContextControllers _runContextControllers;

        /// <summary>
        /// Assigning through the property makes the constructor apply the same null check as any
        /// later assignment.
        /// </summary>
        public UninstallExecuterInput(IRunContextControllers runContextControllers)
        {
            this.RunContextControllers = runContextControllers;
        }

        public bool Force { get; set; }
        public bool DisplayMessageBox { get; set; }
        public IRunContextControllers RunContextControllers
        {
            get => _runContextControllers;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("RunContextControllers");
                }
                _runContextControllers = value;
            }
        }
    }
}
