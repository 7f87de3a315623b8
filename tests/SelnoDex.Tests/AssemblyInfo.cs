using Xunit;

// The programs keep their state in statics (server address, login, store, Global) and the forms share one
// message loop under Mono: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
