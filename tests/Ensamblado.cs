using Xunit;

// The tests share one session singleton, one software card and one stand-in server: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
