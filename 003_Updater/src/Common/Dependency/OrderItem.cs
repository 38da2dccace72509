using System.Collections.Generic;

namespace SelsaRen.Common.Dependency
{
    /// <summary>
    /// An object named by class, schema and name.
    /// </summary>
    public class OrderItem
    {
        internal OrderItem(ItemClass objectType, string schemaName, string objectName)
        {
            ObjectType = objectType;
            SchemaName = schemaName;
            ObjectName = objectName;
            Key = ((int)objectType + "|" + schemaName + "|" + objectName).ToLowerInvariant();
        }

        public ItemClass ObjectType { get; }
        /// <summary>Null for an object outside schemas (user, role, schema...).</summary>
        public string SchemaName { get; }
        public string ObjectName { get; }

        internal string Key { get; }
    }

    /// <summary>
    /// A parsed object (or a reference of one) and the objects it references.
    /// </summary>
    public class ParsedItem : OrderItem
    {
        internal ParsedItem(ItemClass objectType, string schemaName, string objectName, bool isSystemObject = false)
            : base(objectType, schemaName, objectName)
        {
            IsSystemObject = isSystemObject;
        }

        public bool IsSystemObject { get; }
        public List<ParsedItem> Dependencies { get; } = new List<ParsedItem>();
    }

    /// <summary>
    /// Objects in creation order.
    /// </summary>
    public class OrderItemSet : List<OrderItem>
    {
    }

    /// <summary>
    /// Which objects <see cref="ServerParser.EstablishCreationOrder"/> orders (all parsed ones when unset), and in which direction.
    /// </summary>
    public class CreationOrderOptions
    {
        public ParsedItem[] ForObjects { get; set; }
        public ItemClass[] ForObjectsClasses { get; set; }
        /// <summary>Dependents first (the drop order).</summary>
        public bool ReverseOrder { get; set; }
    }
}
