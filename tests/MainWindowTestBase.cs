using System;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// What the main-window tests share: the settings in a private folder for each test, and the
/// window's private fields and methods, which the tests reach the way its own handlers do.
/// </summary>
public abstract class MainWindowTestBase : IDisposable
{
    protected readonly string home;
    private readonly string oldConfig;

    protected MainWindowTestBase()
    {
        home = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(home);
        oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
    }

    public virtual void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
        try { Directory.Delete(home, true); } catch { }
    }

    protected static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    protected static object Call(object o, string name, params object[] args)
    {
        MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
        return m.Invoke(o, args);
    }
}
