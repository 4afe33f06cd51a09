using Xunit;

// The tests share the program's singletons (options, configuration, tag editor) and its windows,
// so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
