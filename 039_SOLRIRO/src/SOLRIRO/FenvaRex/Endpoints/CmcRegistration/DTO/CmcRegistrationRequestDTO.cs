using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Refit;
using Newtonsoft.Json;


namespace SOLRIRO.FenvaRex.Endpoints.CmcRegistration.DTO
{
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
        public string SessionKey { [MethodImpl(MethodImplOptions.NoInlining)] set => sessionKey = value; }

        [DataMember]
        public string UserName { [MethodImpl(MethodImplOptions.NoInlining)] set => userName = value; }

        [DataMember]
        public string RegistrationKey { [MethodImpl(MethodImplOptions.NoInlining)] set => registrationKey = value; }

        [DataMember]
        [JsonProperty("DeviceType")]
        public CmcDeviceType CmcDeviceType { [MethodImpl(MethodImplOptions.NoInlining)] set => deviceType = value; }

        [DataMember]
        [JsonProperty("OS")]
        public CmcOsType CmcOs { [MethodImpl(MethodImplOptions.NoInlining)] set => os = value; }

        [DataMember]
        public int Language { [MethodImpl(MethodImplOptions.NoInlining)] set => language = value; }

        [DataMember]
        public string BrandKey { [MethodImpl(MethodImplOptions.NoInlining)] set => brandKey = value; }

        [DataMember]
        public int AppId { [MethodImpl(MethodImplOptions.NoInlining)] set => appId = value; }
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
