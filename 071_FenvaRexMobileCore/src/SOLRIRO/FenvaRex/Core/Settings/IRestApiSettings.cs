/*
 * Supplies the absolute base address for a given API root.
 */
using System;

namespace SOLRIRO.FenvaRex.Core.Settings
{
    public interface IRestApiSettings
    {
        Uri GetBaseAddress(ApiRoot root);
    }
}
