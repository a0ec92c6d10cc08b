// WinForms and GDI+ under Mono are not safe to use from parallel test classes.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
