using Xunit;

// The servers and device stand-ins listen on fixed loopback ports: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
