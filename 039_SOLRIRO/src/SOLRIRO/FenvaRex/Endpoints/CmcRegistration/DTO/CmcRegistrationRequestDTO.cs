/*
 * Defines the request body for registering a device, plus the device and OS enums it carries.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Refit;
using Newtonsoft.Json;


namespace SOLRIRO.FenvaRex.Endpoints.CmcRegistration.DTO
{
    /// <summary>
    /// DataContract means contract-based serializers write only the DataMember properties below.
    /// </summary>
    [DataContract]
    public class CmcRegistrationRequestDTO
    {
        private string sessionKey;
        private string userName;
        private string registrationKey;
        private CmcDeviceType deviceType;
        private CmcOsType os;
        private int language;
        private string brandKey;
        private int appId;

        [DataMember]
        public string SessionKey { get => sessionKey; set => sessionKey = value; }

        [DataMember]
        public string UserName { get => userName; set => userName = value; }

        [DataMember]
        public string RegistrationKey { get => registrationKey; set => registrationKey = value; }

        /// <summary>
        /// Json.NET writes this as "DeviceType"; with no string converter shown, the enum goes out
        /// as its number, e.g. Phone as 2.
        /// </summary>
        [DataMember]
        [JsonProperty("DeviceType")]
        public CmcDeviceType CmcDeviceType { get => deviceType; set => deviceType = value; }

        /// <summary>
        /// Written as "OS"; an unset value is 0, which matches no named member.
        /// </summary>
        [DataMember]
        [JsonProperty("OS")]
        public CmcOsType CmcOs { get => os; set => os = value; }

        /// <summary>
        /// Left unset, Language and AppId serialize as 0.
        /// </summary>
        [DataMember]
        public int Language { get => language; set => language = value; }

        [DataMember]
        public string BrandKey { get => brandKey; set => brandKey = value; }

        [DataMember]
        public int AppId { get => appId; set => appId = value; }
    }

    public enum CmcDeviceType
    {
        Tablet = 1,
        Phone = 2
    }

    public enum CmcOsType
    {
        Android = 1,
        iOS = 2
    }
}
