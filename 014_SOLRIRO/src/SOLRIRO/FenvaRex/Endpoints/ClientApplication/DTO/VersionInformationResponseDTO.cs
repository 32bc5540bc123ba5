using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.ClientApplication.DTO
{
    /// <summary>
    /// A version information response DTO.
    /// </summary>
    [DataContract]
	public class VersionInformationResponseDTO
	{
        private string _minimumRequiredVersion = string.Empty;
        private string _latestVersion = string.Empty;
        private string _upgradeUrl = string.Empty;

        /// <summary>
        /// Sets the minimum required version.
        /// </summary>
        /// <value>The minimum required version.</value>
        [DataMember]
        public string MinimumRequiredVersion { get => _minimumRequiredVersion; set => _minimumRequiredVersion = value; }
        /// <summary>
        /// Sets the latest version.
        /// </summary>
        /// <value>The latest version.</value>
        [DataMember]
        public string LatestVersion { get => _latestVersion; set => _latestVersion = value; }
        /// <summary>
        /// Sets the upgrade url.
        /// </summary>
        /// <value>The upgrade url.</value>
        [DataMember]
        public string UpgradeUrl { get => _upgradeUrl; set => _upgradeUrl = value; }
    }
}
