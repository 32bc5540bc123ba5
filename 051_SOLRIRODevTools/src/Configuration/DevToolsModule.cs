/*
 * Registers the test-account credentials service in the DryIoc container so it can be resolved as
 * a dependency.
 */
using System.Diagnostics.CodeAnalysis;
using DryIoc;
using SOLRIRO.DevTools.Services;

namespace SOLRIRO.DevTools.Configuration;

[ExcludeFromCodeCoverage]
public static class DevToolsModule
{
    public static void AddDevToolsModule(this IContainer container)
    {
        container.Register<TestAccountCredentialsService>();
    }

}
