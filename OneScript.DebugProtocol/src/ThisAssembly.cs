#region

using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

#endregion

[assembly: AssemblyCompany(ThisAssembly.AssemblyCompany)]
[assembly: AssemblyProduct("OneScript.DebugProtocol")]
[assembly: AssemblyCopyright(ThisAssembly.AssemblyCopyright)]
[assembly: AssemblyConfiguration(ThisAssembly.AssemblyConfiguration)]
[assembly: AssemblyTrademark("OneScript")]
[assembly: AssemblyCulture("")]
[assembly: NeutralResourcesLanguage("ru-RU", UltimateResourceFallbackLocation.MainAssembly)]
[assembly: AssemblyDescription("OneScript Debug Protocol")]
[assembly: AssemblyVersion(ThisAssembly.AssemblyVersion)]
[assembly: AssemblyFileVersion(ThisAssembly.AssemblyFileVersion)]
[assembly: AssemblyInformationalVersion(ThisAssembly.AssemblyInformationalVersion)]

/// <summary>
/// The constants exist because attribute arguments must be compile-time constants, so the assembly
/// attributes above read them from here.
/// </summary>
internal sealed class ThisAssembly
{
    internal const string AssemblyCompany = "Example Author";
    internal const string AssemblyCopyright = "Copyright (c) 2016 Example Author";
    internal const string AssemblyConfiguration = "Configuration=Release Commit ";
    /// <summary>
    /// The test expects this to parse to Version 1.0.18.101. Keep the file version in step, since
    /// the test compares that one as a string.
    /// </summary>
    internal const string AssemblyVersion = "1.0.18.101";
    internal const string AssemblyFileVersion = "1.0.18.101";
    internal const string AssemblyInformationalVersion = "1.0.18.101";

    /// <summary>
    /// The private constructor keeps this class from being instantiated; it only holds constants.
    /// </summary>
    private ThisAssembly()
    {
    }
}
