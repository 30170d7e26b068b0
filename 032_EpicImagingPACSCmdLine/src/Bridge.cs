/*
 * Starts the command-line link object for one application version, taken from the first non-empty
 * of three sources tried in order: the running WFC process, the command-line arguments, then the
 * registry. That version, the ProgID template and the original arguments go to CreateAndExecute.
 * If all three give null or empty, Main exits without doing anything.
 */
using System;
using DorroRio.APISupport;
using Epic.Imaging.APISupport;

namespace Epic.Imaging.PACS.CmdLine
{
	public class Bridge
	{
		private const string ProgID_PACSCmdLine = "ERISPACSCmdLineLink{0}.RISPACSCmdLine";

        public static void Main(String[] args)
        {
            string appVersion = "";            
            
            // 1. Obtain version from WFC process
            appVersion = IntgHelper.GetVersionFromWFCProcess();
            if (!string.IsNullOrEmpty(appVersion))
            {
                IntgHelper.CreateAndExecute(appVersion, ProgID_PACSCmdLine, args);
                // Returning here keeps the later sources from being checked and the object from
                // being created a second time.
                return;
            }

            // 2. Obtain version from the arguments
            appVersion = IntgHelper.GetVersionFromCmdLine(args);
            if (!string.IsNullOrEmpty(appVersion))
            {
                IntgHelper.CreateAndExecute(appVersion, ProgID_PACSCmdLine, args);
                return;
            }

            // 3. Obtain version from registry
            appVersion = VersionSelectionHelper.ObtainVersionFromRegistry(AppType.Hyperspace);
            if (!string.IsNullOrEmpty(appVersion))
            {
                IntgHelper.CreateAndExecute(appVersion, ProgID_PACSCmdLine, args);
                return;
            }
        }
    }
}
