using System;
using System.Reflection;
using System.Resources;
using Xunit;

public class DebugProtocolAssemblyTests
{
    [Fact]
    public void AssemblyCarriesItsIdentity()
    {
        var assembly = Assembly.Load("OneScript.DebugProtocol");
        Assert.Equal("OneScript.DebugProtocol", assembly.GetCustomAttribute<AssemblyProductAttribute>().Product);
        Assert.Equal("ru-RU", assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>().CultureName);
        // The assembly version is compared as a System.Version. The file version is compared as
        // the raw attribute string.
        Assert.Equal(new Version(1, 0, 18, 101), assembly.GetName().Version);
        Assert.Equal("1.0.18.101", assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
    }
}
