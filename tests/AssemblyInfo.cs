using Xunit;

// The modules keep static state (registered rules, the current business environment): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
