/*
 * A route step matched against a history entry. The view model type must always match, while the
 * inner type and the invocation origin are checked only when the chosen constructor set them.
 * ToString renders the step as Name(Inner){Origin}, leaving out the parts that are unset.
 */
using System;
using System.Text;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Models;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Routes;

public class Step
{
    public Step(Type viewModelType)
    {
        ViewModelType = viewModelType;
    }

    public Step(Type viewModelType, InvocationOrigin invocationOrigin)
    {
        ViewModelType = viewModelType;
        InvocationOrigin = invocationOrigin;
    }

    public Step(Type viewModelType, Type innerViewModelType)
    {
        ViewModelType = viewModelType;
        InnerViewModelType = innerViewModelType;
    }

    public Step(Type viewModelType, Type innerViewModelType, InvocationOrigin invocationOrigin)
    {
        ViewModelType = viewModelType;
        InnerViewModelType = innerViewModelType;
        InvocationOrigin = invocationOrigin;
    }

    public InvocationOrigin? InvocationOrigin { get; }

    public Type ViewModelType { get; }

    /// <summary>
    /// Null when the chosen constructor sets no inner type; that null makes IsEquivalent ignore the
    /// entry's inner type.
    /// </summary>
    public Type InnerViewModelType { get; }

    /// <summary>
    /// Unset parts act as wildcards. Step(typeof(X)) matches any entry whose ViewModelType is
    /// exactly X, whatever its inner type or origin. Step(typeof(X), InvocationOrigin.Inbox) also
    /// requires the entry's origin to be Inbox. Type comparison is exact, so a derived type never
    /// matches.
    /// </summary>
    public bool IsEquivalent(HistoryEntry entry)
    {
        return this.ViewModelType == entry.ViewModelType
               && (this.InnerViewModelType == null || this.InnerViewModelType == entry.InnerViewModelType)
               && (!this.InvocationOrigin.HasValue || this.InvocationOrigin == entry.InvocationOrigin);
    }

    public override string ToString()
    {
        // For example, Step(typeof(ListVM), typeof(ItemVM), InvocationOrigin.Inbox) gives
        // "ListVM(ItemVM){Inbox}", and Step(typeof(ListVM)) gives just "ListVM".
        var builder = new StringBuilder();
        builder.Append(this.ViewModelType.Name);

        if (this.InnerViewModelType != null)
        {
            builder.Append("(");
            builder.Append(this.InnerViewModelType.Name);
            builder.Append(")");
        }

        if (this.InvocationOrigin.HasValue)
        {
            builder.Append("{");
            builder.Append(this.InvocationOrigin);
            builder.Append("}");
        }

        return builder.ToString();
    }
}
