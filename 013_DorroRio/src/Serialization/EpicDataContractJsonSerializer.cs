/*
 * Supplies the data-contract rules for EpicJsonSerializer, deciding which types may be written and
 * which members of a class become JSON properties. A member is written only if it carries
 * DataMemberAttribute, is a readable non-indexed property or a field, has a serializable type and
 * lacks ScriptIgnoreAttribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using DorroRio.Extensions;

namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class EpicDataContractJsonSerializer : EpicJsonSerializer
    {
        /// <summary>
        /// Null when System.Web.Extensions cannot be loaded, because GetType is called with
        /// throwOnError false; the ScriptIgnore check is then skipped.
        /// </summary>
        static readonly Type s_scriptIgnoreAttrType;

        static EpicDataContractJsonSerializer()
        {
            //Allows members marked with ScriptIgnoreAttribute not to be serialized:
            s_scriptIgnoreAttrType = Type.GetType("System.Web.Script.Serialization.ScriptIgnoreAttribute, System.Web.Extensions", false);
        }

        public EpicDataContractJsonSerializer()
            : this(false)
        {
        }

        /// <summary>
        /// Passing true for skipTypeHint leaves the "__type" entry out of serialized objects.
        /// </summary>
        public EpicDataContractJsonSerializer(bool skipTypeHint)
            : base(skipTypeHint)
        {
        }

        protected override bool IsTypeSerializable(Type type)
        {
            if (type == null)
                return false;

            // A nullable type is judged by its underlying type. int? is accepted at once, while
            // DateTime? or a nullable enum falls through to the checks below.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = type.GetGenericArguments()[0];
                if (type.IsPrimitive)
                    return true;
            }

            if (type.IsPrimitive || type == typeof(string)|| type == typeof(DateTime))
                return true;

            // Structs or classes marked with the DataContractAttribute are serializable
            object[] dataContractAttributes = type.GetCustomAttributes(typeof(System.Runtime.Serialization.DataContractAttribute), false);
            // Only an attribute declared on the type itself counts, because inherit is false.
            if ((dataContractAttributes != null) && (dataContractAttributes.Length == 1))
            {
                DataContractAttribute dataContractAttribute = (DataContractAttribute)dataContractAttributes[0];
                return true;
            }
            //Enums are serializable
            if (type.IsEnum || typeof(IEnumerable).IsAssignableFrom(type))
            {
                return true;
            }

            return false;
        }

        protected override IEnumerable<EpicJsonSerializer.MemberSerializationInfo> GetSerializableMembers(Type type, EpicJsonSerializer.MemberSerializationInfo memberSerializationInfo)
        {
            // GetMembers also returns methods and other kinds of member, but only fields and
            // properties can carry DataMemberAttribute, so the cast to FieldInfo below only ever
            // sees fields.
            foreach (MemberInfo memberInfo in type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
            {
                object[] dataMemberAttributes = memberInfo.GetCustomAttributes(typeof(DataMemberAttribute), false);
                if (dataMemberAttributes.Length <= 0)
                    continue;

                //Don't serialize members marked with ScriptIgnoreAttribute
                if (s_scriptIgnoreAttrType != null)
                {
                    var attrs = memberInfo.GetCustomAttributes(s_scriptIgnoreAttrType, false);
                    if (attrs.Length > 0)
                        continue;
                }
                Type memberType;
                PropertyInfo propertyInfo = memberInfo as PropertyInfo;
                if (propertyInfo != null)
                {
                    // Write-only properties and indexers cannot be read without arguments, so they
                    // are skipped.
                    if (!propertyInfo.CanRead)
                        continue;
                    var indexParameters = propertyInfo.GetIndexParameters();
                    if (indexParameters != null && indexParameters.Length > 0)
                        continue;
                    memberType = propertyInfo.PropertyType;
                }
                else
                {
                    FieldInfo fieldInfo = (FieldInfo)memberInfo;
                    memberType = fieldInfo.FieldType;
                }

                if (!this.IsTypeSerializable(memberType))
                    continue;

                var dataMemberAttribute = (DataMemberAttribute)dataMemberAttributes[0];
                // When the caller passes an info object, that same instance is overwritten and
                // yielded for every member, so each result must be used before the next one is
                // requested. When the caller passes null, each member gets a fresh instance.
                var info = memberSerializationInfo ?? new MemberSerializationInfo();
                info.Type = memberType;
                info.MemberInfo = memberInfo;
                // The contract name takes precedence over the member name; for example, DataMember
                // with Name "id" on a property UserId gives "id".
                info.Name = string.IsNullOrEmpty(dataMemberAttribute.Name) ? memberInfo.Name : dataMemberAttribute.Name;
                info.EmitDefaultValue = dataMemberAttribute.EmitDefaultValue;
                yield return info;
            }
        }
    }
}
