// The tests open Windows Forms windows, which mono handles on one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
