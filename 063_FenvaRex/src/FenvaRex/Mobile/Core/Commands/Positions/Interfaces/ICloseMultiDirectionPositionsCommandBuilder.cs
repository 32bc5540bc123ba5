/*
 * Adds no members to IClosePositionCommandBuilder and only gives that contract a distinct type.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;

namespace FenvaRex.Mobile.Core.Commands.Positions.Interfaces
{
    public interface ICloseMultiDirectionPositionsCommandBuilder : IClosePositionCommandBuilder
    {
    }
}
