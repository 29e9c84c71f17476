using System;
using System.Collections.Generic;
using System.Linq;

using System.Net.Sockets;
using System.IO;
using System.Reflection;

using Common.Logging;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// Builds the user-agent text from runtime, assembly and build-file values collected by
    /// GetAppInfo.
    /// </summary>
    class UserAgentUtil
    {
        private static readonly ILog log = LogManager.GetLogger<UserAgentUtil>();

        /// <summary>
        /// These keys are used both to store values in GetAppInfo and to read them back in
        /// buildUserAgent, so a rename must change both sides.
        /// </summary>
        static string OS_NAME = "os.name";
        static string OS_VERSION = "os.version";
        static string OS_ARCH = "os.arch";
        static string FRAME_WORK_NAME = "frame.work.name";
        static string FRAME_WORK_VERSION = "frame.work.version";
        /// <summary>
        /// The build-info file keys must match these strings exactly, case included, for the
        /// dictionary lookups below to find them.
        /// </summary>
        static string IMPLEMENTATION_VERSION = "Implementation-Version";
        static string IMPLEMENTATION_TITLE = "Implementation-Title";
        static string BUILD_TIME = "Build-time";
        static string REVISION = "Revision";
        /// <summary>
        /// The build-info file in the Resources folder beside the application.
        /// </summary>
        static string BUILD_PROPERTY_FILE_NAME = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "landefen-paymentsapi-client-build_info.txt");

        /// <summary>
        /// Gets the user-agent value that should be sent along with all the requests to Landefen
        /// </summary>
        /// <returns>String user-agent value that should be sent along with all the requests.</returns>
        public static string buildUserAgent()
        {
            // Stays empty if building the text throws, so callers can receive an empty user-agent.
            string userAgentValue = "";
            // Placeholder texts used only when no application information is available.
            var osName = "OS_NAME";
            var osVersion = "OS_VERSION";
            var osArch = "OS_ARCH";
            var frameworkName = "FRAME_WORK_NAME";
            var frameworkVersion = "FRAME_WORK_VERSION";

            var version = "Version";
            var title = "Title";
            // Literal placeholders written in place of the build time and revision when the build
            // file gave no revision.
            var existingBuildTime = "Build-time";
            var existingRevision = "Revision";

            var revision = default(String);

            // GetAppInfo never returns null in the shown code, so the else branch below is reached
            // only if that changes.
            var appInfo = GetAppInfo();

            try
            {
                if (appInfo != null)
                {
                    // Dictionary lookup of a missing key throws KeyNotFoundException; this catch
                    // turns a missing revision into a warning and leaves revision null.
                    try
                    {
                        revision = appInfo[REVISION];
                    }
                    catch (Exception ex)
                    {
                        var warnMessage = "no value present inside decitionary with key:: " + REVISION;
                        log.Warn(warnMessage, ex);
                    }

                    // The build time and revision are taken from the build file only when the
                    // revision is present and non-empty; otherwise both use fixed placeholders. A
                    // missing build time keeps its placeholder.
                    if (revision != null && revision.Length > 0)
                        userAgentValue = string.Format("{0}/{1} ({2}:{3} ; {4}:{5})",
                                appInfo[IMPLEMENTATION_TITLE], appInfo[IMPLEMENTATION_VERSION],
                                BUILD_TIME, appInfo.ContainsKey(BUILD_TIME) ? appInfo[BUILD_TIME] : existingBuildTime, REVISION,
                                appInfo[REVISION]);
                    else
                        userAgentValue = string.Format("{0}/{1} ({2}:{3} ; {4}:{5})",
                                appInfo[IMPLEMENTATION_TITLE], appInfo[IMPLEMENTATION_VERSION],
                                BUILD_TIME, existingBuildTime, REVISION,
                                existingRevision);

                    // Appends the OS and framework part, for example " (Win32NT/6.2.9200.0
                    // Microsoft Windows NT 6.2.9200.0) (.net/4.0.30319.42000)". Note OS_ARCH holds
                    // the full OSVersion text.
                    userAgentValue = userAgentValue + string.Format(" ({0}/{1} {2}) ({3}/{4})",
                           appInfo[OS_NAME], appInfo[OS_VERSION], appInfo[OS_ARCH],
                           appInfo[FRAME_WORK_NAME], appInfo[FRAME_WORK_VERSION]);
                }
                else
                {
                    userAgentValue = string.Format("{0}/{1} ({2}:{3} ; {4}:{5}) ({6}/{7} {8}) ({9}/{10})",
                           title, version, BUILD_TIME, existingBuildTime,
                           REVISION, existingRevision, osName, osVersion, osArch,
                           frameworkName, frameworkVersion);
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing key in the lookups above, is logged and
                // whatever text was built so far is returned.
                log.Warn("Exception while constructing the user-agent value " + e.Message);
            }

            return userAgentValue;
        }

        /// <summary>
        /// Gets the application information, which needs to be sent along with all the requests to Landefen
        /// </summary>
        /// <returns>Details of the application in key-value format.</returns>
        public static Dictionary<string, string> GetAppInfo()
        {
            // Collects runtime, assembly and build-file values under the keys declared above.
            Dictionary<string, string> appDetails = new Dictionary<string, string>();

            appDetails.Add(OS_ARCH, System.Environment.OSVersion.ToString());
            appDetails.Add(OS_NAME, System.Environment.OSVersion.Platform.ToString());
            appDetails.Add(OS_VERSION, System.Environment.OSVersion.Version.ToString());

            // The first module of the executing assembly leads back to that same assembly, so
            // title and version are those of this client library.
            Module module = Assembly.GetExecutingAssembly().GetModules()[0];

            appDetails.Add(IMPLEMENTATION_TITLE, module.Assembly.GetName().Name);
            appDetails.Add(IMPLEMENTATION_VERSION, module.Assembly.GetName().Version.ToString());

            appDetails.Add(FRAME_WORK_VERSION, System.Environment.Version.ToString());
            appDetails.Add(FRAME_WORK_NAME, ".net");

            // Each line is split at the first '=' only; later '=' characters stay in the value, so
            // "a=b=c" gives key "a" and value "b=c". A line without '=' gives an empty value.
            try
            {
                // A missing file stops reading; a key that repeats an existing one, such as
                // Implementation-Title, replaces the value taken from the assembly.
                foreach (var line in System.IO.File.ReadAllLines(BUILD_PROPERTY_FILE_NAME))
                    appDetails[line.Split('=')[0]] = String.Join("=", line.Split('=').Skip(1).ToArray());
            }
            catch (Exception e)
            {
                // Build-file failures only log a warning, so the returned dictionary may lack
                // Implementation-Title, Build-time or Revision entries from the file.
                log.Warn("Exception while Reading the properties from file" + e.Message);
            }

            return appDetails;
        }
    }
}
