using SelsaRen.Common.Dependency;
using SelsaRen.Common.Scripting;
using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Build.Core
{
    internal partial class Catalog
    {
        /// <summary>
        /// Sets the creation order of every loaded object (<see cref="SqlObject.Order"/>): first the objects the
        /// dependency order does not hold, in load order, then the parser's creation order with each partition
        /// scheme right after its partition function. Without a parse of the scripts the loaded objects are parsed.
        /// </summary>
        private void InvestigateObjectsOrder()
        {
            ServerParser parser = m_parser;
            if (parser is null)
            {
                parser = new ServerParser();
                parser.ConnectToDatabases(new IScripting[] { Scripting });
                parser.ParseDatabase(Scripting.Description.Name);
            }

            OrderItemSet result = parser.EstablishCreationOrder(new CreationOrderOptions { ForObjects = parser.GetAllParsedObjects().ToArray() }, null);
            FixWrongPartitionSchemaOrder(result);

            var ordered = new List<SqlObject>();
            var placed = new HashSet<SqlObject>();
            foreach (OrderItem item in result)
            {
                SqlObject obj = Scripting.GetObject(ItemClassToSqlObjClass(item.ObjectType), item.SchemaName, item.ObjectName);
                if (obj != null && placed.Add(obj))
                {
                    ordered.Add(obj);
                }
            }

            long order = 0;
            foreach (SqlObject obj in Scripting.Objects.Where(o => !placed.Contains(o)).Concat(ordered))
            {
                obj.Order = order++;
            }
        }
    }
}
