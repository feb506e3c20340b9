using System;

/// <summary>
/// The C++/CLI runtime's module uninitializer: the handlers run when the process exits.
/// </summary>
internal sealed class ModuleUninitializer
{
    internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    internal void AddHandler(EventHandler handler)
    {
        AppDomain.CurrentDomain.ProcessExit += handler;
    }
}

/// <summary>
/// Raised when the module's native part fails to start.
/// </summary>
internal class ModuleLoadException : Exception
{
    internal ModuleLoadException(string message) : base(message)
    {
    }

    internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// Raised when a second exception comes while a failed start is being handled; it keeps both.
/// </summary>
internal sealed class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
        this.Data["NestedException"] = nestedException;
    }
}
