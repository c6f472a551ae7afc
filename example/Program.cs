// Example host: does the Olymp host's part, and starts and stops the Face Recognition plug-in.
namespace Olymp.Plugins.FaceRecognition.Example
{
    using System;
    using System.Windows;
    using Olymp.Sdk;
    using Olymp.Sdk.Helper;

    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment UI thread; constructing Application otherwise
        /// throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            // Throws unless exactly one EntryPointBase export is found.
            var plugin = CompositionHelper.Default.Container.GetExportedValue<EntryPointBase>();
            app.Startup += (sender, e) => plugin.OnStartup(app.Dispatcher);
            app.Exit += (sender, e) => plugin.OnShutdown();
            app.Run(new Window { Title = "Face Recognition" });
        }
    }
}
