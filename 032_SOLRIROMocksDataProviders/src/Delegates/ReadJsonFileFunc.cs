/*
 * Delegate type returning JSON text for a file, resource path and assembly.
 */
using System.Reflection;

namespace SOLRIRO.Mocks.DataProviders.Delegates
{
    public delegate string ReadJsonFileFunc(string fileName, string resourcePath, Assembly assembly);
}
