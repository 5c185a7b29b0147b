using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

/// <summary>
/// Runs a test's body as in a new process: the game, the engine stand-in and the host are loaded anew, so every static
/// starts as the program's start has it (the game keeps its state in statics and is started once per process).
/// </summary>
public static class Fresh
{
	static readonly string[] mAnew = { "Game", "Stubs", "Host", "Tests" };

	class Context : AssemblyLoadContext
	{
		readonly string mDir;
		public Context(string dir) : base("fresh", true) { mDir = dir; }
		protected override Assembly Load(AssemblyName name) =>
			Array.IndexOf(mAnew, name.Name) >= 0 ? LoadFromAssemblyPath(Path.Combine(mDir, name.Name + ".dll")) : null;
	}

	public static void Run(Action body)
	{
		if (AssemblyLoadContext.GetLoadContext(typeof(Fresh).Assembly) is Context) { body(); return; }
		Context context = new Context(Path.GetDirectoryName(typeof(Fresh).Assembly.Location));
		try
		{
			Type type = context.LoadFromAssemblyName(new AssemblyName("Tests")).GetType(body.Method.DeclaringType.FullName);
			MethodInfo method = type.GetMethod(body.Method.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			object target = method.IsStatic ? null : (type.GetField("<>9", BindingFlags.Static | BindingFlags.Public)?.GetValue(null) ?? Activator.CreateInstance(type));
			method.Invoke(target, null);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		finally
		{
			context.Unload();
		}
	}
}
