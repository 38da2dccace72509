using System;
using System.Collections.Generic;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SelsaRen.Common.Dependency
{
    /// <summary>
    /// Collects the names a statement references (tables, views, functions, procedures, types, XML schema
    /// collections, sequences, synonym targets, foreign key tables, a trigger's table), and the names it defines
    /// locally (aliases, common table expressions) that are not references.
    /// </summary>
    internal sealed class ReferenceFinder : TSqlFragmentVisitor
    {
        internal List<Reference> References { get; } = new List<Reference>();
        internal HashSet<string> LocalNames { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "inserted", "deleted" };

        public override void Visit(NamedTableReference node)
        {
            Add("o", ItemClass.Table, node.SchemaObject);
            if (node.Alias != null)
            {
                LocalNames.Add(node.Alias.Value);
            }
        }

        public override void Visit(SchemaObjectFunctionTableReference node)
        {
            Add("o", ItemClass.Function, node.SchemaObject);
        }

        /// <summary>schema.function(...): reported only when found, as column.method(...) looks the same.</summary>
        public override void Visit(FunctionCall node)
        {
            if (node.CallTarget is MultiPartIdentifierCallTarget target)
            {
                var name = new SchemaObjectName();
                foreach (Identifier identifier in target.MultiPartIdentifier.Identifiers)
                {
                    name.Identifiers.Add(identifier);
                }
                name.Identifiers.Add(node.FunctionName);
                Add("o", ItemClass.Function, name, true);
            }
        }

        public override void Visit(ExecutableProcedureReference node)
        {
            Add("o", ItemClass.StoredProcedure, node.ProcedureReference?.ProcedureReference?.Name);
        }

        public override void Visit(UserDataTypeReference node)
        {
            Add("t", ItemClass.DataType, node.Name);
        }

        public override void Visit(XmlDataTypeReference node)
        {
            Add("XmlSchemaCollection", ItemClass.XmlSchemaCollection, node.XmlSchemaCollection);
        }

        public override void Visit(ForeignKeyConstraintDefinition node)
        {
            Add("o", ItemClass.Table, node.ReferenceTableName);
        }

        public override void Visit(TriggerStatementBody node)
        {
            if (node.TriggerObject.TriggerScope == TriggerScope.Normal)
            {
                Add("o", ItemClass.Table, node.TriggerObject.Name);
            }
        }

        public override void Visit(CreateSynonymStatement node)
        {
            Add("o", ItemClass.Table, node.ForName);
        }

        public override void Visit(NextValueForExpression node)
        {
            Add("o", ItemClass.Sequence, node.SequenceName);
        }

        public override void Visit(CommonTableExpression node)
        {
            LocalNames.Add(node.ExpressionName.Value);
        }

        private void Add(string nameSpace, ItemClass guess, SchemaObjectName name, bool onlyIfFound = false)
        {
            if (name?.BaseIdentifier != null)
            {
                References.Add(new Reference { Namespace = nameSpace, Guess = guess, Name = name, OnlyIfFound = onlyIfFound });
            }
        }

        internal class Reference
        {
            /// <summary>Name space to look the name up in (see ClassInfo.Namespace).</summary>
            internal string Namespace;
            /// <summary>Class of an object that is not found.</summary>
            internal ItemClass Guess;
            internal SchemaObjectName Name;
            internal bool OnlyIfFound;
        }
    }
}
