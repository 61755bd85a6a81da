/*
 * Echoes WebSocket frames on /ws until the client closes. Before the handshake, each key under the
 * WebSocket configuration section is applied to a fresh wrapper, and the accept context that
 * wrapper builds sets options such as the chosen subprotocol.
 */
using OneScript.Values;
using OneScript.Web.Server.WebSockets;

var app = WebApplication.Create(args);
app.UseWebSockets();
app.Map("/ws", async context =>
{
    // Each setting of the WebSocket section is set as a script would, by the property's script name.
    var wrapper = new WebSocketAcceptContextWrapper();
    foreach (var setting in app.Configuration.GetSection("WebSocket").GetChildren())
    {
        wrapper.SetPropertyValue(setting.Key, BslStringValue.Create(setting.Value));
    }

    using var socket = await context.WebSockets.AcceptWebSocketAsync(wrapper.GetContext());
    var buffer = new byte[4096];
    var result = await socket.ReceiveAsync(buffer, context.RequestAborted);
    while (!result.CloseStatus.HasValue)
    {
        // A message over 4096 bytes comes back in several frames, each keeping the incoming
        // end-of-message flag.
        await socket.SendAsync(buffer.AsMemory(0, result.Count), result.MessageType, result.EndOfMessage, context.RequestAborted);
        result = await socket.ReceiveAsync(buffer, context.RequestAborted);
    }

    await socket.CloseAsync(result.CloseStatus.Value, result.CloseStatusDescription, context.RequestAborted);
});
app.Run();
