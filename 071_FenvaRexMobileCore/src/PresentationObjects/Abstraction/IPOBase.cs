using System.ComponentModel;

namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    /// <summary>A presentation object: a bindable item shown by a view; events are attached while it is shown.</summary>
    public interface IPOBase : INotifyPropertyChanged
    {
        void AttachEvents();

        void DetachEvents();
    }
}
