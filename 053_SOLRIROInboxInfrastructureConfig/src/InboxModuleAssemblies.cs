/*
 * Holds the inbox module's application and infrastructure assemblies, each found through a type
 * that lives in it.
 */
namespace SOLRIRO.Inbox.Infrastructure.Configuration;

public static class InboxModuleAssemblies
{
    public static readonly System.Reflection.Assembly Application = typeof(global::FenvaRex.Mobile.Core.ViewModels.Menu.InboxCampaignsViewModel).Assembly;
    public static readonly System.Reflection.Assembly Infrastructure = typeof(InboxModuleAssemblies).Assembly;
}
