/*
 * File-system package source configuration that adds the username and password to the shared
 * source fields.
 */
namespace Epic.Release.Distributed.Downloads.Models
{
    public class FileSystemDownloadSourceConfiguration : PackageSourceConfigurationBase, IFileSystemDownloadSourceConfiguration
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
