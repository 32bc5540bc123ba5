/*
 * Contract for producing IUser instances; StandardUserFactory is one implementation.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IUserFactory
    {
        IUser Create();
    }
}
