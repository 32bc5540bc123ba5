/*
 * Holds an EnvironmentType enum that declares no named members.
 */
namespace FenvaRex.Mobile.Core.Config
{
    public static class EnvironmentConfig
    {
        public enum EnvironmentType
        {
        }
    }
}
