/*
 * Runs the app in memory through WebApplicationFactory with WebSocket:Протокол set to chat, then
 * connects and checks the chosen subprotocol and a one-frame echo.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class WebSocketServerTests
{
    [Fact]
    public async Task AcceptsWithTheConfiguredProtocolAndEchoes()
    {
        using var factory = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(builder => builder.UseSetting("WebSocket:Протокол", "chat"));
        var client = factory.Server.CreateWebSocketClient();
        // x is offered first, yet the server must pick chat, showing that the configured value
        // decides, not the client's order.
        client.SubProtocols.Add("x");
        client.SubProtocols.Add("chat");
        using var socket = await client.ConnectAsync(new Uri("ws://localhost/ws"), default);
        Assert.Equal("chat", socket.SubProtocol);

        await socket.SendAsync(Encoding.UTF8.GetBytes("hello"), WebSocketMessageType.Text, true, default);
        // 16 bytes hold the 5-byte reply in one read.
        var buffer = new byte[16];
        var result = await socket.ReceiveAsync(buffer, default);
        Assert.Equal("hello", Encoding.UTF8.GetString(buffer, 0, result.Count));
    }
}
