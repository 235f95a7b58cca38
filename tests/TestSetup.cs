using Xunit;

// Windows Forms and GDI+ under Mono are not safe to use from several threads at once: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
