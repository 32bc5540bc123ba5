/*
 * Declares three settable flags for a filter: Visible, IsUsed and Available.
 */
namespace FenvaRex.Domain.Inputs.Interfaces;

public interface IFilterProperty
{
    bool Visible { get; set; }

    bool IsUsed { get; set; }

    bool Available { get; set; }
}
