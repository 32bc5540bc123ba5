using System.Reflection;

namespace SOLRIRO.Mocks.DataProviders.Readers
{
    internal class FileReader
    {
        private static Assembly ExecutingAssembly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Assembly.GetExecutingAssembly();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FileReader()
        {
        }
    }
}
