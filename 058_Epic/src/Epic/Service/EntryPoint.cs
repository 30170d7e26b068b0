/*
 * Launches a hosted application inside a separate AppDomain and cleans up after it. Main reads a
 * configuration file named from its own executable's architecture suffix, takes the first
 * command-line argument as an IPC name and passes the rest on. It then builds the domain's setup
 * from the configuration, optionally shadow-copying assemblies into a per-run cache directory. The
 * IPC name is stored in the new domain before the hosted assembly runs. When the run ends, the
 * domain is unloaded and the cache directory deleted, and failures in either step are ignored.
 */
using System;
using System.Linq;

using System.Windows.Forms;

using System.IO;
using System.Reflection;

using Epic.Monitoring;

namespace Epic.Service
{
    internal class EntryPoint
    {
        [MTAThread]
        static void Main(string[] args)
        {
            string architecture;

            // An executable whose path ends in "-x86.exe" gets the "-x86" suffix, which selects
            // the matching configuration file below; any other path uses no suffix.
            if (Assembly.GetEntryAssembly().Location.EndsWith("-x86.exe"))
            {
                architecture = "-x86";
            }
            else
            {
                architecture = "";
            }

            string ipcName;

            // The first argument is required; without it a message box is shown and Main returns
            // before any configuration is read.
            if (args.Length > 0)
            {
                ipcName = args[0];
            }
            else
            {
                MessageBox.Show("This application can not be run directly.  It may only be run via ElsaVioMaster" + architecture + ".exe.", "VelnoBex.exe", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            // The configuration file is looked up only in the current domain's base directory, and
            // its absence aborts startup with an exception.
            string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElsaVioMaster" + architecture + ".exe.config");

            if (!File.Exists(configFile))
            {
                throw new InvalidOperationException("ElsaVioMaster" + architecture + ".exe.config file is not present. It is currently expected to be at " + configFile + ".");
            }

            Epic.Monitoring.Configuration config = Epic.Monitoring.Configuration.ReadConfiguration(configFile);

            string[] processArgs;

            if (args.Length > 0)
            {
                // The IPC name is dropped from the forwarded arguments, so {"pipe1", "a", "b"}
                // becomes {"a", "b"}.
                processArgs = new string[args.Length - 1];

                for (int i = 0; i < processArgs.Length; i++)
                {
                    processArgs[i] = args[i + 1];
                }
            }
            else
            {
                processArgs = new string[0];
            }

            string hostedApp = config.HostedApp;

            // Only the file name becomes the domain and application name, e.g. "bin\App.exe" gives
            // idx 3 and Substring(4, 7) = "App.exe".
            int idx = hostedApp.LastIndexOf('\\');
            if (idx >= 0)
            {
                hostedApp = hostedApp.Substring(idx + 1, hostedApp.Length - idx - 1);
            }

            AppDomainSetup ads = new AppDomainSetup();
            ads.ApplicationName = hostedApp;
            ads.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;

            // This uses the full configured path, not the stripped name.
            ads.ConfigurationFile = config.HostedApp + ".config";

            // Assembly directories are probed as a semicolon-separated list.
            string binPath = string.Join(";", config.AssemblyDirectories);

            ads.PrivateBinPath = binPath;

            string shadowCacheDir = null;

            if (config.ShadowCopy)
            {
                ads.ShadowCopyDirectories = ads.ApplicationBase + ";" + binPath;
                ads.ShadowCopyFiles = $"true";

                // We need a unique name for the cache directory
                int subDir = 0;

                // Probes cache\pipe1-0, cache\pipe1-1 and so on until a name is free, so
                // concurrent hosts with the same IPC name get separate caches.
                do
                {
                    shadowCacheDir = Path.Combine(Path.Combine(ads.ApplicationBase, "cache"), ipcName + "-" + subDir.ToString());
                    ++subDir;
                }
                while (Directory.Exists(shadowCacheDir));

                try
                {
                    Directory.CreateDirectory(shadowCacheDir);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Error trying to create the shadow copy directory, " + shadowCacheDir + ".", ex);
                }

                ads.CachePath = shadowCacheDir;
            }
            AppDomain domain = AppDomain.CreateDomain(hostedApp, AppDomain.CurrentDomain.Evidence, ads);

            // Code in the hosted domain can read the IPC name back with
            // AppDomain.GetData("EpicSvcIpcName").
            domain.SetData("EpicSvcIpcName", ipcName);

            try
            {
                // Run the thing we are told to run.
                domain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.HostedApp), processArgs);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Always try to unload the app domain
                try
                {
                    // Unloading comes first so the domain releases the shadow-copied files before
                    // the directory is deleted.
                    AppDomain.Unload(domain);
                }
                catch (Exception)
                {
                    // We failed to unload.
                }
                finally
                {
                    // Still always attempt to delete the shadowed assemblies.
                    try
                    {
                        // shadowCacheDir stays null when shadow copying is off, which skips the
                        // delete.
                        if (shadowCacheDir != null && Directory.Exists(shadowCacheDir))
                        {
                            Directory.Delete(shadowCacheDir, true);
                        }
                    }
                    catch(Exception)
                    {
                        // Still not worried about failing to delete.
                    }
                }
            }
        }
    }
}
