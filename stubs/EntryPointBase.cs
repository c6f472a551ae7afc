// Stand-in for the Olymp host SDK's plug-in base class: loads and registers the plug-in assembly.
namespace Olymp.Sdk
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Threading;

    public abstract class EntryPointBase
    {
        private readonly string pluginAssemblyFileName;

        protected EntryPointBase(string pluginAssemblyFileName)
        {
            this.pluginAssemblyFileName = pluginAssemblyFileName;
        }

        protected bool IsPluginAssemblyLoaded { get; private set; }

        public virtual void OnStartup(Dispatcher uiDispatcher)
        {
            string folder = Path.GetDirectoryName(GetType().Assembly.Location);
            OnPluginAssemblyLoaded(Assembly.LoadFrom(Path.Combine(folder, pluginAssemblyFileName)));
        }

        public abstract void OnShutdown();

        protected virtual void OnPluginAssemblyLoaded(Assembly pluginAssembly)
        {
            IsPluginAssemblyLoaded = true;
        }

        protected void ReportEvent(EventHandler<EventArgs> handler, EventArgs e)
        {
            handler?.Invoke(this, e);
        }
    }
}
