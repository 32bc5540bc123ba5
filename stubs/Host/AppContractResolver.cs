// Part of the stand-in for the phone platform: typed JSON values whose members are app interfaces are read into the one app class implementing each.
using FenvaRex.Mobile.Core;
using Newtonsoft.Json.Serialization;

namespace FenvaRex.Host;

public class AppContractResolver : DefaultContractResolver
{
    protected override JsonContract CreateContract(Type objectType) =>
        base.CreateContract(ImplementationOf(objectType) ?? objectType);

    public static Type ImplementationOf(Type type)
    {
        if (type.Assembly != typeof(App).Assembly || (!type.IsInterface && !type.IsAbstract))
            return null;
        var implementations = typeof(App).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && type.IsAssignableFrom(t)).ToList();
        // Of several, the class named as the interface without its "I" (ITransactionPrepareParams: TransactionPrepareParams).
        return implementations.Count == 1 ? implementations[0] : implementations.SingleOrDefault(t => "I" + t.Name == type.Name);
    }
}
