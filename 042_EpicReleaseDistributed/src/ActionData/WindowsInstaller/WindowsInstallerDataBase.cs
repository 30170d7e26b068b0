using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionData.WindowsInstaller;

/// <summary>
/// This actionData is caputring all possible information for an MSI package.
/// In existing xpress installs - it is possible for all of these options to be used.
/// </summary>
[Serializable]
public abstract class WindowsInstallerDataBase
    : IWindowsInstallerData, IReferenceDownloadedFiles
{
    /// <summary>
    /// Constructor which sets defaults.
    /// </summary>
    public WindowsInstallerDataBase()
    {
        // After construction, FilesReferenced, Properties and RunningProcessToCheck are never null
        // unless a caller sets them to null.
        SetDefaults();
    }

    /// <summary>
    /// Additional timeout time
    /// </summary>
    public int MaxWaitTime { get; set; } = 5;

    /// <summary>
    /// int PackageFileId that references a 3rd party executable that was downloaded as a part of a multipart 3rd party install.
    /// </summary>
    public IDictionary<string, DownloadFileData> FilesReferenced { get; set; }

    /// <summary>
    /// AllowAnyRemovedUpdates property
    /// </summary>
    public bool AllowAnyRemovedUpdates
    {
        get;
        set;
    }

    /// <summary>
    /// bool Indicating whether to defaultToSameDriveAsAgent
    /// </summary>
    public bool DefaultToSameDriveAsAgent
    {
        get;
        set;
    }

    /// <summary>
    /// string Indicating the arguments to pass to command line when installing
    /// </summary>
    public string CommandArgs
    {
        get;
        set;
    }

    /// <summary>
    /// bool indicating whether to forceSameDriveAsAgent
    /// </summary>
    public bool ForceSameDriveAsAgent
    {
        get;
        set;
    }

    /// <summary>
    /// string indicating the path to write logging info to
    /// </summary>
    public string LogPath
    {
        get;
        set;
    }

    /// <summary>
    /// Txpress asks for this version but doesn't use it.
    /// </summary>
    public Guid? PackageCode
    {
        // This is nullable, so an unset package code stays null rather than Guid.Empty.
        get;
        set;
    }

    /// <summary>
    /// int indicating the database file ID holding the content of the 3rd party executable.
    /// </summary>
    public int PackageFileId
    {
        get;
        set;
    }

    /// <summary>
    /// Version PackageVersion
    /// </summary>
    public Version PackageVersion
    {
        get;
        set;
    }

    /// <summary>
    /// Guid ProductCode
    /// </summary>
    public Guid ProductCode
    {
        // This is not nullable, so an unset product code reads as Guid.Empty rather than null.
        get;
        set;
    }

    /// <summary>
    /// string Indicating the location of the INSTALLDRIVE property if not defaulting to Had/State was being tracked, etc.
    /// </summary>
    public string InstallDriveProperty
    {
        get;
        set;
    }

    /// <summary>
    /// IDictionary  which is the command args.
    /// </summary>
    public IDictionary Properties
    {
        // The default instance is a string-to-string dictionary. Adding a non-string key or value
        // through this non-generic interface throws ArgumentException.
        get;
        set;
    }

    /// <summary>
    /// bool Indicates whether we are uninstalling
    /// </summary>
    public bool Uninstall
    {
        get;
        set;
    }

    /// <summary>
    /// Txpress uses this but does nothing with it.
    /// </summary>
    public bool UseCurrentInstallLocation
    {
        get;
        set;
    }

    /// <summary>
    /// bool Indicating whether is a whatIf install
    /// </summary>
    public bool WhatIf
    {
        get;
        set;
    }

    /// <summary>
    /// For Agent - to determine some behavior.  However, could probably be one of the Properties
    /// </summary>
    public Application Application
    {
        get;
        set;
    }

    /// <summary>
    /// List of strings
    /// </summary>
    public IReadOnlyList<string> RunningProcessToCheck { get; set; }

    /// <summary>
    /// The sha-1 hash of the msi file in the absence of authenticode signature
    /// </summary>
    public string MsiFileHash { get; set; }

    #region Defaults

    /// <summary>
    /// Formatters that skip constructors still get empty collections here, before the stream is
    /// read. Values in the payload then replace them.
    /// </summary>
    [OnDeserializing]
    private void SetDefaults(StreamingContext sc)
    {
        SetDefaults();
    }

    private void SetDefaults()
    {
        // Empty instead of null, so callers can enumerate or add without checking first.
        FilesReferenced = new Dictionary<string, DownloadFileData>();
        Properties = new Dictionary<string, string>();
        RunningProcessToCheck = new List<string>();
    }

    #endregion
}
