using System;
using System.Runtime.CompilerServices;
using CommonClasses.DataClasses.ErrorLogHandler;
using Xunit;

// The tests share the program's singletons (options, configuration, tag editor) and its windows,
// so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// As the program starts: the error log gets its file, so what a test's simulation thread catches, or a
    /// wizard that could not start, is written there.
    /// </summary>
    internal static class TestStart
    {
        [ModuleInitializer]
        internal static void Start() => ErrorLogHandler.Instance.ReadValuesFromIniFile();
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The attribute the compiler takes for a module initializer (newer frameworks than net48 hold it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
