// The parts share the host stand-ins' static state (as one host process runs one job at a time): test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
