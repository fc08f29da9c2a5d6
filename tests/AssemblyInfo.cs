using Xunit;

// The engine stand-in's world is static, as the engine's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
