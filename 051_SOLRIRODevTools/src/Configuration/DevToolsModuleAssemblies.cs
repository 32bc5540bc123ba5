/*
 * Holds this project's assembly, which is handed to the file helper when reading accounts.
 */
using System.Reflection;

namespace SOLRIRO.DevTools.Configuration;

public static class DevToolsModuleAssemblies
{
	public static readonly Assembly ProjectAssembly = typeof(DevToolsModuleAssemblies).Assembly;
}
