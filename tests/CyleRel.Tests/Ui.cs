using System.Diagnostics;

namespace CyleRel.Tests;

/// <summary>
/// One STA thread with a message loop for the whole test run: the program's forms are made and
/// driven there, as they are when it runs.
/// </summary>
public static class Ui
{
    static readonly Control marshal;
    static readonly Thread thread;

    static Ui()
    {
        var ready = new ManualResetEventSlim();
        Control c = null;
        thread = new Thread(() =>
        {
            c = new Control();
            c.CreateControl();
            _ = c.Handle;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ready.Set();
            Application.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.Wait();
        marshal = c;
    }

    public static void Run(Action action) => Run<object>(() => { action(); return null; });

    /// <summary>Runs the call on the UI thread and waits for it, two minutes at most: a stuck UI fails the test, not the
    /// run (Mono ends the message loop when a form's closing throws).</summary>
    public static T Run<T>(Func<T> func)
    {
        if (!marshal.InvokeRequired) return func();
        var call = marshal.BeginInvoke(func);
        var sw = Stopwatch.StartNew();
        while (!call.AsyncWaitHandle.WaitOne(100))
            if (!thread.IsAlive || sw.Elapsed.TotalMinutes > 2)
                throw new TimeoutException(thread.IsAlive ? "UI thread busy for 2 min" : "UI message loop ended");
        return (T)marshal.EndInvoke(call);
    }

    /// <summary>Starts the action on the UI thread without waiting (for ShowDialog and the like).</summary>
    public static void Post(Action action) => marshal.BeginInvoke(action);

    /// <summary>Runs an async call on the UI thread and waits for it.</summary>
    public static T Await<T>(Func<Task<T>> func)
    {
        Task<T> task = null;
        Run(() => task = func());
        return task.GetAwaiter().GetResult();
    }

    public static void Await(Func<Task> func)
    {
        Task task = null;
        Run(() => task = func());
        task.GetAwaiter().GetResult();
    }

    /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
    public static void WaitFor(Func<bool> condition, int seconds = 30)
    {
        var sw = Stopwatch.StartNew();
        while (!Run(condition))
        {
            if (sw.Elapsed.TotalSeconds > seconds)
                throw new TimeoutException("condition not met in " + seconds + " s");
            Thread.Sleep(100);
        }
    }

    /// <summary>The form of that type that is open, once it is.</summary>
    public static T OpenForm<T>(int seconds = 30) where T : Form
    {
        T form = null;
        WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null, seconds);
        return form;
    }

    /// <summary>
    /// Waits for a message box (MessageBox, and MessageBoxAdv through it) and answers it with
    /// that result, as its button does; returns the box's text.
    /// </summary>
    public static string Answer(DialogResult result, int seconds = 30)
    {
        Form box = null;
        WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, seconds);
        return Run(() =>
        {
            // Mono's box paints its message (kept in a private string field) and shows the caption as its title
            string text = string.Join(" ", new[] { box.Text }.Concat(box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string)).Concat(All<Control>(box).Select(c => c.Text)));
            box.DialogResult = result;
            return text;
        });
    }

    public static IEnumerable<T> All<T>(Control root) where T : Control =>
        root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

    public static T Find<T>(Control root, string name) where T : Control =>
        Run(() => (T)root.Controls.Find(name, true).First());
}
