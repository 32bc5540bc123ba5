/*
 * Loads MocksModule into a DryIoc container only when the FENVAREX_MOCKS environment variable is
 * set to true, then has each resolved IMockApiAndLsService initialized.
 */
using System;
using DryIoc;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Configuration.IoC
{
    public static class MocksModuleStartup
    {
        public const string MocksVariable = "FENVAREX_MOCKS";

        /// <summary>
        /// Trimmed, case-insensitive match: " TRUE " enables mocks, while unset, empty or "1" does
        /// not.
        /// </summary>
        public static bool AreMocksEnabled =>
            string.Equals(Environment.GetEnvironmentVariable(MocksVariable)?.Trim(), "true", StringComparison.OrdinalIgnoreCase);

        public static void AddMocksModule(this IContainer container)
        {
            if (!AreMocksEnabled)
            {
                return;
            }

            new MocksModule().Load(container);
            // The initializer runs when the container resolves the service, calling
            // Initialize(true, false, false) before the service is handed out.
            container.RegisterInitializer<IMockApiAndLsService>((service, _) => service.Initialize(true, false, false));
        }
    }
}
