/*
 * Runs an external Sass compiler executable once for each configured argument string. It captures
 * stdout and stderr and turns exit codes 1 to 3 into reported errors. A failing run marks the
 * overall result false, but the remaining argument sets still run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Epic.Release.Administration.Web {
 /// <summary>Runs the Node Sass compiler.</summary>
 public class SassCompilerOperations : Diagnostics.AutomationObservableBase {
  /// <summary>
  /// Empty when a blank path was given, so the File.Exists check fails and a warning is raised.
  /// </summary>
  private string compilerPath;
  private string[] argumentStrings;
  /// <summary>
  /// Both buffers are cleared before each process run and are passed to the Knowledgebase error
  /// builders for that run.
  /// </summary>
  private StringBuilder standardOutputBuilder;
  private StringBuilder standardErrorBuilder;

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="compilerPath">File system path to Sass compiler.</param>
  /// <param name="argumentStrings">Additional parameters to pass to compiler.</param>
  public SassCompilerOperations(string compilerPath, params string[] argumentStrings) {
   this.compilerPath = string.IsNullOrWhiteSpace(compilerPath) ? string.Empty : compilerPath;
   // A null params array becomes empty, which HasDataNeededToRun then reports as an
   // invalid-parameter error.
   this.argumentStrings = argumentStrings ?? new string[] { };
   standardOutputBuilder = new StringBuilder();
   standardErrorBuilder = new StringBuilder();
  }

  /// <summary>Run Sass compiler.</summary>
  /// <returns>Returns <see langword="true"/> when compile is successful. </returns>
  public bool Compile() => this.RunInternal();

  /// <summary>Run Sass compiler.</summary>
  /// <returns>Returns <see langword="true"/> when compile is successful. </returns>
  private bool RunInternal() {
   this.OnVerbose("Running SASS compiler");
   var success = true;

   if (HasDataNeededToRun()) {
    this.OnDebug("SASS compiler location " + this.compilerPath);

    //instead of running batch in a sinlge process, we will invoke the compiler once for each argument set
    foreach (var argumentString in this.argumentStrings) {
     //clear from previous runs
     standardOutputBuilder.Clear();
     standardErrorBuilder.Clear();

     this.OnDebug("Running compiler with arguments " + argumentString);

     using (var process = new Process()) {
      try {
       process.StartInfo.CreateNoWindow = true;
       process.StartInfo.FileName = this.compilerPath;
       // A null entry runs the compiler with no arguments.
       process.StartInfo.Arguments = argumentString ?? string.Empty;
       process.StartInfo.UseShellExecute = false;
       process.StartInfo.RedirectStandardError = true;
       process.StartInfo.RedirectStandardOutput = true;
       process.OutputDataReceived += this.StandardOutputHandler;
       process.ErrorDataReceived += this.StandardErrorHandler;
       process.Start();
       process.BeginOutputReadLine();
       process.BeginErrorReadLine();
       // The parameterless WaitForExit has no timeout, and it also waits for the redirected
       // asynchronous streams to drain, so the buffers are complete before the exit code is
       // checked.
       process.WaitForExit();

       if (this.CheckForErrors(process.ExitCode)) {
        success = false;
       }

      }
      catch (Exception e) {
       // Exceptions such as a failed Start are reported together with whatever output was buffered
       // so far.
       this.OnError(Knowledgebase.GetSassCompilerGeneralError(e.Message, this, standardOutputBuilder.ToString(), standardErrorBuilder.ToString()));
       success = false;
      }
     }
     this.OnDebug("Compiler complete");
    }
   }

   // Counts the configured argument strings, not the successful runs, and is logged even when
   // validation stopped every run.
   this.OnDebug(string.Format("{0} compilers run", this.argumentStrings.Length));
   return success;
  }

  private void StandardOutputHandler(object sendingProcess, DataReceivedEventArgs outLine) {
   string theText = outLine.Data;
   // Drops null or empty lines and lines starting with "Compiled" (case-insensitive), so only
   // other output reaches error reports.
   if (!string.IsNullOrEmpty(theText) && !theText.StartsWith("Compiled", StringComparison.OrdinalIgnoreCase))
    standardOutputBuilder.AppendLine(theText);
  }

  private void StandardErrorHandler(object sendingProcess, DataReceivedEventArgs outLine) {
   string theText = outLine.Data;
   if (!string.IsNullOrEmpty(theText))
    standardErrorBuilder.AppendLine(theText);
  }

  /// <summary>
  /// Returns true after reporting an error for exit codes 1, 2 or 3; 0 and any other code count as
  /// success.
  /// </summary>
  private bool CheckForErrors(int exitCode) {
   const int ParameterErrorExitCode = 1, CompileErrorExitCode = 2, OtherErrorExitCode = 3;
   switch (exitCode) {
    case ParameterErrorExitCode:
     this.OnError(Knowledgebase.GetSassCompilerInvalidParamError(this, standardOutputBuilder.ToString(), standardErrorBuilder.ToString()));
     return true;
    case CompileErrorExitCode:
     this.OnError(Knowledgebase.GetSassCompilerCompileError(this, standardOutputBuilder.ToString(), standardErrorBuilder.ToString()));
     return true;
    case OtherErrorExitCode:
     this.OnError(Knowledgebase.GetSassCompilerGeneralError("An error occurred running the SASS compiler.", this, standardOutputBuilder.ToString(), standardErrorBuilder.ToString()));
     return true;
    case 0:
    default:
     return false;
   }
  }

  private bool HasDataNeededToRun() {
   if (!File.Exists(this.compilerPath)) {
    this.OnWarning("No SASS compiler was found at " + this.compilerPath + ". Add a SASS compiler and run manually to apply theming.");
    return false;
   }
   if (this.argumentStrings.Length == 0) {
    this.OnError(Knowledgebase.GetSassCompilerInvalidParamError(this, string.Empty, string.Empty));
    return false;
   }
   return true;
  }
 }
}
