/*
 * Exposes three assembly handles, each read from a type that lives in it, so startup code can hand
 * whole assemblies to registration steps.
 */
using FenvaRex.Mobile.Core.Commands.User;
using FenvaRex.Mobile.Core.Commands.User.Interfaces;
using System.Reflection;

namespace SOLRIRO.Markets.Infrastructure.Configuration;

public static class UserModuleAssemblies
{
    public static readonly Assembly Infrastructure = typeof(UserModuleAssemblies).Assembly;
    public static readonly Assembly Application = typeof(ShowNIGOMessageIfNeededCommandBuilder).Assembly;
    public static readonly Assembly Contracts = typeof(IShowNIGOMessageIfNeededCommandBuilder).Assembly;
}
