/*
 * Exposes ASP.NET Core's WebSocketAcceptContext to OneScript scripts as a context object with
 * Russian and English property names. Each property reads or writes one held instance and converts
 * between script values (string, number, boolean, Undefined) and that context's CLR types.
 * Undefined stands for null in the nullable subprotocol and keep-alive settings. GetContext
 * returns that same instance, so whatever scripts set on the properties is what the receiver gets.
 */
using System;
using Microsoft.AspNetCore.Http;
using OneScript.Contexts;
using OneScript.Values;
using ScriptEngine.Machine;
using ScriptEngine.Machine.Contexts;
using IValue = ScriptEngine.Machine.IValue;

namespace OneScript.Web.Server.WebSockets
{
    /// <summary>
    /// Обертка над WebSocketAcceptContext для использования в скриптах OneScript
    /// </summary>
    [ContextClass("КонтекстПодключенияВебСокета", "WebSocketsAcceptContext")]
    public class WebSocketAcceptContextWrapper : AutoContext<WebSocketAcceptContextWrapper>
    {
        /// <summary>
        /// Created once per wrapper. Every property reads and writes this object directly, so it is
        /// the wrapper's only state.
        /// </summary>
        internal readonly WebSocketAcceptContext _context = new WebSocketAcceptContext();

        /// <summary>
        /// Подпротокол, выбранный сервером
        /// </summary>
        [ContextProperty("Протокол", "Protocol")]
        public IValue Protocol
        {
            get
            {
                // A null subprotocol is reported to scripts as Undefined rather than as an empty
                // string.
                return _context.SubProtocol != null ? BslStringValue.Create(_context.SubProtocol) : BslUndefinedValue.Instance;
            }
            set
            {
                // Assigning Undefined clears the subprotocol back to null. Any other value is
                // stored as its string form.
                _context.SubProtocol = value is BslUndefinedValue ? null : value.ToString();
            }
        }

        /// <summary>
        /// Интервал keep-alive в секундах
        /// </summary>
        [ContextProperty("KeepAlive", "")]
        public IValue KeepAlive
        {
            get
            {
                if (_context.KeepAliveInterval.HasValue)
                {
                    // The TimeSpan is reported as seconds in a decimal, so a 500 ms interval reads
                    // back as 0.5.
                    return BslNumericValue.Create((decimal)_context.KeepAliveInterval.Value.TotalSeconds);
                }
                else
                {
                    return BslUndefinedValue.Instance;
                }
            }
            set
            {
                if (value is BslUndefinedValue)
                {
                    _context.KeepAliveInterval = null;
                }
                else
                {
                    // Fractional seconds are kept: 1.5 becomes a 1500 ms interval. Undefined,
                    // handled above, clears the interval to null.
                    _context.KeepAliveInterval = TimeSpan.FromSeconds((double)value.AsNumber());
                }
            }
        }

        /// <summary>
        /// Включение сжатия
        /// </summary>
        [ContextProperty("ВключитьСжатие", "EnableCompression")]
        public IValue EnableCompression
        {
            get
            {
                return BslBooleanValue.Create(_context.DangerousEnableCompression);
            }
            set
            {
                _context.DangerousEnableCompression = value.AsBoolean();
            }
        }

        /// <summary>
        /// Отключение перехвата серверного контекста
        /// </summary>
        [ContextProperty("ОтключитьПерехватСерверногоКонтекста", "DisableServerContextTakeover")]
        public IValue DisableServerContextTakeover
        {
            get
            {
                return BslBooleanValue.Create(_context.DisableServerContextTakeover);
            }
            set
            {
                _context.DisableServerContextTakeover = value.AsBoolean();
            }
        }

        /// <summary>
        /// Максимальные биты окна для сжатия
        /// </summary>
        [ContextProperty("МаксимумWindowBits", "ServerMaxWindowBits")]
        public IValue ServerMaxWindowBits
        {
            get
            {
                return BslNumericValue.Create(_context.ServerMaxWindowBits);
            }
            set
            {
                // The cast drops the fractional part, so 12.7 is stored as 12.
                _context.ServerMaxWindowBits = (int)value.AsNumber();
            }
        }

        /// <summary>
        /// Получение внутреннего контекста для передачи в Accept
        /// </summary>
        internal WebSocketAcceptContext GetContext()
        {
            // Returns the held instance itself rather than a copy, so later property changes still
            // show through it.
            return _context;
        }
    }
}
