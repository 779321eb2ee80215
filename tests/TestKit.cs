using System.Reflection;

// The program keeps its settings and project in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Reaches the private members of the program's screens, as their handlers do.</summary>
internal static class TestKit
{
    private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Flags).GetValue(target);

    public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Flags).Invoke(target, args);
}
