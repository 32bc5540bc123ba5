/*
 * Lists process options; Unknown is zero, so it is the default.
 */
namespace SOLRIRO.Tools.Automation
{
    public enum ProcessInfoType
    {
        Unknown,
        LightstreamerOff,
        LightstreamerInterval,
        SpoofKvp
    }
}
