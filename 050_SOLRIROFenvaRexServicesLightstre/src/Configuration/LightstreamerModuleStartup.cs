/*
 * Registers the streaming services in a DryIoc container, and reads the server URL from an
 * environment variable with a local fallback.
 */
using System;
using com.lightstreamer.client;
using DryIoc;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Configuration
{
    public static class LightstreamerModuleStartup
    {
        public const string ServerUrlVariable = "FENVAREX_STREAMING_URL";
        public const string DefaultServerUrl = "http://127.0.0.1:5081";

        public static string ServerUrl
        {
            get
            {
                var value = Environment.GetEnvironmentVariable(ServerUrlVariable);
                // A value that is unset, empty or only whitespace falls back to DefaultServerUrl;
                // any other value is returned with surrounding spaces trimmed.
                return string.IsNullOrWhiteSpace(value) ? DefaultServerUrl : value.Trim();
            }
        }

        public static void AddLightstreamerModule(this IContainer container)
        {
            // No reuse is given, so the delegate runs on each resolve and re-reads the environment
            // at that point; the user, session and adapter settings are null.
            container.RegisterDelegate<IStreamingSettings>(_ => new StreamingSettings(ServerUrl, null, null, null));
            container.Register<ILSClientWrapper, LSClientWrapper>(Reuse.Singleton);
            container.Register<ClientListener, LsConnectionListener>(Reuse.Singleton);
            // RegisterMany exposes StreamingClient under its service types, and all of them share
            // one singleton.
            container.RegisterMany<StreamingClient>(Reuse.Singleton);
        }
    }
}
