namespace FenvaRex.Mobile.Core.Config
{
    /// <summary>Backend environment settings; <see cref="EnvironmentType"/> names the environment a test account belongs to.</summary>
    public static class EnvironmentConfig
    {
        public enum EnvironmentType
        {
        }
    }
}
