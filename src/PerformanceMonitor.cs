/*
 * Process-wide static timing registry. StartMonitoring opens a stopwatch under an identifier,
 * StopMonitoring closes it and records the elapsed time and heap size, and GetPerformanceReport
 * lists the entries slowest first. Measuring the same identifier again overwrites its earlier
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

public class PerformanceMonitor
{
    private static Dictionary<string, Stopwatch> methodTimers = new();
    private static Dictionary<string, (long MemoryBytes, TimeSpan Duration)> performanceStats = new();

    public static void StartMonitoring(string identifier)
    {
        var stopwatch = new Stopwatch();
        stopwatch.Start();
        methodTimers[identifier] = stopwatch;

        // The forced collection runs after the stopwatch starts, so its time counts in the
        // measured duration.
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }
    public static void StopMonitoring(string identifier)
    {
        // Stopping an identifier that was never started records nothing.
        if (methodTimers.TryGetValue(identifier, out var stopwatch))
        {
            stopwatch.Stop();

            // Records the total managed heap at stop, without forcing a collection, not the change
            // since start.
            long memoryAfter = GC.GetTotalMemory(false);

            performanceStats[identifier] = (
                MemoryBytes: memoryAfter,
                Duration: stopwatch.Elapsed
            );

            methodTimers.Remove(identifier);
        }
    }

    public static string GetPerformanceReport()
    {
        var report = new StringBuilder();
        report.AppendLine("Performance Report:");
        report.AppendLine("==================");

        foreach (var stat in performanceStats.OrderByDescending(x => x.Value.Duration))
        {
            report.AppendLine($"Component: {stat.Key}");
            report.AppendLine($"Duration: {stat.Value.Duration.TotalMilliseconds:F2}ms");
            // Uses integer division, then N0 formatting: 5,242,880 bytes prints as "5,120 KB",
            // with a culture-dependent separator.
            report.AppendLine($"Memory Used: {stat.Value.MemoryBytes / 1024:N0} KB");
            report.AppendLine("------------------");
        }

        return report.ToString();
    }

    // Attributo per marcare metodi da monitorare
    [AttributeUsage(AttributeTargets.Method)]
    public class MonitorPerformanceAttribute : Attribute { }
}
