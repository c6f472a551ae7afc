// Stand-in for the Olymp host's composition: MEF over the assemblies in the application's folder.
namespace Olymp.Sdk.Helper
{
    using System;
    using System.ComponentModel.Composition.Hosting;

    public class CompositionHelper
    {
        public static CompositionHelper Default { get; } = new CompositionHelper();

        public CompositionContainer Container { get; } = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory));
    }
}
