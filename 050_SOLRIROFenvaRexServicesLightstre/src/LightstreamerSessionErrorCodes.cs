/*
 * Names numeric session error codes and attaches a readable message to each in a Description
 * attribute, which can be read by reflection to show text for a code. The numbering has gaps, so
 * casting an unlisted number such as 3 to this enum gives a value with no name and no description.
 */
using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer
{
    public enum LightstreamerSessionErrorCodes
    {
        [Description("User/password check failed")]
        UserPasswordCheckFailed = 1,
        [Description("Requested Adapter Set not available")]
        AdapterSetNotAvailable = 2,
        [Description("Licensed maximum number of sessions reached")]
        LicensedMaximumSessionsReached = 7,
        [Description("Configured maximum number of sessions reached")]
        ConfiguredMaximumSessionsReached = 8,
        [Description("Configured maximum server load reached")]
        MaximumServerLoadReached = 9,
        [Description("New sessions temporarily blocked")]
        NewSessionsBlocked = 10,
        [Description("Streaming is not available because of server license restrictions")]
        StreamingNotAvailable = 11,
        /// <summary>
        /// Codes from 60 upward form a separate range, and 62 to 65, 67 and 69 have no member.
        /// </summary>
        [Description("This client version is not allowed by the current license terms")]
        ClientVersionNotAllowed = 60,
        [Description("The server response could not be parsed")]
        ResponseParsingError = 61,
        [Description("The Metadata Adapter threw an exception while authorizing the connection")]
        MetadataAdapterError = 66,
        [Description("The server could not open or continue the session because of an internal error")]
        ServerInternalError = 68,
        [Description("An unusable port was configured on the server address")]
        UnusablePort = 70,
        [Description("This kind of client is not allowed by the current license terms")]
        ClientKindNotAllowed = 71
    }
}
