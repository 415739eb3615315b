using Xunit;

// The programs' forms share Mono's one WinForms driver: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
