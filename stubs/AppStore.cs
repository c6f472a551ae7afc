// Stand-in for the Olymp host's app store: unpaid, it never reports an activated serial number.
namespace Olymp.Sdk.ViewModels
{
    using System;
    using System.ComponentModel.Composition;

    public interface IAppStore
    {
        event EventHandler<ActivationEventArgs> SerialNumberActivated;
    }

    public class ActivationEventArgs : EventArgs
    {
    }

    [Export(typeof(IAppStore))]
    public class AppStore : IAppStore
    {
        public event EventHandler<ActivationEventArgs> SerialNumberActivated
        {
            add { }
            remove { }
        }
    }
}
