/*
 * Member-less async guarded command-builder contract whose argument is any IPOBase presentation
 * object.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Commands.Orders.Interfaces
{
    public interface IOpenEditOrderV2CommandBuilder : IAsyncGuardedCommandBuilder<IPOBase>
    {
    }
}
