using System;
using System.ComponentModel;
using System.Reflection;
using DorroRio.Interfaces;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Use to specify item context for bindable properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ItemContextAttribute : Attribute, IItemContextInternal
    {
        /// <summary>
        /// Construct new item context attribute with required information.
        /// </summary>
        /// <param name="item">Specifies the known item for this property.</param>
        public ItemContextAttribute(String item)
        {
            // Null and empty are both rejected, so Item is never empty on this attribute.
            if (String.IsNullOrEmpty(item))
            {
                throw new ArgumentException("ItemContextAttribute requires a valid item number.", "item");
            }
            this.Item = item;
        }

        /// <summary>
        /// The item specified in the ItemContextAttribute.
        /// </summary>
        public String Item { get; private set; }

        /// <summary>
        /// The database specified in the ItemContextAttribute if specified or the DatabaseContextAttribute decorating the class.
        /// </summary>
        public String Database { get; set; }

        /// <summary>
        /// Gets the Item attribute for the specified property.
        /// </summary>
        /// <param name="memberInfo">Property to be reflected over for this attribute.</param>
        /// <returns><see cref="ItemContextAttribute"/> if specified, else <see langword="null"/></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static IItemContext GetPropertyContext(MemberInfo memberInfo)
        {
            IItemContextInternal itemContext = GetPropertyItemContextAttribute(memberInfo);
            //return if not specified
            if (itemContext == null) { return null; }
            // The class-level DatabaseContextAttribute fills in the database only when none was
            // given on the property.
            if (String.IsNullOrEmpty(itemContext.Database))
            {
                var databaseContext = memberInfo.DeclaringType.GetCustomAttribute<DatabaseContextAttribute>(true);
                if (databaseContext != null)
                {
                    // This writes to the attribute instance itself, so the filled-in database
                    // stays on the object that reflection returned.
                    itemContext.Database = databaseContext.Database;
                }
            }
            return itemContext;
        }

        private static IItemContextInternal GetPropertyItemContextAttribute(MemberInfo memberInfo)
        {
            // The explicit ItemContextAttribute takes precedence over any other attribute that
            // implements IItemContextInternal.
            var itemContextAttribute = memberInfo.GetCustomAttribute<ItemContextAttribute>(true);
            if(itemContextAttribute != null)
            {
                return itemContextAttribute;
            }
            //if ItemContext is not defined, check for any other attribute that implements the item context interface
            foreach (var attribute in memberInfo.GetCustomAttributes(true))
            {
                var attributeContext = attribute as IItemContextInternal;
                if (attributeContext != null)
                {
                    //if we find an attribute that specifies an item, use it
                    if (!String.IsNullOrEmpty(attributeContext.Item))
                    {
                        return attributeContext;
                    }
                }
            }
            return null;
        }
    }
}
