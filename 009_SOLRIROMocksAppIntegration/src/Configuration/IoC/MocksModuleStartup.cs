using System;
using DryIoc;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Configuration.IoC
{
    public static class MocksModuleStartup
    {
        /// <summary>The setting that turns the UI tests' mock mode on (<c>true</c>).</summary>
        public const string MocksVariable = "FENVAREX_MOCKS";

        public static bool AreMocksEnabled =>
            string.Equals(Environment.GetEnvironmentVariable(MocksVariable)?.Trim(), "true", StringComparison.OrdinalIgnoreCase);

        /// <summary>In mock mode, the mocked endpoints and streams (the app then runs on mocked data only).</summary>
        public static void AddMocksModule(this IContainer container)
        {
            if (!AreMocksEnabled)
            {
                return;
            }

            new MocksModule().Load(container);
            container.RegisterInitializer<IMockApiAndLsService>((service, _) => service.Initialize(true, false, false));
        }
    }
}
