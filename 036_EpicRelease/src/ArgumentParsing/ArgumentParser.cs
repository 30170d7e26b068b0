using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Epic.Release.ArgumentParsing
{
	/// <summary>
	/// Parses a command line of flags named by the members of TFlags (case ignored), each written after one of the
	/// prefixes. A flag whose member carries [ArgumentDefinition] takes the next token as its value, read by that
	/// definition; an optional definition's value may be left out. Unknown flags, stray values, repeated flags and
	/// missing values throw ArgumentParsingException. The validator, if any, then checks the whole.
	/// </summary>
	public class ArgumentParser<TFlags> where TFlags : struct
	{
		private readonly IReadOnlyList<string> _flagPrefixes;
		private readonly Action<IParsedArguments> _validate;

		public ArgumentParser(IEnumerable<string> flagPrefixes) : this(flagPrefixes, null)
		{
		}

		public ArgumentParser(IEnumerable<string> flagPrefixes, Action<IParsedArguments> validate)
		{
			if (!typeof(TFlags).IsEnum)
			{
				throw new ArgumentException(typeof(TFlags).FullName + " is not an enum.");
			}

			_flagPrefixes = (flagPrefixes ?? throw new ArgumentNullException(nameof(flagPrefixes)))
				.OrderByDescending(p => p.Length).ToList();
			_validate = validate;
		}

		public IParsedArguments Parse(string[] args)
		{
			var result = new ParsedArguments();
			args = args ?? new string[0];

			for (int i = 0; i < args.Length; i++)
			{
				if (!TryGetFlag(args[i], out TFlags flag))
				{
					throw new ArgumentParsingException("Unexpected argument \"" + args[i] + "\".");
				}

				string name = flag.ToString();
				if (result.Contains(name))
				{
					throw new ArgumentParsingException("The flag " + name + " is given more than once.");
				}

				IArgumentDefinition definition = GetDefinition(flag);
				if (definition == null)
				{
					result.Add((Enum)(object)flag, null);
					continue;
				}

				bool hasValue = i + 1 < args.Length && !TryGetFlag(args[i + 1], out _);
				object value;
				if (hasValue)
				{
					value = definition.ParseArgument(args[++i]);
				}
				else if (definition is IOptionalArgumentDefinition optional)
				{
					value = optional.DefaultValue;
				}
				else
				{
					throw new ArgumentParsingException("The flag " + name + " needs a value: " + definition.Description + ".");
				}

				result.Add((Enum)(object)flag, value);
			}

			_validate?.Invoke(result);
			return result;
		}

		private bool TryGetFlag(string token, out TFlags flag)
		{
			flag = default;
			string prefix = token == null ? null : _flagPrefixes.FirstOrDefault(p => token.StartsWith(p, StringComparison.Ordinal));
			if (prefix == null)
			{
				return false;
			}

			string name = token.Substring(prefix.Length);
			string member = Enum.GetNames(typeof(TFlags)).FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
			if (member == null)
			{
				return false;
			}

			flag = (TFlags)Enum.Parse(typeof(TFlags), member);
			return true;
		}

		private static IArgumentDefinition GetDefinition(TFlags flag)
		{
			var attribute = typeof(TFlags).GetField(flag.ToString(), BindingFlags.Public | BindingFlags.Static)
				?.GetCustomAttribute<ArgumentDefinitionAttribute>();
			return attribute == null ? null : (IArgumentDefinition)Activator.CreateInstance(attribute.DefinitionType, true);
		}

		private sealed class ParsedArguments : IParsedArguments
		{
			private readonly HashSet<Enum> _flags = new HashSet<Enum>();
			private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

			public bool Contains(string name) => _flags.Any(f => string.Equals(f.ToString(), name, StringComparison.OrdinalIgnoreCase));

			public void Add(Enum flag, object value)
			{
				_flags.Add(flag);
				if (value != null)
				{
					_values[flag.ToString()] = value;
				}
			}

			public bool HasFlag(Enum flag) => _flags.Contains(flag);

			public bool TryGet<T>(string flagName, out T value)
			{
				if (flagName != null && _values.TryGetValue(flagName, out object stored) && stored is T typed)
				{
					value = typed;
					return true;
				}

				value = default;
				return false;
			}

			public bool TryGet<T>(Enum flag, out T value) => TryGet(flag?.ToString(), out value);
		}
	}
}
