// Stands in for SQL Server: the expressions, conditions and queries it answers from the kept databases and objects
// (SERVERPROPERTY, @@VERSION, OBJECT_ID, DB_ID, SCHEMA_ID, EXISTS, sys.databases, sys.triggers, sys.server_triggers...).
// A query of anything else (other views, table rows, joins) has an empty answer: no table rows are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    internal partial class Batch
    {
        public const string VERSION = "15.0.2000.5";

        private delegate IEnumerable<object[]> ViewRows(Database database);

        /// <summary>
        /// The catalog views answered: their columns (name, type) and rows
        /// </summary>
        private static readonly Dictionary<string, Tuple<string[], Type[], ViewRows>> s_views = new Dictionary<string, Tuple<string[], Type[], ViewRows>>(StringComparer.OrdinalIgnoreCase);

        static Batch()
        {
            s_views["triggers"] = Tuple.Create(new[] { "name", "object_id", "parent_class", "parent_id", "type", "is_disabled" },
                new[] { typeof(string), typeof(int), typeof(byte), typeof(int), typeof(string), typeof(bool) },
                (ViewRows)(d => d.Objects.Where(o => o.Type == "TR" && o.Parent != "ALL SERVER").Select(o => new object[]
                {
                    o.Name, o.Id, o.Schema == null ? (byte)0 : (byte)1, d.Objects.FirstOrDefault(t => Same(t.QualifiedName, o.Parent) && t.Type != "TR")?.Id ?? 0, "TR", o.Disabled
                })));
        }

        private Dictionary<string, Tuple<string[], Type[], ViewRows>> ServerViews => new Dictionary<string, Tuple<string[], Type[], ViewRows>>(StringComparer.OrdinalIgnoreCase)
        {
            ["databases"] = Tuple.Create(new[] { "name", "database_id", "collation_name", "compatibility_level", "state_desc" },
                new[] { typeof(string), typeof(int), typeof(string), typeof(byte), typeof(string) },
                (ViewRows)(d => m_server.Databases.Select(x => new object[] { x.Name, x.Id, "SQL_Latin1_General_CP1_CI_AS", (byte)150, "ONLINE" }))),
            ["server_triggers"] = Tuple.Create(new[] { "name", "object_id", "parent_class", "parent_id", "type", "is_disabled" },
                new[] { typeof(string), typeof(int), typeof(byte), typeof(int), typeof(string), typeof(bool) },
                (ViewRows)(d => m_server.Find("master").Objects.Where(o => o.Type == "TR" && o.Parent == "ALL SERVER")
                    .Select(o => new object[] { o.Name, o.Id, (byte)100, 0, "TR", o.Disabled })))
        };

        private static int? SchemaId(Database database, string schema)
        {
            int index = Array.FindIndex(s_builtInSchemas, s => Same(s, schema));
            return index >= 0 ? index + 1 : database.Objects.FirstOrDefault(o => o.Type == "SCHEMA" && Same(o.Name, schema))?.Id;
        }

        #region Queries

        /// <summary>
        /// SELECT: answers a result, or assigns variables
        /// </summary>
        private long Select(SelectStatement statement)
        {
            var query = statement.QueryExpression as QuerySpecification;
            if (query != null && query.SelectElements.All(e => e is SelectSetVariable))
            {
                foreach (Dictionary<string, object> row in Rows(query, out _) ?? new List<Dictionary<string, object>>())
                {
                    foreach (SelectSetVariable set in query.SelectElements)
                    {
                        m_variables[set.Variable.Name] = Evaluate(set.Expression, row);
                    }
                }
                return -1;
            }
            Result result = Query(statement.QueryExpression);
            if (result.Columns.Count == 0)
            {
                return -1;
            }
            m_out.Result(result);
            return result.Rows.Count;
        }

        /// <summary>
        /// The result of a query: its columns and rows; no columns when it is not answered
        /// </summary>
        private Result Query(QueryExpression expression)
        {
            var result = new Result();
            var query = expression as QuerySpecification;
            List<ResultColumn> source = null;
            List<Dictionary<string, object>> rows = query == null ? null : Rows(query, out source);
            if (rows == null)
            {
                return result;
            }
            var values = new List<Func<Dictionary<string, object>, object>>();
            foreach (SelectElement element in query.SelectElements)
            {
                if (element is SelectStarExpression)
                {
                    foreach (ResultColumn column in source)
                    {
                        result.Columns.Add(column);
                        values.Add(row => row[column.Name]);
                    }
                }
                else if (element is SelectScalarExpression scalar)
                {
                    var reference = scalar.Expression as ColumnReferenceExpression;
                    string name = scalar.ColumnName?.Value ?? reference?.MultiPartIdentifier?.Identifiers.Last().Value ?? string.Empty;
                    ResultColumn sourceColumn = source.FirstOrDefault(c => reference != null && Same(c.Name, reference.MultiPartIdentifier.Identifiers.Last().Value));
                    object sample = sourceColumn == null ? rows.Select(r => Evaluate(scalar.Expression, r)).FirstOrDefault(v => v != null) : null;
                    result.Columns.Add(new ResultColumn(name, sourceColumn?.Type ?? TdsType.Of(sample?.GetType() ?? typeof(string))));
                    values.Add(row => Evaluate(scalar.Expression, row));
                }
            }
            result.Rows.AddRange(rows.Select(row => values.Select(v => v(row)).ToArray()));
            return result;
        }

        /// <summary>
        /// The rows of a query's FROM (one empty row without FROM) that meet its WHERE, in the order of its ORDER BY;
        /// null when its source is not answered
        /// </summary>
        private List<Dictionary<string, object>> Rows(QuerySpecification query, out List<ResultColumn> columns)
        {
            columns = new List<ResultColumn>();
            var rows = new List<Dictionary<string, object>>();
            if (query.FromClause == null)
            {
                rows.Add(new Dictionary<string, object>());
            }
            else if (query.FromClause.TableReferences.Count == 1 && query.FromClause.TableReferences[0] is NamedTableReference table
                && Source(table.SchemaObject, columns) is IEnumerable<object[]> source)
            {
                List<ResultColumn> names = columns;
                rows.AddRange(source.Select(values => names.Select((c, i) => Tuple.Create(c.Name, values[i]))
                    .ToDictionary(v => v.Item1, v => v.Item2, StringComparer.OrdinalIgnoreCase)));
            }
            else
            {
                return null;
            }
            rows = rows.Where(r => query.WhereClause?.SearchCondition == null || Condition(query.WhereClause.SearchCondition, r)).ToList();
            ExpressionWithSortOrder order = query.OrderByClause?.OrderByElements.FirstOrDefault();
            if (order != null)
            {
                rows.Sort((a, b) => Compare(Evaluate(order.Expression, a), Evaluate(order.Expression, b)) * (order.SortOrder == SortOrder.Descending ? -1 : 1));
            }
            return rows;
        }

        /// <summary>
        /// The columns and rows of a table or view named in FROM: a catalog view, or a table (its columns, no rows)
        /// </summary>
        private IEnumerable<object[]> Source(SchemaObjectName name, List<ResultColumn> columns)
        {
            string view = name.BaseIdentifier.Value;
            Database database = name.DatabaseIdentifier == null ? Current : m_server.Find(name.DatabaseIdentifier.Value);
            if (database == null)
            {
                return null;
            }
            if (Same(name.SchemaIdentifier?.Value, "sys") && (s_views.TryGetValue(view, out var found) || ServerViews.TryGetValue(view, out found)))
            {
                columns.AddRange(found.Item1.Select((c, i) => new ResultColumn(c, TdsType.Of(found.Item2[i]))));
                return found.Item3(database);
            }
            DbObject table = view.StartsWith("#") ? FindTemp(view) : FindIn(database, name.SchemaIdentifier?.Value ?? "dbo", view);
            if (table?.Type != "U")
            {
                return null;
            }
            columns.AddRange(table.Columns.Select(c => new ResultColumn(c.Name, TdsType.FromSql(c.Type))
            {
                Flags = (ushort)((c.Nullable ? 1 : 0) | (c.Identity ? 0x10 : 0x8))
            }));
            return Enumerable.Empty<object[]>();
        }

        #endregion

        #region Expressions

        private bool Condition(BooleanExpression expression, Dictionary<string, object> row)
        {
            switch (expression)
            {
                case BooleanComparisonExpression c:
                    object first = Evaluate(c.FirstExpression, row), second = Evaluate(c.SecondExpression, row);
                    if (first == null || second == null)
                    {
                        return false;
                    }
                    int comparison = Compare(first, second);
                    switch (c.ComparisonType)
                    {
                        case BooleanComparisonType.Equals: return comparison == 0;
                        case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: return comparison != 0;
                        case BooleanComparisonType.GreaterThan: return comparison > 0;
                        case BooleanComparisonType.GreaterThanOrEqualTo: return comparison >= 0;
                        case BooleanComparisonType.LessThan: return comparison < 0;
                        case BooleanComparisonType.LessThanOrEqualTo: return comparison <= 0;
                        default: return false;
                    }
                case BooleanIsNullExpression n: return (Evaluate(n.Expression, row) == null) != n.IsNot;
                case BooleanNotExpression n: return !Condition(n.Expression, row);
                case BooleanParenthesisExpression p: return Condition(p.Expression, row);
                case BooleanBinaryExpression b:
                    return b.BinaryExpressionType == BooleanBinaryExpressionType.And
                        ? Condition(b.FirstExpression, row) && Condition(b.SecondExpression, row)
                        : Condition(b.FirstExpression, row) || Condition(b.SecondExpression, row);
                case ExistsPredicate e: return Query(e.Subquery.QueryExpression).Rows.Count > 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Compares numbers as numbers, anything else as text without case or trailing blanks
        /// </summary>
        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture).TrimEnd(), Convert.ToString(b, CultureInfo.InvariantCulture).TrimEnd(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsNumber(object value) => value is int || value is long || value is short || value is byte || value is decimal || value is double || value is bool;

        private object Evaluate(ScalarExpression expression, Dictionary<string, object> row)
        {
            switch (expression)
            {
                case NullLiteral _: return null;
                case IntegerLiteral l: return long.TryParse(l.Value, out long n) && n <= int.MaxValue ? (object)(int)n : decimal.Parse(l.Value, CultureInfo.InvariantCulture);
                case NumericLiteral l: return decimal.Parse(l.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                case StringLiteral l: return l.Value;
                case VariableReference v:
                    if (!m_variables.TryGetValue(v.Name, out object value))
                    {
                        Error(137, 2, $"Must declare the scalar variable \"{v.Name}\".", 15);
                    }
                    return value;
                case GlobalVariableExpression g: return Global(g.Name.ToUpperInvariant());
                case ParenthesisExpression p: return Evaluate(p.Expression, row);
                case BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Add: return Add(Evaluate(b.FirstExpression, row), Evaluate(b.SecondExpression, row));
                case FunctionCall f: return Function(f.FunctionName.Value.ToUpperInvariant(), f.Parameters.Select(p => Evaluate(p, row)).ToList());
                case ColumnReferenceExpression c:
                    return row != null && c.MultiPartIdentifier != null && row.TryGetValue(c.MultiPartIdentifier.Identifiers.Last().Value, out object cell) ? cell : null;
                case ScalarSubquery q: return Query(q.QueryExpression).Rows.FirstOrDefault()?.FirstOrDefault();
                default: return null;
            }
        }

        private object Global(string name)
        {
            switch (name)
            {
                case "@@VERSION":
                    return $"Microsoft SQL Server 2019 (RTM) - {VERSION} (X64) \n\tStand-in for SQL Server (TDS 7.4) on {Environment.OSVersion}";
                case "@@TRANCOUNT": return m_session.TranCount;
                case "@@ERROR": return m_session.LastError;
                default: return null;
            }
        }

        /// <summary>
        /// +: numbers are added, anything else joined as text
        /// </summary>
        private static object Add(object a, object b)
        {
            return a == null || b == null ? null : IsNumber(a) && IsNumber(b) ? Convert.ToDecimal(a) + Convert.ToDecimal(b)
                : (object)(Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        private object Function(string name, List<object> arguments)
        {
            string first = arguments.Count > 0 ? Convert.ToString(arguments[0], CultureInfo.InvariantCulture) : null;
            switch (name)
            {
                case "SERVERPROPERTY":
                    switch (first?.ToLowerInvariant())
                    {
                        case "productversion": return VERSION;
                        case "productmajorversion": return "15";
                        case "productlevel": return "RTM";
                        case "edition": return "Developer Edition (64-bit)";
                        case "engineedition": return 3;
                        case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                        case "servername": case "machinename": return Environment.MachineName;
                        case "instancedefaultdatapath": case "instancedefaultlogpath": return m_server.Folder + Path.DirectorySeparatorChar;
                        default: return null;
                    }
                case "OBJECT_ID":
                    DbObject found = first == null ? null : FindByText(first);
                    return found != null && (arguments.Count < 2 || Same(found.Type, Convert.ToString(arguments[1]).Trim())) ? (object)found.Id : null;
                case "SCHEMA_ID": return SchemaId(Current, first ?? "dbo");
                case "DB_ID": return first == null ? Current.Id : m_server.Find(first)?.Id;
                case "QUOTENAME": return first == null ? null : "[" + first.Replace("]", "]]") + "]";
                default: return null;
            }
        }

        /// <summary>
        /// The object that a name given as text refers to, e.g. N'[dbo].[Customer]' or 'tempdb..#error_status'
        /// </summary>
        private DbObject FindByText(string text)
        {
            SchemaObjectName name = new TSql150Parser(true).ParseSchemaObjectName(new StringReader(text), out IList<ParseError> errors);
            if (errors.Count > 0 || name?.BaseIdentifier == null)
            {
                return null;
            }
            if (name.BaseIdentifier.Value.StartsWith("#"))
            {
                return FindTemp(name.BaseIdentifier.Value);
            }
            Database database = name.DatabaseIdentifier == null ? Current : m_server.Find(name.DatabaseIdentifier.Value);
            return database == null ? null : FindIn(database, name.SchemaIdentifier?.Value ?? "dbo", name.BaseIdentifier.Value);
        }

        /// <summary>
        /// A value as a T-SQL literal
        /// </summary>
        public static string Literal(object value)
        {
            switch (value)
            {
                case null: return "NULL";
                case string s: return "N'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "1" : "0";
                case byte[] bytes: return "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
                case DateTime d: return "'" + d.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'";
                case DateTimeOffset d: return "'" + d.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture) + "'";
                case Guid _: case TimeSpan _: return "'" + value + "'";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        #endregion
    }
}
