/*
 * Runs an external RTLCSS compiler process over a set of directories to produce right-to-left CSS
 * files. Compile deletes earlier RTL and minified outputs in each directory and then runs the
 * compiler on that directory. CompileLegacy copies the source .css files of the existing RTL files
 * into one shared temporary directory, compiles there, and copies the results back. Both paths
 * validate their inputs first and then share CompileInternal, which visits each directory in turn.
 * Each run's stderr is collected by an event handler with ANSI escape codes stripped, and is
 * reported as a warning after the run.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration.Web
{
 //####################################################################################################################################################
 ///<summary>
 ///This class handles all interactions with the RTL Compiler.
 ///Use this class when generating RTL CSS files.
 ///</summary>
 public class RtlCssOperations : Epic.Release.Diagnostics.AutomationObservableBase {
 #region instance fields

 /// <summary>
 /// Full path of the compiler executable, or null when the constructor was given no file info.
 /// </summary>
 private readonly string _compilerPath;
 /// <summary>
 /// Instance-level stderr buffer: StandardErrorHandler fills it, CompileInternal clears it before
 /// each directory, and TryRunProcess reports it.
 /// </summary>
 private readonly StringBuilder _standardErrorBuilder;
 private readonly IFileSystemOperations _fileSystemOperations;
 private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

 #endregion
 #region constants

 /// <summary>
 /// Name of the subdirectory under the temp path that every legacy run reuses for every directory.
 /// </summary>
 private const string RTLCssCompilerTempDirectoryName = "RTLCssCompiler";
 /// <summary>
 /// Matches one ANSI escape sequence: ESC, '[', parameter bytes, intermediate bytes and one final
 /// byte in '@'..'~'. For example, all of "\x1B[31m" is matched and removed.
 /// </summary>
 private static readonly Regex AnsiCodesRegex = new Regex(@"\x1B\[[0-9;?]*[ -/]*[@-~]", RegexOptions.Compiled | RegexOptions.CultureInvariant);
 #endregion


 #region constructor

 /// <summary>
 /// compilerFileInfo may be null because of the null-conditional access; the two file-system
 /// services are required.
 /// </summary>
 public RtlCssOperations(IFileInfo compilerFileInfo, IFileSystemOperations fileSystemOperations, IFileSystemInfoFactory fileSystemInfoFactory) {
  _compilerPath = compilerFileInfo?.FullName;
  _standardErrorBuilder = new StringBuilder();
  _fileSystemOperations = fileSystemOperations ?? throw new System.ArgumentNullException(nameof(fileSystemOperations));
  _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new System.ArgumentNullException(nameof(fileSystemInfoFactory));
 }
 #endregion
 #region public methods
 
 /// <summary>
 /// Returns false without starting anything when validation fails; otherwise each existing
 /// directory is processed by RunInternal with the same extension style.
 /// </summary>
 public bool Compile(IEnumerable<IDirectoryInfo> targetDirectories, string extensionStyle) {
  if (!HasDataNeededToRun(targetDirectories, extensionStyle)) {
   return false;
  }

  return CompileInternal(targetDirectories, dir => RunInternal(dir, extensionStyle));
 }

 /// <summary>
 /// Same flow as Compile, but each directory goes through the temporary-directory route, with
 /// existenceCheckPathPrefix removed from paths.
 /// </summary>
 public bool CompileLegacy(IEnumerable<IDirectoryInfo> targetDirectories, string extensionStyle,
     string existenceCheckPathPrefix) {
  if (!HasDataNeededToRunLegacy(targetDirectories, extensionStyle, existenceCheckPathPrefix)) {
   return false;
  }

  return CompileInternal(targetDirectories, dir => RunInternalLegacy(dir, extensionStyle, existenceCheckPathPrefix));
 }

 /// <summary>
 /// success starts true and is ANDed with each directory's result, so one failure makes the result
 /// false while the other directories are still attempted; results true, false, true give false. An
 /// exception that escapes runInternal stops the loop, is reported as an error and makes the result
 /// false.
 /// </summary>
 private bool CompileInternal(IEnumerable<IDirectoryInfo> targetDirectories, System.Func<IDirectoryInfo, bool> runInternal)
 {
  bool success = true;
  OnVerbose("Running RTLCSS Generator at " + _compilerPath);

  try
  {
   foreach (IDirectoryInfo resourcesDir in targetDirectories) {
    if (!resourcesDir.Exists) {
     OnDebug("Skipping RTL CSS compilation for '" + resourcesDir.FullName +"': directory does not exist or is invalid.");
     continue;
    }

    // Clearing here keeps the warning raised after each run limited to that directory's compiler
    // output.
    _standardErrorBuilder.Clear();
    // The non-short-circuit &= still calls runInternal after an earlier directory failed.
    success &= runInternal(resourcesDir);
   }
  } catch(System.Exception exception) {
   OnError(Knowledgebase.GetRtlCssError(exception, this));
   return false;
  }

  return success;
 }

 /// <summary>
 /// The compiler is pointed at the original directory, after stale outputs have been removed from
 /// it.
 /// </summary>
 private bool RunInternal(IDirectoryInfo directoryInfo, string extensionStyle) {
  if (!TryPrepareTargetDirectory(directoryInfo, out IDirectoryInfo preparedDirectoryInfo, extensionStyle)) {
   return false;
  }
  if (!TryRunProcess(preparedDirectoryInfo, extensionStyle)) {
   return false;
  }

  return true;
 }

 /// <summary>
 /// Per-file and per-pattern problems inside the delete step only produce warnings, so this returns
 /// false only when some other exception escapes; the out value is then null.
 /// </summary>
 private bool TryPrepareTargetDirectory(IDirectoryInfo directoryInfo, out IDirectoryInfo preparedDirectoryInfo, string extensionStyle) {
  try {
   DeleteExistingRtlAndMinifiedCssFiles(directoryInfo, extensionStyle);
   preparedDirectoryInfo = directoryInfo;

   return true;
  } catch {
   preparedDirectoryInfo = null;

   return false;
  }
 }

 //old version of RTLCSS compilers use the exist flag instead of dir
 private bool RunInternalLegacy(IDirectoryInfo directoryInfo, string extensionStyle, string existenceCheckPathPrefix) {
  // Built fresh for each directory but always the same path, so each legacy run overwrites the
  // previous one's contents.
  IDirectoryInfo tempDirectoryInfo = _fileSystemInfoFactory.GetDirectory(FileSystemOperations.CombinePath(FileSystemOperations.GetKuiperTempPath(), RTLCssCompilerTempDirectoryName));
  // Full paths of the RTL files found in the directory; the copy-in step and the copy-back step
  // both read this list.
  List<string> rtlFiles = new List<string>();

  // After preparation the compiler runs on the temporary directory, not on the original one.
  if (!TryPrepareTargetDirectoryLegacy(directoryInfo, out IDirectoryInfo preparedDirectoryInfo, extensionStyle, existenceCheckPathPrefix, tempDirectoryInfo, rtlFiles)) {
   return false;
  }
  if (!TryRunProcess(preparedDirectoryInfo, extensionStyle)) {
   return false;
  }
  // A failed compiler run returns before this step, so nothing is copied back and the temporary
  // copies stay until the next legacy run clears the directory.
  if (!TryCleanupLegacy(existenceCheckPathPrefix, tempDirectoryInfo, rtlFiles)) {
   return false;
  };

  return true;
 }

 /// <summary>
 /// The list is filled first because the copy step derives each source .css path from it.
 /// </summary>
 private bool TryPrepareTargetDirectoryLegacy(IDirectoryInfo directoryInfo, out IDirectoryInfo preparedDirectoryInfo, string extensionStyle,
     string existenceCheckPathPrefix, IDirectoryInfo tempDirectoryInfo, List<string> rtlFiles) {
  try {
   FindRTLFiles(directoryInfo.FullName, extensionStyle, rtlFiles);
   MoveFilesToTemporaryDirectory(directoryInfo.FullName, extensionStyle, existenceCheckPathPrefix,
    tempDirectoryInfo, rtlFiles);
   preparedDirectoryInfo = tempDirectoryInfo;

   return true;
  } catch {
   preparedDirectoryInfo = null;

   return false;
  }
 }

 /// <summary>
 /// Copies the compiled files back, then empties the temporary directory; any exception here gives
 /// false.
 /// </summary>
 private bool TryCleanupLegacy(string existenceCheckPathPrefix, IDirectoryInfo tempDirectoryInfo, List<string> rtlFiles) {
  try {
   MoveFilesFromTemporaryDirectory(existenceCheckPathPrefix, tempDirectoryInfo, rtlFiles);
   _fileSystemOperations.Directory.ClearDirectory(tempDirectoryInfo.FullName);

   return true;
  } catch {
   return false;
  }
 }

 /// <summary>
 /// Any captured stderr is raised as a warning even when the run counts as successful; the return
 /// value comes only from RunProcess.
 /// </summary>
 private bool TryRunProcess(IDirectoryInfo targetDirectoryInfo, string extensionStyle) {
  var success = RunProcess(targetDirectoryInfo.FullName, extensionStyle);
  if (_standardErrorBuilder.Length > 0) {
   OnWarning(_standardErrorBuilder.ToString());
  }

  return success;
 }

 /// <summary>
 /// Builds "-d &lt;dir&gt; -e &lt;ext&gt; -s"; for dir C:\res and ext .rtl.css this is -d "C:\res"
 /// -e ".rtl.css" -s. Success means the process started and exited within 300000 ms; the exit code
 /// is not examined. The method is virtual, so derived types can replace it.
 /// </summary>
 protected internal virtual bool RunProcess(string dir, string extensionStyle)
 {
  using(var process = new Process())
  {
   var argumentString = "-d " + QuoteArgument(dir) + " -e " + QuoteArgument(extensionStyle) + " -s";
   OnDebug("Running compiler with arguments " + _compilerPath + " " + argumentString);
   try
   {
    process.StartInfo = new ProcessStartInfo(_compilerPath, argumentString)
    {
     CreateNoWindow = true,
     RedirectStandardError = true,
     UseShellExecute = false
    };
    // The handler is attached before Start so that no stderr line arrives without a subscriber.
    process.ErrorDataReceived += StandardErrorHandler;

    try {
     // Failures from Start or the wait are wrapped in one InvalidOperationException, which the
     // outer catch reports and turns into false.
     if (!process.Start())
      throw new System.InvalidOperationException("Error starting RTLCSS compiler process.");


     //start reading on stderr
     process.BeginErrorReadLine();

     if (!process.WaitForExit(300000))
      throw new System.InvalidOperationException("RTLCSS compiler process taking longer than 5 minutes.");

    } catch(System.Exception e) {
     throw new System.InvalidOperationException("There was a problem running the RTLCSS compiler.", e);
    }

   } catch(System.Exception exception) {
    OnError(Knowledgebase.GetRtlCssError(exception, this));
    return false;
   }

   return true;
  }
 }

 /// <summary>
 /// Called once per stderr line; Data is null when the stream closes, and the whitespace check
 /// drops it along with blank lines.
 /// </summary>
 private void StandardErrorHandler(object sendingProcess, DataReceivedEventArgs outLine)
 {
  var text = outLine.Data;
  if(!string.IsNullOrWhiteSpace(text))
  {
   //Remove ANSI codes (ex [31m) that RTLCSS puts in its output (on stderr).
   //This method is only called for non whitespace text
   var strippedText = AnsiCodesRegex.Replace(text, string.Empty);
   _standardErrorBuilder.AppendLine(strippedText);
  }
 }

 #endregion
 #region private methods

 /// <summary>
 /// Quotes a value for a Windows command line. Backslashes before a quote are doubled and the quote
 /// is escaped, so a\"b becomes "a\\\"b". Trailing backslashes are doubled so they do not escape
 /// the closing quote, so C:\dir\ becomes "C:\dir\\". Null becomes "".
 /// </summary>
 private static string QuoteArgument(string value) {
  string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", "$1$1\\\"");
  escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
  return "\"" + escaped + "\"";
 }

 /// <summary>
 /// Checks, in this order, that the compiler file exists, that there is at least one target
 /// directory and that the extension style is not blank. It returns at the first failure with a
 /// warning.
 /// </summary>
 private bool HasDataNeededToRun(IEnumerable<IDirectoryInfo> targetDirectories, string extensionStyle) {
  IFileInfo compilerFileInfo = _fileSystemInfoFactory.GetFile(_compilerPath);
  if (compilerFileInfo == null || !compilerFileInfo.Exists) {
   OnWarning("No RTL CSS compiler was found at " + _compilerPath + ". Add the RTL compiler and run manually to generate RTL CSS files.");
   return false;
  }
  if (!targetDirectories.Any()) {
   OnWarning("No target directories were specified for RTL CSS generation.");
   return false;
  }

  if (string.IsNullOrWhiteSpace(extensionStyle)) {
   OnWarning("No extension style was specified for RTL CSS generation.");
   return false;
  }

  return true;
 }

 /// <summary>
 /// Both checks always run, so a missing compiler and a blank prefix can each produce a warning in
 /// the same call.
 /// </summary>
 private bool HasDataNeededToRunLegacy(IEnumerable<IDirectoryInfo> targetDirectories, string extensionStyle,
     string existenceCheckPathPrefix) {
  bool dataNeededToRun = HasDataNeededToRun(targetDirectories, extensionStyle);
  bool legacyParamsFound = true;

  if(string.IsNullOrWhiteSpace(existenceCheckPathPrefix)) {
   OnWarning("No existence check path prefix was specified for RTL CSS generation.");
   legacyParamsFound = false;
  }

  return dataNeededToRun && legacyParamsFound;
 }

 /// <summary>
 /// With extension style .rtl.css, the first pattern becomes *.rtl*.css, matching site.rtl.css and
 /// site.rtl.min.css. Every *.min.css is also removed. Both patterns search all subdirectories.
 /// </summary>
 private void DeleteExistingRtlAndMinifiedCssFiles(IDirectoryInfo directoryInfo, string extensionStyle) {
  if (directoryInfo == null || !directoryInfo.Exists) {
   return;
  }

  string dirName = directoryInfo.FullName;
  string[] patternsToDelete =
  {
   // RTLCSS adds this extension type when it generates an RTL version of another CSS file
   $"*{extensionStyle.Replace(".css", "*.css")}",
   "*.min.css"
  };

  foreach(string pattern in patternsToDelete) {
   IEnumerable<IFileInfo> fileInfosToDelete;
   try {
    fileInfosToDelete = directoryInfo.EnumerateFiles(pattern, SearchOption.AllDirectories);
   } catch(System.Exception e) { OnWarning($"Error enumerating files with pattern {pattern} in {dirName}: {e.Message}"); continue; }

   foreach(IFileInfo fileInfo in fileInfosToDelete) {
    try {
     fileInfo.Delete();
    } catch (System.Exception exception) {
     OnWarning($"There was a problem deleting {fileInfo.FullName} while cleaning up for RTLCSS Generation in {dirName}: {exception.Message}. RTLCSS Generation will still be attempted for this directory.");
    }
   }
  }
 }

 /// <summary>
 /// Clears the list first, so it holds only this directory's files. Each directory returned by
 /// EnumerateDirectoriesWithoutReparsePoints is searched at its top level only, for names ending in
 /// the extension style.
 /// </summary>
 private void FindRTLFiles(string directory, string extensionStyle, List<string> rtlFiles) {
  rtlFiles.Clear();
  IDirectoryInfo dir = _fileSystemInfoFactory.GetDirectory(directory);

  foreach(IDirectoryInfo subDir in dir.EnumerateDirectoriesWithoutReparsePoints())
   rtlFiles.AddRange(subDir.EnumerateFiles("*" + extensionStyle, SearchOption.TopDirectoryOnly).Select((IFileInfo file) => file.FullName));
 }


 /// <summary>
 /// Recreates an empty temporary directory, then copies rather than moves. With RTL file
 /// C:\w\res\a\site.rtl.css, extension .rtl.css and prefix C:\w\, it copies C:\w\res\a\site.css to
 /// temp\res\a\site.css. Replace acts on every occurrence in the path.
 /// </summary>
 private void MoveFilesToTemporaryDirectory(string sourceDir, string extensionStyle, string existenceCheckPathPrefix, IDirectoryInfo tempDirectoryInfo, List<string> rtlFiles) {
  _fileSystemOperations.Directory.ClearDirectoryAndRecreateEmpty(tempDirectoryInfo.FullName);

  OnDebug($"Moving {rtlFiles.Count} files from {sourceDir} to temporary directory {tempDirectoryInfo.FullName} for RTLCSS Generation.");
  foreach (string rtlFile in rtlFiles) {
   string cssFilePath = rtlFile.Replace(extensionStyle, ".css");
   _fileSystemOperations.File.CopyFile(cssFilePath, FileSystemOperations.CombinePath(tempDirectoryInfo.FullName, cssFilePath.Replace(existenceCheckPathPrefix, "")));
  }
 }

 /// <summary>
 /// Relies on the compiler having written each RTL file at the same relative place under the
 /// temporary directory: temp\res\a\site.rtl.css is copied over C:\w\res\a\site.rtl.css.
 /// </summary>
 private void MoveFilesFromTemporaryDirectory(string existenceCheckPathPrefix, IDirectoryInfo tempDirectoryInfo, List<string> rtlFiles) {
  OnDebug($"Moving {rtlFiles.Count} compiled files from temporary directory {tempDirectoryInfo.FullName} to original directory.");

  foreach(string rtlFile in rtlFiles) {
   _fileSystemOperations.File.CopyFile(FileSystemOperations.CombinePath(tempDirectoryInfo.FullName, rtlFile.Replace(existenceCheckPathPrefix, "")), rtlFile);
  }
  //At this point we could use the tempDirectoryInfo, but the directory might not exist if this is a new directory. We don't know where the rtlFiles came from
 }


 #endregion

}

}
