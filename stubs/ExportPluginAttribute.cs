// Stand-in for the Olymp host SDK's plug-in export: exports the class to MEF as EntryPointBase.
namespace Olymp.Sdk.Attributes
{
    using System.ComponentModel.Composition;

    public class ExportPluginAttribute : ExportAttribute
    {
        public ExportPluginAttribute(double order) : base(typeof(EntryPointBase))
        {
        }
    }
}
