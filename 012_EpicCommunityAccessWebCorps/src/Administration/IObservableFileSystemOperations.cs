namespace Epic.CommunityAccess.WebCorps.Administration
{
    using System.Collections.Generic;

    using Epic.Release.Diagnostics;

    /// <summary>
    /// A helper class that wraps the File System and Directory operations.
    /// </summary>
    public interface IObservableFileSystemOperations : IAutomationObservable
    {
        /// <summary>
        /// Returns a value indicating whether a file exists on disk.
        /// </summary>
        /// <param name="filePath">The physical path of the file.</param>
        /// <returns>A value indicating whether the file exists.</returns>
        bool Exists(string filePath);

        /// <summary>
        /// Copies a directory and its contents to a new location.
        /// </summary>
        /// <param name="srcPath">The directory to copy.</param>
        /// <param name="destinationPath">The directory to copy to.</param>
        /// <param name="skipChildDirectoryPattern">A glob path pattern for skipping child directories. Defaults to null.</param>
        void CopyDirectory(string srcPath, string destinationPath, IEnumerable<string> skipChildDirectoryPattern = null);

        /// <summary>
        /// Copies a file from one location to another, overwriting the existing file at the destination.
        /// If the parameter silent is true, this method will not record messages or copy progress (e.g. via WriteVerbose).
        /// </summary>
        /// <param name="srcPath">The file to copy. Wildcard (*) values are allowed.</param>
        /// <param name="destinationPath">The path (file or directory name) to copy the source file to. Directories in the path that do not already exist are created.</param>
        /// <param name="silent">Do not record messages while performing the copy. Default is false.</param>
        void CopyFile(string srcPath, string destinationPath, bool silent = false);

        /// <summary>
        /// Creates a directory if it does not exist.
        /// </summary>
        /// <param name="path">The location to create the directory.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        /// <returns>The directory that is created.</returns>
        string CreateDirectory(string path, bool whatIf);

        /// <summary>
        /// Creates a file if it does not exist.
        /// </summary>
        /// <param name="path">The location to create the file.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        /// <returns>The file that is created.</returns>
        string CreateFile(string path, bool whatIf);

        /// <summary>
        /// Creates a subdirectory in the given parent directory.
        /// </summary>
        /// <param name="parentDirectoryPath">The parent directory.</param>
        /// <param name="subDirectoryName">The directory to create.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        /// <returns>The subdirectory that is created.</returns>
        string CreateSubDirectory(string parentDirectoryPath, string subDirectoryName, bool whatIf);

        /// <summary>
        /// Moves a directory with the option of clearing target or re-creating the source.
        /// </summary>
        /// <param name="sourcePath">The source path to move.</param>
        /// <param name="destinationPath">The destination to move the source to.</param>
        /// <param name="clearTarget">A value indicating whether to clear the destination prior to moving.</param>
        /// <param name="recreateSource">A value indicating whether the move should re-create the source directory.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        void MoveDirectory(string sourcePath, string destinationPath, bool clearTarget, bool recreateSource, bool whatIf);

        /// <summary>
        /// Deletes a file if it exists.
        /// </summary>
        /// <param name="path">The location of the file to be deleted.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        /// <returns><c>true</c> if the file was deleted.</returns>
        bool DeleteFile(string path, bool whatIf);

        /// <summary>
        /// Deletes a directory and creates a new one if specified, to clear.
        /// </summary>
        /// <param name="path">The location of the directory to be cleared.</param>
        /// <param name="createNewDirectory">whether a new directory should be created.</param>
        /// <param name="whatIf">Whether the operation is a dry run.</param>
        /// <param name="maxAttempts">Max attempts to perform the operation before failing on exception.</param>
        /// <returns><c>true</c> if path was successfully cleared.</returns>
        bool ClearDirectory(string path, bool createNewDirectory, bool whatIf, int maxAttempts);
    }
}
