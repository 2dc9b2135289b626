// QtiGen writes its files into the working folder, which the tests change.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
