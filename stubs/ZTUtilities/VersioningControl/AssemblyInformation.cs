// Stand-in for the maker's version information of the running program, read from its assembly.
using System;
using System.Reflection;

namespace ZTUtilities.VersioningControl
{
    public static class AssemblyInformation
    {
        private static Assembly mainAssembly;

        public static void SetMainAssemblyInformation(Assembly assembly)
        {
            mainAssembly = assembly;
        }

        private static Assembly Main
        {
            get { return mainAssembly ?? Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
        }

        public static string MainApplicationName
        {
            get { return Main.GetName().Name; }
        }

        /// <summary>Version as "NN.NN.NN" (two digits a part), so versions compare as strings.</summary>
        public static string MainApplicationVersion
        {
            get
            {
                Version v = Main.GetName().Version;
                return string.Format("{0:00}.{1:00}.{2:00}", v.Major, v.Minor, Math.Max(v.Build, 0));
            }
        }

        /// <summary>Version as one number: 1.2.3 gives 10203.</summary>
        public static int MainApplicationVersionNumeric
        {
            get
            {
                Version v = Main.GetName().Version;
                return v.Major * 10000 + v.Minor * 100 + Math.Max(v.Build, 0);
            }
        }

        public static string MainApplicationDisplayNameVersion
        {
            get { return MainApplicationName + " v" + MainApplicationVersion; }
        }
    }
}
