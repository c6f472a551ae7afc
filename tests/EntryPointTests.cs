/*
 * Checks two things about the plug-in's entry point: that composing the assemblies in the
 * application folder yields an EntryPoint as the single EntryPointBase export, and that OnShutdown
 * raises the static AppShutdown event with that instance as sender.
 */
namespace Olymp.Plugins.FaceRecognition.Plugin.Tests
{
    using Olymp.Sdk;
    using Olymp.Sdk.Helper;
    using Xunit;

    public class EntryPointTests
    {
        [Fact]
        public void HostFindsThePlugin()
        {
            Assert.IsType<EntryPoint>(CompositionHelper.Default.Container.GetExportedValue<EntryPointBase>());
        }

        [Fact]
        public void ShutdownIsReported()
        {
            var plugin = new EntryPoint();
            // Starts as null, so the final check fails if AppShutdown is not raised at all; the
            // handler below keeps whichever sender the event passes.
            object sender = null;
            EntryPoint.AppShutdown += (s, e) => sender = s;
            plugin.OnShutdown();
            Assert.Same(plugin, sender);
        }
    }
}
