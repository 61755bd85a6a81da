/*
 * Checks that values set on the wrapper's script properties reach the accept context and read back
 * as set, and that Undefined clears the optional options.
 */
using System;
using OneScript.Values;
using OneScript.Web.Server.WebSockets;
using Xunit;

public class WebSocketAcceptContextWrapperTests
{
    [Fact]
    public void OptionsReachTheAcceptContext()
    {
        var wrapper = new WebSocketAcceptContextWrapper();
        // The context is taken before any property is set, so the asserts show that each setter
        // writes into this same object.
        var context = wrapper.GetContext();
        wrapper.Protocol = BslNumericValue.Create(5);
        // KeepAlive is in seconds: 2.5 becomes 2500 ms.
        wrapper.KeepAlive = BslNumericValue.Create(2.5m);
        // 10.9 gives 10, so window bits are truncated, not rounded.
        wrapper.ServerMaxWindowBits = BslNumericValue.Create(10.9m);
        wrapper.EnableCompression = BslBooleanValue.Create(true);
        wrapper.DisableServerContextTakeover = BslBooleanValue.Create(true);

        Assert.Equal("5", context.SubProtocol);
        Assert.Equal("5", wrapper.Protocol.ToString());
        Assert.Equal(TimeSpan.FromMilliseconds(2500), context.KeepAliveInterval);
        Assert.Equal(2.5m, wrapper.KeepAlive.AsNumber());
        Assert.Equal(10, context.ServerMaxWindowBits);
        Assert.True(context.DangerousEnableCompression);
        Assert.True(context.DisableServerContextTakeover);

        wrapper.Protocol = BslUndefinedValue.Instance;
        wrapper.KeepAlive = BslUndefinedValue.Instance;
        Assert.Null(context.SubProtocol);
        Assert.Null(context.KeepAliveInterval);
        Assert.IsType<BslUndefinedValue>(wrapper.Protocol);
        Assert.IsType<BslUndefinedValue>(wrapper.KeepAlive);
    }
}
