/*
 * Holds two process-wide folder paths that any code can read or replace. One defaults to a
 * subfolder of the per-user roaming application data folder, the other to a subfolder of the
 * machine-wide common application data folder.
 */
using System;
using System.IO;

namespace torbetra.Utils
{
    public static class Config {
		public static string GetAppPath()
		{
			return _appPath;
		}

        public static void SetAppPath(string appPath)
        {
            // A null or empty argument is ignored, so the previous path stays in place rather than
            // being blanked.
            if (!String.IsNullOrEmpty(appPath)) _appPath = appPath;
        }

        public static string GetCommonAppPath()
        {
            return _commonAppPath;
        }

        public static void SetCommonAppPath(string commonAppPath)
        {
            if (!String.IsNullOrEmpty(commonAppPath)) _commonAppPath = commonAppPath;
        }
		

        static string _appPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "torbetraAnketa");
        static string _commonAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CydaLor");
    }
}
