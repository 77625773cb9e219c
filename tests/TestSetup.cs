using Xunit;

// The program's language, project and comm service are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
