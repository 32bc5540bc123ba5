using System.Runtime.CompilerServices;
using Lightstreamer.DotNetStandard.Client;

namespace SOLRIRO.Mocks.AppIntegration.Lightstreamer
{
    public partial class UpdateInfoMock : IUpdateInfo
    {
        private readonly string[] _updatedState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateInfoMock(params string[] args)
        {
            _updatedState = args;
            NumFields = _updatedState.Length;
        }

        public int ItemPos { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string ItemName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public int NumFields { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public bool Snapshot { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
