namespace Olymp.Plugins.FaceRecognition.Plugin
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Threading;
    using Ellemex.License;
    using Olymp.Sdk;
    using Olymp.Sdk.Attributes;
    using Olymp.Sdk.Helper;
    using Olymp.Sdk.ViewModels;

    [ExportPlugin(15000d)]
    public class EntryPoint : EntryPointBase
    {
        /// <summary>
        /// These pack URIs name the FaceRecognition assembly, so they must match the name that
        /// assembly is built under.
        /// </summary>
        public const string StringTableUri = @"pack://application:,,,/FaceRecognition;Component/Resources/FaceRecognitionPluginStrings.xaml";
        public const string FacesStylesUri = @"pack://application:,,,/FaceRecognition;Component/Resources/Styles.xaml";

        public static event EventHandler<EventArgs> AppShutdown;

        public static event EventHandler<EventArgs> AppStartup;

        public EntryPoint() : base("FaceRecognition.dll")
        {
        }

        protected override void OnPluginAssemblyLoaded(Assembly pluginAssembly)
        {
            // Important: Call base method to register in base class!
            base.OnPluginAssemblyLoaded(pluginAssembly);

            // Dynamically add Plugin string table uri as MergedDictionary to global application resources.
            ResourceDictionary stringTable = new ResourceDictionary { Source = new Uri(StringTableUri, UriKind.RelativeOrAbsolute) };
            ResourceDictionary styles = new ResourceDictionary { Source = new Uri(FacesStylesUri, UriKind.RelativeOrAbsolute) };

            // Only the string table is checked; an empty styles dictionary is merged without any
            // warning.
            Trace.Assert(stringTable.Count > 0, @"Face recognition plugin string table not loaded.");

            // WPF gives later merged dictionaries precedence, so a key defined in both
            // dictionaries resolves to the styles entry.
            Application.Current.Resources.MergedDictionaries.Add(stringTable);
            Application.Current.Resources.MergedDictionaries.Add(styles);
        }

        public override void OnStartup(Dispatcher uiDispatcher)
        {
            if (IsLicensed)
            {
                base.OnStartup(uiDispatcher);
            }
            else
            {
                // We need to wait until IAppStore instance is available, so defer this call via the dispatcher.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // With no IAppStore export this yields null, nothing subscribes, and an
                    // unlicensed plugin stays unstarted for the rest of the session.
                    var appStore = CompositionHelper.Default.Container.GetExportedValueOrDefault<IAppStore>();
                    if (appStore != null)
                    {
                        // If user activates new serial number, check the license again, and then startup.
                        appStore.SerialNumberActivated += IAppStore_SerialNumberActivated;
                    }
                }));
            }

            // Report that plugin is started.
            ReportEvent(AppStartup, EventArgs.Empty);
        }

        public override void OnShutdown()
        {
            ReportEvent(AppShutdown, EventArgs.Empty);
        }

        private void IAppStore_SerialNumberActivated(object sender, ActivationEventArgs e)
        {
            // The loaded-assembly check keeps a repeated activation from running base startup a
            // second time.
            if (IsLicensed && !IsPluginAssemblyLoaded)
            {
                base.OnStartup(Application.Current.Dispatcher);
            }
        }

        /// <summary>
        /// Returns whether this plugin is licensed for the current user (or in trialmode).
        /// </summary>
        private static bool IsLicensed
        {
            get
            {
                // Check license status
                return LicenseHelper.GetLimitation(Limitation_RightsManagement_VideoTube_Plugins.Ace_FaceRecognition_Plugin,
                           GetLimitation_Flag.LIMITFLAG_AUTHORIZED)
                       // or in trial mode
                       || LicenseHelper.IsTrialPluginExpired(Limitation_RightsManagement_VideoTube_Plugins.Ace_FaceRecognition_Plugin, EllemexProductId.FaceRecognitionPlugin);
            }
        }
    }
}
