/*
 * Looks up translated text for an id within a system lookup type.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ISystemValuesRepository
{
    string GetTranslation(SystemLookupType lookupType, int id);
}
