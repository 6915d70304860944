/*
 * Loads per-module service settings from an XML file under the common application data folder and
 * falls back to defaults when needed. GetServiceSettings deserializes the file and checks the
 * smoothing factor against its range. A missing file, an out-of-range value or any exception
 * produces fresh defaults, which CreateSettings also writes back to the same path. The folder name
 * includes the application name and short version, and the file name is prefixed with the module
 * name.
 */
using System;
using System.IO;
using ZalnoVex.AnalysisApplication.ApplicationInformation;
using ZalnoVex.AnalysisApplication.Common;


namespace ZalnoVex.Xva.Data
{
    public class ServiceSettingsUtils
    {
#region members
        private const string SERVICE_SETTINGS_XML_FILE = "ServiceSettings.xml";
#endregion

#region public methods
        public static ServiceSettings GetServiceSettings(string moduleName)
        {
            string settignsFilePath = GetSettingsFilePath(moduleName);
            // First run: defaults are created and persisted.
            if (!File.Exists(settignsFilePath))
            {
                return CreateSettings(moduleName);
            }

            TextReader tr;
            using (tr = new StreamReader(settignsFilePath))
            {
                try
                {
                    var settings = Serializer.DeserializeWithCultureInvariant<ServiceSettings>(tr);

                    if (ValidateSettings(settings))
                    {
                        return settings;
                    }

                    // The reader is closed before CreateSettings overwrites the same file, so the
                    // open stream does not keep it busy.
                    tr.Close();
                    return CreateSettings(moduleName);
                }
                catch (Exception)
                {
                    tr.Close();
                    return CreateSettings(moduleName);
                }
            }
        }
#endregion

#region private     

        private static string GetSettingsFilePath(string moduleName)
        {
            // The path is the common application data folder, then ZalnoVex, then a folder named
            // by the application name and short version joined with a space.
            string serviceSettingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ZalnoVex\" + ApplicationInfoUtils.GetApplicationInfo().ApplicationName + " " + ApplicationInfoUtils.GetApplicationInfo().ApplicationShortVersion;
            // The folder is ensured on every lookup, so a later write by CreateSettings has a
            // directory to write to.
            if (!Directory.Exists(serviceSettingsFolder))
            {
                Directory.CreateDirectory(serviceSettingsFolder);
            }

            // For example, a module named "Abc" uses "AbcServiceSettings.xml".
            return serviceSettingsFolder + @"\" + moduleName + SERVICE_SETTINGS_XML_FILE;
        }

        private static ServiceSettings CreateSettings(string moduleName)
        {
            var settings = new ServiceSettings();

            // Write failures are ignored, and the in-memory defaults are returned either way.
            try
            {
                Serializer.SerializeWithCultureInvariant(settings, GetSettingsFilePath(moduleName));
            }
            catch (Exception)
            {
            }

            return settings;
        }

        /// <summary>
        /// The range is inclusive: 1 and 50 pass, while 0 (the unparseable case) and 51 fail.
        /// </summary>
        private static bool ValidateSettings(ServiceSettings settings)
        {
            if (settings.SmoothFactor < ServiceSettings.MIN_SMOOTH_FACTOR)
            {
                return false;
            }

            if (settings.SmoothFactor > ServiceSettings.MAX_SMOOTH_FACTOR)
            {
                return false;
            }

            return true;
        }
#endregion
    }
}
