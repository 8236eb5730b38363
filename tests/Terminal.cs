using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IxmeTia;
using IxmeTia.HostApplication;
using ZTGraphicLib.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxmeTia.Tests
{
    /// <summary>
    /// The terminal as the program starts it: a fresh database under \Flash Disk, then
    /// AppsLoader.LoadApplicationData, once per test run. Tests then open windows through
    /// ZTWindowsManager the way ZTMainForm does.
    /// </summary>
    public static class Terminal
    {
        private static bool started;

        public static void Start()
        {
            if (started)
                return;
            started = true;
            if (Directory.Exists("/Flash Disk/IxmeTia"))
                Directory.Delete("/Flash Disk/IxmeTia", true);
            AppsLoader.LoadApplicationData(false);
        }

        public static T Private<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            while (type.GetField(name, flags) == null)
                type = type.BaseType;
            return (T)type.GetField(name, flags).GetValue(owner is Type ? null : owner);
        }
    }

    /// <summary>A window host like ZTMainForm's: a container and the windows manager on it.</summary>
    public class WindowHost : IDisposable
    {
        public readonly ZTUserControlBase Container = new ZTUserControlBase { Width = 480, Height = 640 };
        public readonly ZTWindowsManager Manager;

        public WindowHost()
        {
            Terminal.Start();
            Manager = new ZTWindowsManager(Container);
        }

        public ZTBaseWindow Current
        {
            get { return Terminal.Private<ZTBaseWindow>(Manager, "currentWindow"); }
        }

        /// <summary>Closes the windows (as ZTMainForm.DisposeChilds does), then the host.</summary>
        public void Dispose()
        {
            if (Current != null && !Current.IsDisposed)
                Current.Close();
            foreach (ZTBaseWindow window in Container.Controls.OfType<ZTBaseWindow>().ToList())
                window.Close();
            Container.Dispose();
        }
    }
}
