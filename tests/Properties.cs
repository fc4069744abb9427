// The tests drive forms on one thread at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
