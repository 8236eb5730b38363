// Stand-in for the maker's list of portal web applications: name, path and version of each
// web app the portal offers, kept in the program's SQLite database (table APPLICATIONS).
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using SQLiteDBManager;
using ZTUtilities.Logging;

namespace ZTUtilities.VersioningControl
{
    public enum WebApp
    {
        HumanResources,
        HRWebMobile,
        ERM,
        GTL,
        HM3,
        TM3,
        VCH,
        WBS2300,
        Webservices,
        ZTServerSmartHRServices,
        ZTServerHRJson,
    }

    public class ApplicationInfo
    {
        public WebApp WebApplication { get; set; }
        public string Path { get; set; }
        public string Version { get; set; }

        /// <summary>Version as six digits, two per part: "6.9.1" gives "060901".</summary>
        public string NormalizedVersion
        {
            get
            {
                string[] parts = (Version ?? string.Empty).Split('.');
                string result = string.Empty;
                for (int i = 0; i < 3; i++)
                {
                    int n;
                    int.TryParse(i < parts.Length ? parts[i] : "0", out n);
                    result += n.ToString("00");
                }
                return result;
            }
        }
    }

    public static class ApplicationInfoDictionary
    {
        private const string TABLE_NAME = "APPLICATIONS";
        private static readonly Dictionary<WebApp, ApplicationInfo> apps = new Dictionary<WebApp, ApplicationInfo>();

        public static void CreateTable()
        {
            Execute("CREATE TABLE IF NOT EXISTS " + TABLE_NAME + " (WEB_APP NVARCHAR(50) PRIMARY KEY, PATH NVARCHAR(255), VERSION NVARCHAR(20))", null);
        }

        public static void LoadDictionaryFromDB()
        {
            lock (apps)
            {
                apps.Clear();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT WEB_APP, PATH, VERSION FROM " + TABLE_NAME))
                using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        WebApp app;
                        if (!Enum.TryParse(reader.GetString(0), true, out app))
                            continue;
                        apps[app] = new ApplicationInfo { WebApplication = app, Path = reader.IsDBNull(1) ? string.Empty : reader.GetString(1), Version = reader.IsDBNull(2) ? string.Empty : reader.GetString(2) };
                    }
                }
            }
            LogWriter.WriteLogEntry("web applications loaded: " + string.Join(", ", apps.Values.Select(a => a.WebApplication + " " + a.Version + " (" + a.Path + ")")), ZTConfiguration.LogLevel.INFO);
        }

        /// <summary>Stores (or replaces) a web app announced by the portal.</summary>
        public static void Save(ApplicationInfo info)
        {
            Execute("INSERT OR REPLACE INTO " + TABLE_NAME + " (WEB_APP, PATH, VERSION) VALUES (@app, @path, @version)",
                    new Dictionary<string, object> { { "@app", info.WebApplication.ToString() }, { "@path", info.Path }, { "@version", info.Version } });
            lock (apps)
            {
                apps[info.WebApplication] = info;
            }
        }

        public static bool ExistsWebApp(WebApp app)
        {
            lock (apps)
            {
                return apps.ContainsKey(app);
            }
        }

        /// <summary>The web app's data, or null when the portal has not announced it.</summary>
        public static ApplicationInfo GetApplicationInfo(WebApp app)
        {
            lock (apps)
            {
                ApplicationInfo info;
                return apps.TryGetValue(app, out info) ? info : null;
            }
        }

        /// <summary>
        /// Path of the first of the given web apps that the portal announced; when none is known,
        /// the first one's name is the path.
        /// </summary>
        public static string GetWebAppPath(params WebApp[] candidates)
        {
            foreach (WebApp app in candidates)
            {
                ApplicationInfo info = GetApplicationInfo(app);
                if (info != null && !string.IsNullOrEmpty(info.Path))
                    return info.Path;
            }
            return candidates.Length > 0 ? "/" + candidates[0] : string.Empty;
        }

        private static void Execute(string sql, Dictionary<string, object> parameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql))
            {
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, object> p in parameters)
                        cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                }
                SQLiteDatabase.ExecuteNonQuery(cmd);
            }
        }
    }
}
