/*
 * Localizes strings from every embedded .resources file in its own assembly. The constructor
 * builds one ResourceManager per resource file. Lookups try them in order using the current UI
 * culture, and format with the current culture. When nothing is found, the key itself stands in.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Localization
{
    [SingleInstanceIoCRegistration]
    public class LocalizationProvider : ILocalizationProvider
    {
        private const string ResourcesSuffix = ".resources";
        private readonly IReadOnlyList<ResourceManager> _resourceManagers;

        public LocalizationProvider()
        {
            var assembly = typeof(LocalizationProvider).Assembly;
            // Strips the suffix to get the base name a ResourceManager expects, e.g.
            // "Foo.Bar.resources" becomes "Foo.Bar".
            _resourceManagers = assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith(ResourcesSuffix))
                .Select(name => new ResourceManager(name.Substring(0, name.Length - ResourcesSuffix.Length), assembly))
                .ToList();
        }

        public string this[string key] => GetText(key);

        public string GetText(string key, params object[] args)
        {
            var text = Find(key);
            if (args == null || args.Length == 0)
            {
                // Without arguments, a missing text returns the key unchanged.
                return text ?? key;
            }

            // A missing text with arguments returns the key and the joined arguments, e.g. key
            // "Greeting" with 1 and 2 gives "Greeting: 1, 2".
            return text == null
                ? key + ": " + string.Join(", ", args)
                : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        private string Find(string key)
        {
            // A null or empty key is treated as not found without touching the resource managers.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            // The first manager that has the key wins, so resource file order decides between
            // duplicate keys.
            foreach (var resourceManager in _resourceManagers)
            {
                try
                {
                    var text = resourceManager.GetString(key, CultureInfo.CurrentUICulture);
                    if (text != null)
                    {
                        return text;
                    }
                }
                catch (MissingManifestResourceException)
                {
                    // A manager that has no resources for the culture is skipped and does not stop
                    // the lookup.
                    continue;
                }
            }

            return null;
        }
    }
}
