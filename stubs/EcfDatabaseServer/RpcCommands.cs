// Stand-in for the system's database server: RPC and BulkRPC, which run M code in the client's server process. The
// stand-in runs a small part of M: the commands SET, WRITE, QUIT and DO; strings, numbers, local and global variables,
// the operators _ + and -, $GET and extrinsic functions ($$label^routine). Its
// globals and routines come from the data set; locals live as long as the client's connection. What the code writes
// is the result; anything else is refused with the M error the real server gives (<SYNTAX>, <UNDEFINED>, ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer
    {
        private sealed partial class Session
        {
            private readonly Dictionary<string, string> _locals = new Dictionary<string, string>(StringComparer.Ordinal);

            /// <summary>
            /// An RPC carries its code in Request; a BulkRPC its entry point, then its arguments, which fill the empty
            /// parentheses the entry point ends with. The result goes back as one value named Result, encrypted
            /// for a secure BulkRPC.
            /// </summary>
            private void AnswerRpc(Request request)
            {
                string code;
                if (request.Type == 4)
                {
                    request.Properties.TryGetValue("Request", out code);
                }
                else
                {
                    List<string> arguments = ReadBulkArguments(request);
                    code = arguments.Count == 0 ? string.Empty : arguments[0];
                    if (arguments.Count > 1 && code.EndsWith("()", StringComparison.Ordinal))
                    {
                        code = code.Substring(0, code.Length - 1) + string.Join(",", arguments.Skip(1).Select(a => "\"" + a.Replace("\"", "\"\"") + "\"")) + ")";
                    }
                }

                var output = new StringBuilder();
                try
                {
                    lock (_data.Globals)
                    {
                        new MProcess(_data, _locals, output).Run(code ?? string.Empty);
                    }
                }
                catch (MError error)
                {
                    WriteError(error.Message);
                    return;
                }

                _encryptReply = false;
                WriteResponse(new[] { ("Result", request.Type == 7 ? Crypt().Encrypt(output.ToString()) : output.ToString()) });
            }

            /// <summary>
            /// The entries of a BulkRPC's packets: a length, a flag (1 continues the entry before) and the text, each
            /// encrypted on its own in a secure call (7). The first (1) of the old form (3) sends the entry point first,
            /// after a body type byte.
            /// </summary>
            private List<string> ReadBulkArguments(Request request)
            {
                var arguments = new List<string>();
                foreach (byte[] packet in request.Packets)
                {
                    int pos = 0;
                    if (request.Type == 3 && arguments.Count == 0)
                    {
                        int codeLength = packet[1] | (packet[2] << 8);
                        arguments.Add(Windows1252.GetString(packet, 3, codeLength));
                        pos = 3 + codeLength;
                    }

                    while (pos + 2 < packet.Length)
                    {
                        int length = packet[pos] | (packet[pos + 1] << 8);
                        string text = Windows1252.GetString(packet, pos + 3, length);
                        text = request.Type == 7 && text.Length > 0 ? Crypt().Decrypt(text) : text;
                        if (packet[pos + 2] == 0 || arguments.Count == 0)
                        {
                            arguments.Add(text);
                        }
                        else
                        {
                            arguments[arguments.Count - 1] += text;
                        }

                        pos += 3 + length;
                    }
                }

                return arguments;
            }
        }
    }

    /// <summary>An M error: its text starts with the error's name in angle brackets.</summary>
    public sealed class MError : Exception
    {
        public MError(string name, string detail) : base("<" + name + ">" + (string.IsNullOrEmpty(detail) ? string.Empty : " " + detail))
        {
        }
    }

    /// <summary>Runs M code against the data set's globals and routines and one connection's locals.</summary>
    public sealed class MProcess
    {
        private readonly DataSet _data;
        private readonly Dictionary<string, string> _locals;
        private readonly StringBuilder _output;
        private string _text;
        private int _pos;
        private string _quitValue;
        private int _depth;

        public MProcess(DataSet data, Dictionary<string, string> locals, StringBuilder output)
        {
            _data = data;
            _locals = locals;
            _output = output;
        }

        /// <summary>A variable reference written in the data set, in the form variables are kept by.</summary>
        public static string Key(string reference)
        {
            return new MProcess(null, null, null) { _text = reference }.Reference(out bool _);
        }

        /// <summary>Runs one line of commands; true when it ended with QUIT.</summary>
        public bool Run(string line)
        {
            string savedText = _text;
            int savedPos = _pos;
            _text = line;
            _pos = 0;
            try
            {
                while (true)
                {
                    while (_pos < _text.Length && _text[_pos] == ' ')
                    {
                        _pos++;
                    }

                    if (_pos >= _text.Length || _text[_pos] == ';')
                    {
                        return false;
                    }

                    int start = _pos;
                    while (_pos < _text.Length && char.IsLetter(_text[_pos]))
                    {
                        _pos++;
                    }

                    string command = _text.Substring(start, _pos - start).ToUpperInvariant();
                    bool hasArguments = _pos < _text.Length && _text[_pos] == ' ' && _pos + 1 < _text.Length && _text[_pos + 1] != ' ';
                    if (_pos < _text.Length && _text[_pos] != ' ')
                    {
                        throw new MError("SYNTAX", _text);
                    }

                    _pos++;
                    switch (command)
                    {
                        case "S":
                        case "SET":
                            do
                            {
                                string target = Reference(out bool global);
                                Expect('=');
                                Store(target, global, Expression());
                            }
                            while (Take(','));
                            break;
                        case "W":
                        case "WRITE":
                            do
                            {
                                if (Take('!'))
                                {
                                    _output.Append("\r\n");
                                }
                                else
                                {
                                    _output.Append(Expression());
                                }
                            }
                            while (Take(','));
                            break;
                        case "Q":
                        case "QUIT":
                            _quitValue = hasArguments ? Expression() : null;
                            return true;
                        case "D":
                        case "DO":
                            do
                            {
                                Call(false);
                            }
                            while (Take(','));
                            break;
                        default:
                            throw new MError("COMMAND", command);
                    }

                    if (_pos < _text.Length && _text[_pos] != ' ')
                    {
                        throw new MError("SYNTAX", _text);
                    }
                }
            }
            finally
            {
                _text = savedText;
                _pos = savedPos;
            }
        }

        /// <summary>label^routine(arguments): runs the routine's lines from the label on up to a QUIT, the formal
        /// parameters set to the arguments (their earlier values come back afterwards).</summary>
        private string Call(bool extrinsic)
        {
            string label = Name(), routine = null;
            if (Take('^'))
            {
                routine = Name();
            }

            var arguments = new List<string>();
            if (Take('('))
            {
                if (!Take(')'))
                {
                    do
                    {
                        arguments.Add(Expression());
                    }
                    while (Take(','));
                    Expect(')');
                }
            }

            if (routine == null || !_data.Routines.TryGetValue(routine, out List<string> lines))
            {
                throw new MError("NOROUTINE", "*" + (routine ?? label));
            }

            int index = lines.FindIndex(l => l.Split(' ', '(')[0] == label);
            if (index < 0)
            {
                throw new MError("NOLINE", label + "^" + routine);
            }

            string head = lines[index].Split(' ')[0];
            string[] formals = head.Contains("(") ? head.Substring(head.IndexOf('(') + 1).TrimEnd(')').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            if (arguments.Count > formals.Length || ++_depth > 100)
            {
                _depth = Math.Min(_depth, 100);
                throw new MError(arguments.Count > formals.Length ? "PARAMETER" : "FRAMESTACK", label + "^" + routine);
            }

            var saved = formals.ToDictionary(f => f, f => _locals.TryGetValue(f, out string v) ? v : null);
            try
            {
                foreach (string formal in formals)
                {
                    _locals.Remove(formal);
                }

                for (int i = 0; i < arguments.Count; i++)
                {
                    _locals[formals[i]] = arguments[i];
                }

                _quitValue = null;
                for (int i = index; i < lines.Count && !Run(lines[i].Substring(i == index ? head.Length : lines[i].IndexOf(' ') + 1)); i++)
                {
                }

                if (extrinsic && _quitValue == null)
                {
                    throw new MError("NOLINE", label + "^" + routine + " quit without a value");
                }

                return _quitValue;
            }
            finally
            {
                _depth--;
                foreach (KeyValuePair<string, string> formal in saved)
                {
                    if (formal.Value == null)
                    {
                        _locals.Remove(formal.Key);
                    }
                    else
                    {
                        _locals[formal.Key] = formal.Value;
                    }
                }
            }
        }

        private string Expression()
        {
            string value = Term();
            while (_pos < _text.Length && "_+-".IndexOf(_text[_pos]) >= 0)
            {
                char op = _text[_pos++];
                string right = Term();
                value = op == '_' ? value + right : Canonic(op == '+' ? Number(value) + Number(right) : Number(value) - Number(right));
            }

            return value;
        }

        private string Term()
        {
            if (_pos >= _text.Length)
            {
                throw new MError("SYNTAX", _text);
            }

            char c = _text[_pos];
            if (c == '"')
            {
                var text = new StringBuilder();
                while (true)
                {
                    int end = _text.IndexOf('"', _pos + 1);
                    if (end < 0)
                    {
                        throw new MError("SYNTAX", _text);
                    }

                    text.Append(_text, _pos + 1, end - _pos - 1);
                    _pos = end + 1;
                    if (_pos < _text.Length && _text[_pos] == '"')
                    {
                        text.Append('"');
                        continue;
                    }

                    return text.ToString();
                }
            }

            if (char.IsDigit(c) || c == '.')
            {
                int start = _pos;
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                {
                    _pos++;
                }

                return Canonic(Number(_text.Substring(start, _pos - start)));
            }

            if (_text.Substring(_pos).StartsWith("$$", StringComparison.Ordinal))
            {
                _pos += 2;
                return Call(true);
            }

            if (Take('$'))
            {
                return Function(Name().ToUpperInvariant());
            }

            string reference = Reference(out bool global);
            string value = Fetch(reference, global);
            if (value == null)
            {
                throw new MError("UNDEFINED", "*" + reference);
            }

            return value;
        }

        private string Function(string name)
        {
            if (name != "G" && name != "GET")
            {
                throw new MError("FUNCTION", "$" + name);
            }

            Expect('(');
            string reference = Reference(out bool global);
            string fallback = Take(',') ? Expression() : string.Empty;
            Expect(')');
            return Fetch(reference, global) ?? fallback;
        }

        /// <summary>A variable reference, name and subscripts: ^NAME("a",1) or X.</summary>
        private string Reference(out bool global)
        {
            global = Take('^');
            string name = Name();
            if (!Take('('))
            {
                return (global ? "^" : string.Empty) + name;
            }

            var subscripts = new List<string>();
            do
            {
                string subscript = Expression();
                if (subscript.Length == 0)
                {
                    throw new MError("SUBSCRIPT", name);
                }

                subscripts.Add("\"" + subscript.Replace("\"", "\"\"") + "\"");
            }
            while (Take(','));
            Expect(')');
            return (global ? "^" : string.Empty) + name + "(" + string.Join(",", subscripts) + ")";
        }

        private string Fetch(string reference, bool global)
        {
            Dictionary<string, string> store = global ? _data.Globals : _locals;
            return store.TryGetValue(reference, out string value) ? value : null;
        }

        private void Store(string reference, bool global, string value)
        {
            (global ? _data.Globals : _locals)[reference] = value;
        }

        private string Name()
        {
            int start = _pos;
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || (_text[_pos] == '%' && _pos == start)))
            {
                _pos++;
            }

            if (_pos == start)
            {
                throw new MError("SYNTAX", _text);
            }

            return _text.Substring(start, _pos - start);
        }

        private bool Take(char c)
        {
            if (_pos < _text.Length && _text[_pos] == c)
            {
                _pos++;
                return true;
            }

            return false;
        }

        private void Expect(char c)
        {
            if (!Take(c))
            {
                throw new MError("SYNTAX", _text);
            }
        }

        /// <summary>The number a string stands for: its longest numeric start, else 0.</summary>
        private static decimal Number(string text)
        {
            int length = 0;
            while (length < text.Length && (char.IsDigit(text[length]) || (text[length] == '.' && text.IndexOf('.') == length) || (length == 0 && (text[0] == '-' || text[0] == '+'))))
            {
                length++;
            }

            decimal.TryParse(text.Substring(0, length), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number);
            return number;
        }

        private static string Canonic(decimal number)
        {
            return number.ToString("0.##########", CultureInfo.InvariantCulture);
        }
    }
}
