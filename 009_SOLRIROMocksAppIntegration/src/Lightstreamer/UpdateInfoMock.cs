/*
 * Builds a test ItemUpdate from an item name, field names and values, and exposes the number of
 * values as NumFields.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using com.lightstreamer.client;

namespace SOLRIRO.Mocks.AppIntegration.Lightstreamer
{
    public partial class UpdateInfoMock : ItemUpdate
    {
        private readonly string[] _updatedState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateInfoMock(string itemName, IReadOnlyList<string> fieldNames, params string[] args) : base(itemName, 1, false, fieldNames, args)
        {
            _updatedState = args;
            // Equals the number of values passed, or 0 when none are given; an explicit null array
            // throws here.
            NumFields = _updatedState.Length;
        }

        public int NumFields { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
