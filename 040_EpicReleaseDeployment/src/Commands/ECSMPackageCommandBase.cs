using System;
using System.Management.Automation;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Commands
{
   /// <summary>
   ///    Provides a base cmdlet for any action that can be performed on an
   ///    <see
   ///       cref="IInstallable" />
   /// </summary>
   [OutputType(typeof(InstallablePackageStatus))]
   public abstract class ECSMPackageCommandBase : Cmdlet, IDisposable
   {
      internal const String EcsmPackageNoun = "ECSMPackage";
      private CancellationTokenSource _tokenSource;

      internal ECSMPackageCommandBase()
      {
      }

      /// <summary>
      ///    The package that the command action should be performed on.
      /// </summary>
      [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      [ValidateNotNull]
      [Alias("Package")]
      public IInstallable InputObject { get; set; }

      /// <inheritdoc />
      protected sealed override void BeginProcessing()
      {
         // A fresh token source is created per pipeline so cancellation from an earlier run does
         // not carry over.
         _tokenSource = new CancellationTokenSource();
      }

      /// <inheritdoc />
      protected sealed override void ProcessRecord()
      {
         var shouldProcess = ShouldProcess(out var reason);

         // In a dry run the action still runs with whatIf set, even though ShouldProcess returned
         // false.
         if (shouldProcess || reason.HasFlag(ShouldProcessReason.WhatIf))
         {
            InstallablePackageStatus result = null;
            using (var inputObjectObservable = AutomationObservable.Synchronized(InputObject))
            using (new CmdletObserver(this, inputObjectObservable))
            {
               try
               {
                  // The token only stops the task from starting; RunPackageAction itself receives
                  // no token.
                  var runOnly = Task.Run(() => RunPackageAction(reason.HasFlag(ShouldProcessReason.WhatIf)), _tokenSource.Token);
                  // This thread waits in WaitMessages until the action completes, then reads the
                  // result.
                  inputObjectObservable.WaitMessages(runOnly);
                  // Result wraps any exception from the action in an AggregateException.
                  result = runOnly.Result;
               }
               catch (OperationCanceledException)
               {
                  throw new HaltCommandException();
               }
               catch (AggregateException e)
               {
                  // A cancellation nested inside the aggregate also halts the command instead of
                  // surfacing as an error.
                  foreach (var innerException in e.InnerExceptions)
                  {
                     if (innerException is OperationCanceledException)
                     {
                        throw new HaltCommandException();
                     }
                  }
                  throw;
               }
            }

            // A null result writes nothing to the pipeline.
            if (result != null)
            {
               WriteObject(result);
            }
         }
      }

      /// <summary>
      ///    Determines if the method <see cref="RunPackageAction(Boolean)" /> method should run.
      /// </summary>
      /// <param name="reason">The
      ///    <see cref="ShouldProcessReason" />
      /// </param>
      /// <returns><c>True</c> if the package should run, otherwise <c>false</c>.</returns>
      protected virtual Boolean ShouldProcess(out ShouldProcessReason reason)
      {
         // By default the action always runs for real, never as a dry run.
         reason = ShouldProcessReason.None;
         return true;
      }

      /// <inheritdoc />
      protected sealed override void EndProcessing()
      {
         _tokenSource.Dispose();
      }

      /// <inheritdoc />
      protected sealed override void StopProcessing()
      {
         try
         {
            // Stop can arrive on another thread; the command is disposed after cancelling, and any
            // exception is ignored.
            using (this)
            {
               _tokenSource.Cancel();
            }
         }
         catch (Exception)
         {
            /* Ignore any exceptions as we're shutting down! */
         }
      }

      /// <summary>
      ///    Performs the action on the package.
      /// </summary>
      /// <param name="whatIf">
      ///    If <c>true</c>, the action is being performed in a
      ///    <c>What-If</c>
      ///    scenario and must not perform any actions that
      ///    would change the state of the system.
      /// </param>
      /// <returns>
      ///    The result of the package action.
      /// </returns>
      protected abstract InstallablePackageStatus RunPackageAction(Boolean whatIf);

      #region Non-dispose pattern

      /// <inheritdoc />
      public void Dispose()
      {
         Dispose(true);
      }

      /// <summary>
      ///    Virtual override of
      ///    <see
      ///       cref="ECSMPackageCommandBase.Dispose()" />
      /// </summary>
      /// <param name="disposing"><c>true</c> if disposing, otherwise <c>false</c>.</param>
      protected virtual void Dispose(Boolean disposing)
      {
         if (disposing)
         {
            if (_tokenSource != null)
            {
               _tokenSource.Dispose();
               _tokenSource = null;
            }
            // Finalization is only suppressed on an explicit Dispose.
            GC.SuppressFinalize(this);
          }
      }

      /// <summary>
      ///    Finalizes the
      ///    <see
      ///       cref="ECSMPackageCommandBase" />
      /// </summary>
      ~ECSMPackageCommandBase()
      {
         // The finalizer passes false, so it releases nothing.
         Dispose(false);
      }

      #endregion
   }
}
