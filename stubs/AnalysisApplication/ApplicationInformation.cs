// Stand-in for the host application's information (ZalnoVex.AnalysisApplication.ApplicationInformation),
// which can't be had: it names the running program and its short version.
using System.Reflection;

namespace ZalnoVex.AnalysisApplication.ApplicationInformation
{
    /// <summary>
    /// The name and version of the running application.
    /// </summary>
    public class ApplicationInfo
    {
        /// <summary>
        /// Gets or sets the application's name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the application's version as major.minor.
        /// </summary>
        public string ApplicationShortVersion { get; set; }
    }

    /// <summary>
    /// Access to the running application's information.
    /// </summary>
    public static class ApplicationInfoUtils
    {
        /// <summary>
        /// Gets the name and short version of the running program.
        /// </summary>
        /// <returns>The application info.</returns>
        public static ApplicationInfo GetApplicationInfo()
        {
            AssemblyName name = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            return new ApplicationInfo
            {
                ApplicationName = name.Name,
                ApplicationShortVersion = name.Version.ToString(2)
            };
        }
    }
}
