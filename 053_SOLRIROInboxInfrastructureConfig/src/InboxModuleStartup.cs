using System.Diagnostics.CodeAnalysis;
using DryIoc;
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
    }
}
