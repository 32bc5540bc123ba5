using System.Collections.Generic;

namespace Salesforce.MarketingCloud.Core.Shared.EventManager
{
    /// <summary>
    /// Represents an event with a name and associated attributes.
    /// </summary>
    /// <param name="Name">The name of the event.</param>
    /// <param name="Attributes">
    /// A dictionary containing attributes associated with the event. The keys represent attribute names,
    /// and the values represent attribute values.
    /// </param>
    public record Event(string Name, IDictionary<string, string> Attributes);
}
