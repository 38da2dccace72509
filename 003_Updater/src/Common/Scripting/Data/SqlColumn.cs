namespace SelsaRen.Common.Scripting.Data
{
    /// <summary>
    /// A column of a table.
    /// </summary>
    public class SqlColumn
    {
        internal SqlColumn(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public bool IsIdentity { get; internal set; }
        public bool IsNullable { get; set; }
    }
}
