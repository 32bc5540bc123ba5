/*
 * Declares a base for transaction result detail presentation objects: a subscriber that exposes a
 * Title.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Interfaces
{
    public interface ITransactionResultDetailsInfoPOBase : IPOBase, ISubscriber
    {
        public string Title { get; }
    }
}
