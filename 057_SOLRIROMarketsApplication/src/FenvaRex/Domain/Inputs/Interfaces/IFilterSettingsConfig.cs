/*
 * Declares a dictionary from SearchFilters to bool, adding no members.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Inputs.Interfaces;

public interface IFilterSettingsConfig : IDictionary<SearchFilters, bool>
{
}
