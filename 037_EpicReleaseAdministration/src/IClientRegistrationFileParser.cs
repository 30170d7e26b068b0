using System;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Parser for the contents of a client registration (RKL) file
    /// </summary>
    public interface IClientRegistrationFileParser
    {
        /// <summary>
        /// Determines if the contents of a client registration file are formatted correctly
        /// </summary>
        /// <param name="registrationFileContents">The contents of a client registration file</param>
        /// <returns>True if the file's contents are formatted correctly; false if they are not.</returns>
        bool IsRegistrationFileContentFormatValid(string registrationFileContents);

        /// <summary>
        /// Attempts to find a GUID in a client registration file based
        /// on the search section provided.
        /// </summary>
        /// <param name="registrationFileContents">The content of a client registration file</param>
        /// <param name="section">the section of the client registration file to look for guid</param>
        /// <param name="guid">GUID value found</param>
        /// <returns>True if GUID found in the client registration file contents and valid</returns>
        bool TryGetGuidFromRegistrationFile(string registrationFileContents, string section, out Guid guid);
    }
}
