// Part of the stand-in for the phone platform: shows a view model as text (its public properties, collections and commands).
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Input;

namespace FenvaRex.Host;

public static class ScreenPrinter
{
    public const int MaxItems = 20;

    /// <summary>How many levels of the app objects a screen holds are shown inside it.</summary>
    public const int MaxDepth = 2;

    /// <summary>A screen or an app object is shown with its properties; a plain value (null, text, number, bool, enum) as itself.</summary>
    public static void Print(TextWriter output, object viewModel)
    {
        if (viewModel is null or string or decimal or Enum || viewModel.GetType().IsPrimitive)
        {
            output.WriteLine(Format(viewModel));
            return;
        }
        output.WriteLine($"== {viewModel.GetType().Name}");
        PrintProperties(output, viewModel, "  ");
    }

    /// <summary>A notifying object of the app that the screen holds (e.g. its presentation object) is shown inside it.</summary>
    private static void PrintProperties(TextWriter output, object target, string indent)
    {
        var commands = new List<string>();
        foreach (var property in OwnProperties(target.GetType()))
        {
            if (typeof(ICommand).IsAssignableFrom(property.PropertyType))
            {
                commands.Add(property.Name);
                continue;
            }
            var value = Read(property, target);
            if (value is IEnumerable items and not string)
            {
                var list = items.Cast<object>().ToList();
                output.WriteLine($"{indent}{property.Name}: [{list.Count}]");
                foreach (var item in list.Take(MaxItems))
                    output.WriteLine($"{indent}  - {Describe(item)}");
            }
            else if (value is INotifyPropertyChanged && value.GetType().Assembly == target.GetType().Assembly && indent.Length <= 2 * MaxDepth)
            {
                output.WriteLine($"{indent}{property.Name}: {value.GetType().Name}");
                PrintProperties(output, value, indent + "  ");
            }
            else
                output.WriteLine($"{indent}{property.Name}: {Format(value)}");
        }
        if (commands.Count > 0)
            output.WriteLine($"{indent}commands: {string.Join(", ", commands)}");
    }

    /// <summary>The public readable properties declared by the app's own types (not the framework's bases).</summary>
    public static IEnumerable<PropertyInfo> OwnProperties(Type type) =>
        type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.DeclaringType?.Assembly == type.Assembly)
            .OrderBy(p => p.Name);

    private static object Read(PropertyInfo property, object target)
    {
        try
        {
            return property.GetValue(target);
        }
        catch (TargetInvocationException e)
        {
            return $"<{e.InnerException?.GetType().Name}: {e.InnerException?.Message}>";
        }
    }

    private static string Describe(object item)
    {
        if (item == null)
            return "null";
        var type = item.GetType();
        if (type.IsPrimitive || item is string || item is decimal || item is Enum || type.ToString() != item.ToString())
            return Format(item);
        var values = OwnProperties(type)
            .Where(p => !typeof(ICommand).IsAssignableFrom(p.PropertyType) && (p.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType)))
            .Select(p => $"{p.Name}={Format(Read(p, item))}");
        return $"{type.Name} {{ {string.Join(", ", values)} }}";
    }

    private static string Format(object value) => value switch
    {
        null => "null",
        string text => $"\"{text}\"",
        _ => value.ToString()
    };
}
