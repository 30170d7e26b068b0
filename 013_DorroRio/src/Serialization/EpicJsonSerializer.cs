/*
 * Writes an object graph as JSON text, leaving it to derived classes to decide which types are
 * allowed and which members of a class are written. Every public Serialize overload first builds
 * the whole text in a StringBuilder, then returns it or copies it to a stream or writer.
 * SerializeValue dispatches on the runtime type: scalars are written directly, dictionaries and
 * other enumerables become arrays, and any other object becomes a JSON object through
 * SerializeObjectAsClass and SerializeObjectMember, which call back into SerializeValue. A stack
 * of the objects currently being written is used to detect cycles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using DorroRio.Diagnostics;
using DorroRio.Extensions;

namespace DorroRio.Serialization
{
    public abstract class EpicJsonSerializer
    {
        /// <summary>
        /// When true, objects are written without the "__type" entry.
        /// </summary>
        private bool _skipTypeHints;

        protected abstract bool IsTypeSerializable(Type type);
        protected abstract IEnumerable<MemberSerializationInfo> GetSerializableMembers(Type type, MemberSerializationInfo memberSerializationInfo);

        protected EpicJsonSerializer() : this(false)
        {
        }

        protected EpicJsonSerializer(bool skipTypeHints)
        {
            _skipTypeHints = skipTypeHints;
        }

        public string Serialize(object o)
        {
            StringBuilder sb = new StringBuilder();
            Serialize(sb, o);
            return sb.ToString();
        }

        public void Serialize(System.IO.Stream stream, object o)
        {
            StringBuilder sb = new StringBuilder();
            Serialize(sb, o);
            // The bytes are UTF-8 without a byte order mark, and they are written from the
            // stream's current position; the stream is neither flushed nor closed.
            var bytes = Encoding.UTF8.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Serialize(System.IO.TextWriter textWriter, object o)
        {
            StringBuilder sb = new StringBuilder();
            Serialize(sb, o);
            textWriter.Write(sb);    
        }

        public void Serialize(StringBuilder sb, object o)
        {
            // Any failure during the walk, such as a circular reference or an unsupported type,
            // reaches the caller as an InvalidOperationException with the original as its inner
            // exception. Text already appended to sb stays there.
            using (var trace = Diagnostics.TraceWriter.StartBlock(typeof(EpicJsonSerializer), "Serialize"))
            {
                try
                {
                    SerializeValue(o, sb, null);
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("Error serializing object.", e);
                }
            }
        }

        private void SerializeValue(object value, StringBuilder sb, Stack<object> stack)
        {
            if (value == null)
            {
                sb.Append("null");
                return;
            }

            Type type = value.GetType();
            // A char goes through the same JSON string writer as a string. float and double use
            // the invariant culture, so 1.5 is written with a dot in every culture; other
            // primitives such as int use plain ToString.
            if (type.IsPrimitive)
            {
                if (type == typeof(char))
                {
                    sb.AppendJsonValue(value.ToString());
                }
                else if (type == typeof(bool))
                {
                    sb.Append((bool)value ? "true" : "false");
                }
                else if (type == typeof(float))
                {
                    sb.Append(((float)value).ToString(CultureInfo.InvariantCulture));
                }
                else if (type == typeof(double))
                {
                    sb.Append(((double)value).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    sb.Append(value.ToString());
                }
                return;
            }
            else if (type == typeof(decimal))
            {
                //No difference between decimal and double except to note that decimals cannot be expressed in scientific notation whereas doubles can.
                sb.Append(((decimal)value).ToString(CultureInfo.InvariantCulture));
                return;
            }

            if (type == typeof(string))
            {
                sb.AppendJsonValue((string)value);
                return;
            }

            // An enum is written as its underlying number, so a value whose underlying int is 2 is
            // written as 2, not as its name.
            if (type.IsEnum)
            {
                sb.Append(Convert.ChangeType(value, Enum.GetUnderlyingType(type)));
                return;
            }

            if(type == typeof(DateTime))
            {
                sb.Append(((DateTime)value).ToJavascriptNewDate());
                return;
            }

            // The stack is created at the first compound value and holds only the objects on the
            // current path. An object reached twice through sibling members is therefore written
            // twice, while an object that contains itself further down raises an error.
            if (stack == null)
            {
                stack = new Stack<object>();
            }
            else if (StackContains(stack, value))
            {
                throw new Exception("Circular reference to: " + type.FullName + " = " + value.ToString());
            }

            // The type check comes after the cycle check and before the push, so a rejected type
            // never enters the stack.
            if (!IsTypeSerializable(type))
                throw new Exception("Type cannot be serialized: " + type.FullName);

            // The finally block pops this value on every exit, including returns and exceptions,
            // which keeps the stack equal to the current path.
            stack.Push(value);
            try
            {
                // Dictionaries are tested before IEnumerable because every IDictionary is also
                // enumerable. A dictionary holding "a" mapped to 1 is written as
                // [{"Key":"a","Value":1}]. Strings never reach this point because they were
                // handled above.
                IDictionary dictValue = value as IDictionary;
                if (dictValue != null)
                {
                    SerializeObjectAsDictionaryInefficiently(dictValue, stack, sb);
                    return;
                }

                IEnumerable enumValue = value as IEnumerable;
                if (enumValue != null)
                {
                   SerializeObjectAsEnumerable(enumValue, stack, sb);
                    return;
                }

                //not null, dictionary, or enumeravle
                SerializeObjectAsClass(value, sb, stack);
            }
            finally
            {
                stack.Pop();
            }
        }

        private void SerializeObjectAsClass(object value, StringBuilder sb, Stack<object> stack)
        {
            sb.Append("{");
                
            bool first = true;
            // If a type hint exists it becomes the first property, and first turns false so that
            // the next member is preceded by a comma.
            if (!_skipTypeHints)
            {
                var typeInfo = SerializableTypeInfo.GetTypeInfo(value);
                string clientTypeHint = typeInfo.ClientTypeHint;
                if (!string.IsNullOrEmpty(clientTypeHint))
                {
                    sb.Append("\"__type\":\"");
                    sb.Append(clientTypeHint);
                    sb.Append("\"");
                    first = false;
                }
            }
            // One info object is passed to GetSerializableMembers, which may refill it for each
            // member it yields. SerializeObjectMember reads it before the enumeration moves on, so
            // the loop variable itself is not needed.
            var memberSerializationInfo = new MemberSerializationInfo();
            foreach (var p in GetSerializableMembers(value.GetType(), memberSerializationInfo))
            {
                SerializeObjectMember(value, sb, memberSerializationInfo, stack, ref first);
            }

            sb.Append("}");
        }

        /// <summary>
        /// first is shared by reference with the caller so that commas go only between members that
        /// are actually written, never before skipped ones.
        /// </summary>
        private void SerializeObjectMember(object value, StringBuilder sb, MemberSerializationInfo memberSerializationInfo, Stack<object> stack, ref bool first)
        {
            //null member should not be serialized unless data is specifically marked as so.
            MemberInfo member = memberSerializationInfo.MemberInfo;
            object memberValue = null;
            try
            {

                PropertyInfo propertyInfo = member as PropertyInfo;
                if (propertyInfo != null)
                {
                    memberValue = propertyInfo.GetValue(value, null);
                }
                else
                {
                    FieldInfo fieldInfo = (FieldInfo)member;
                    memberValue = fieldInfo.GetValue(value);
                }
                // A member that refers back to its own owner is left out silently instead of
                // raising the circular reference error.
                if (memberValue == value)
                {//circular reference
                    return;
                }
            }
            catch (Exception e)
            {
                // Reflection failures, such as a property getter that throws, are wrapped with the
                // member's name.
                throw new Exception("Exception serializing member: " + member.Name, e);
            }

            //if we should not emit the default value, make sure it is not the default value.
            if (!memberSerializationInfo.EmitDefaultValue)
            {
                // With EmitDefaultValue false, null members are skipped, and value-type members
                // are compared with a new default instance, so an int 0 or a bool false is left
                // out.
                if (memberValue == null)
                    return;
                Type memberType = memberSerializationInfo.Type;
                if (memberType.IsValueType && memberValue.Equals(Activator.CreateInstance(memberType)))
                    return;
            }

            if (first)
            {
                first = false;
            }
            else
            {
                sb.Append(",");
            }

            sb.Append("\"");
            sb.Append(memberSerializationInfo.Name);
            sb.Append("\":");

            SerializeValue(memberValue, sb, stack);
        }

        /// <summary>
        /// Carries one member's JSON name, declared type, reflection handle and default-value rule
        /// from GetSerializableMembers to SerializeObjectMember.
        /// </summary>
        protected class MemberSerializationInfo
        {
            public MemberSerializationInfo()
            {
            }
            public string Name { get; set; }

            public Type Type { get; set; }

            public MemberInfo MemberInfo { get; set; }

            public bool EmitDefaultValue { get; set; }
        }

        /// <summary>
        /// Writes a dictionary as a single JSON object, with each key and value written by
        /// SerializeValue and joined by a colon.
        /// </summary>
        private void SerializeObjectAsDictionary(IDictionary value, Stack<object> stack, StringBuilder sb)
        {
            sb.Append("{");
            bool first = true;
            foreach (DictionaryEntry pair in value)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(",");
                }
                SerializeValue(pair.Key, sb, stack);
                sb.Append(":");
                SerializeValue(pair.Value, sb, stack);
            }
            sb.Append("}");
        }

        private void SerializeObjectAsDictionaryInefficiently(IDictionary value, Stack<object> stack, StringBuilder sb)
        {
            sb.Append("[");
            bool first = true;
            foreach (DictionaryEntry pair in value)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(",");
                }

                sb.Append("{\"Key\":");
                SerializeValue(pair.Key, sb, stack);
                sb.Append(",\"Value\":");
                SerializeValue(pair.Value, sb, stack);
                sb.Append("}");
            }
            sb.Append("]");
        }

        private void SerializeObjectAsEnumerable(IEnumerable value, Stack<object> stack, StringBuilder sb)
        {
            sb.Append("[");
            bool first = true;
            foreach (var o in value)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(",");
                }

                SerializeValue(o, sb, stack);
            }
            sb.Append("]");
        }

        /// <summary>
        /// Compares by reference, so an object that is equal to an ancestor but distinct from it is
        /// not treated as a cycle. The scan is linear in the depth of the current path.
        /// </summary>
        private bool StackContains(Stack<object> stack, object item)
        {
            foreach (object o in stack)
            {
                if (o == item)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
