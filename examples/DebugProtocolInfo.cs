/*
 * Loads the OneScript.DebugProtocol assembly by simple name, which the #:project reference makes
 * resolvable, and writes its identity attributes and versions to the console, one labelled line
 * each.
 */
#:project ../OneScript.DebugProtocol/OneScript.DebugProtocol.csproj
using System.Reflection;
using System.Resources;

// Prints the identity that ThisAssembly.cs gives the debug protocol assembly.
var assembly = Assembly.Load("OneScript.DebugProtocol");
// The ?. on each attribute lookup turns an absent attribute into an empty value after the label
// instead of an exception.
Console.WriteLine($"Product: {assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product}");
Console.WriteLine($"Description: {assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description}");
Console.WriteLine($"Company: {assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company}");
Console.WriteLine($"Copyright: {assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright}");
Console.WriteLine($"Configuration: {assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration}");
Console.WriteLine($"Trademark: {assembly.GetCustomAttribute<AssemblyTrademarkAttribute>()?.Trademark}");
Console.WriteLine($"Neutral resources language: {assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>()?.CultureName}");
// Version is read from the assembly name, not from an attribute, so it can differ from the file
// version printed next.
Console.WriteLine($"Version: {assembly.GetName().Version}");
Console.WriteLine($"File version: {assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version}");
Console.WriteLine($"Informational version: {assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion}");
