// Plain stand-in for the script engine's types that the context classes use; the engine itself is not rebuilt here.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using OneScript.Contexts;
using ScriptEngine.Machine;

namespace OneScript.Contexts
{
    public class ContextClassAttribute : Attribute
    {
        /// <summary>
        /// The name and alias are dropped in this stub, unlike OneScript's attribute, which keeps
        /// them so the class can be registered under them.
        /// </summary>
        public ContextClassAttribute(string name, string alias)
        {
        }
    }

    public class ContextPropertyAttribute : Attribute
    {
        public ContextPropertyAttribute(string name, string alias)
        {
            Name = name;
            Alias = alias;
        }

        public string Name { get; }

        public string Alias { get; }
    }
}

namespace ScriptEngine.Machine
{
    public interface IValue
    {
        decimal AsNumber() => throw new InvalidCastException();

        bool AsBoolean() => throw new InvalidCastException();
    }
}

namespace ScriptEngine.Machine.Contexts
{
    public abstract class AutoContext<T> where T : AutoContext<T>
    {
        // Sets a property by the name or alias of its [ContextProperty], ignoring case; an unknown name throws.
        public void SetPropertyValue(string name, IValue value)
        {
            typeof(T).GetProperties().First(p => p.GetCustomAttribute<ContextPropertyAttribute>() is { } a
                && (string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(a.Alias, name, StringComparison.OrdinalIgnoreCase)))
                .SetValue(this, value);
        }
    }
}

namespace OneScript.Values
{
    public sealed class BslUndefinedValue : IValue
    {
        public static readonly BslUndefinedValue Instance = new BslUndefinedValue();

        public override string ToString() => "";
    }

    public sealed class BslStringValue : IValue
    {
        private readonly string _value;

        private BslStringValue(string value) => _value = value;

        public static BslStringValue Create(string value) => new BslStringValue(value);

        public decimal AsNumber() => decimal.Parse(_value, CultureInfo.InvariantCulture);

        public bool AsBoolean() => bool.Parse(_value);

        public override string ToString() => _value;
    }

    public sealed class BslNumericValue : IValue
    {
        private readonly decimal _value;

        private BslNumericValue(decimal value) => _value = value;

        public static BslNumericValue Create(decimal value) => new BslNumericValue(value);

        public decimal AsNumber() => _value;

        public bool AsBoolean() => _value != 0;

        public override string ToString() => _value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class BslBooleanValue : IValue
    {
        private readonly bool _value;

        private BslBooleanValue(bool value) => _value = value;

        public static BslBooleanValue Create(bool value) => new BslBooleanValue(value);

        public decimal AsNumber() => _value ? 1 : 0;

        public bool AsBoolean() => _value;
    }
}
