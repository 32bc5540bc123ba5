using System.Diagnostics.CodeAnalysis;
using DryIoc;
using FenvaRex.Mobile.Core.Services.LocalyticsServices;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using SOLRIRO.Inbox.Application.Services;
using SOLRIRO.Inbox.Application.Services.Interfaces;

namespace SOLRIRO.Inbox.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class InboxModuleStartup
{
    public static void AddInboxModule(this IContainer container)
    {
        container.Register<ICachedFileHelper, CachedFileHelper>(Reuse.Singleton);
        container.Register<IJavaScriptService, JavaScriptService>(Reuse.Transient);
        container.Register<ICssService, CssService>(Reuse.Transient);
        // One for the app: the tab shown last holds the unread campaigns; pausing and clearing reach every tab.
        container.Register<IInboxCampaignsService, InboxCampaignsService>(Reuse.Singleton);
    }
}
