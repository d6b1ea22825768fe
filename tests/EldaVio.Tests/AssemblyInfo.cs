using Xunit;

// Xamarin.Forms state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
