using Xunit;

// The Logger's writer and the API Client are process-wide, and several tests set them, so the
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
