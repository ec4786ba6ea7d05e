// The tests drive Windows Forms and shared stand-ins, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
