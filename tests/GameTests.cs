using Xunit;

// The engine stand-in keeps one static scene, as the engine does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
