/*
 * Keeps a per-object checked flag keyed by schema and object name, and converts the list to and
 * from XML "Item" elements. FromXml appends to the existing list, so call Clear first to replace
 * the list instead of adding duplicates. GetCheck treats any object not in the list as checked.
 * ToXml writes only the Item elements, with no wrapping element.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL;
using SelsaRen.SourceControl.StaticData;
using SelsaRen.Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace SelsaRen.Build.Core
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class ObjectsSelectionOptions
    {
        /// <summary>
        /// Immutable entry; every field is set only in the constructor.
        /// </summary>
        private class ObjectsSelectionItem
        {
            public readonly bool Checked = true;
            public readonly string ObjectName = string.Empty;
            public readonly string SchemaName = string.Empty;

            public ObjectsSelectionItem(bool chk, string schemaName, string objectName)
            {
                Checked = chk;
                SchemaName = schemaName;
                ObjectName = objectName;
            }
        }

        #region members
        private List<ObjectsSelectionItem> m_objectsSelection = new List<ObjectsSelectionItem>();
        #endregion members

        #region public properties
        /// <summary>
        /// Counts entries whose flag is true, walking the whole list on each read.
        /// </summary>
        public int CheckedCount
        {
            get
            {
                int count = 0;
                foreach (ObjectsSelectionItem i in m_objectsSelection)
                    if (i.Checked) count++;
                return count;
            }
        }
        #endregion public properties

        #region public methods
        public void Add(bool chk, string schemaName, string objectName)
        {
            m_objectsSelection.Add(new ObjectsSelectionItem(chk, schemaName, objectName));
        }

        public void Clear()
        {
            m_objectsSelection.Clear();
        }
		
        public void FromXml(XmlElement xmlElement)
        {
            foreach (XmlNode childNode in xmlElement.ChildNodes)
            {
                // Child names are matched case-insensitively; children not named Item are skipped.
                if (string.Compare(childNode.Name, "Item", true) == 0)
                {
                    bool chk = true;
                    // All three attributes are read directly. If the Checked value cannot be
                    // parsed, TryParse sets chk to false, overwriting the initial true.
                    bool.TryParse(childNode.Attributes["Checked"].Value, out chk);
                    string schemaName = childNode.Attributes["SchemaName"].Value;
                    string objectName = childNode.Attributes["ObjectName"].Value;
                    Add(chk, schemaName, objectName);
                }
            }
        }

        public bool GetCheck(string schemaName, string objectName)
        {
            // Both names are compared ordinally, ignoring case. With duplicate entries the first
            // one added wins.
            foreach (ObjectsSelectionItem i in m_objectsSelection)
                if (String.Compare(i.SchemaName, schemaName, StringComparison.OrdinalIgnoreCase) == 0
                    && String.Compare(i.ObjectName, objectName, StringComparison.OrdinalIgnoreCase) == 0)
                    return i.Checked;
            // Objects with no entry default to checked.
            return true;
        }

        public string ToXml()
        {
            String retStr = String.Empty;
            foreach (ObjectsSelectionItem i in m_objectsSelection)
            {
                // Example: a checked entry for dbo and Orders adds a CRLF, a tab and then <Item
                // Checked="true" SchemaName="dbo" ObjectName="Orders" />, with both names
                // XML-encoded.
                retStr += "\r\n\t" +
                    "<Item" +
                    " Checked=\"" + (i.Checked ? "true" : "false") + "\"" +
                    " SchemaName=\"" + StrUtils.XmlEncode(i.SchemaName) + "\"" +
                    " ObjectName=\"" + StrUtils.XmlEncode(i.ObjectName) + "\"" +
                    " />";
            }
            // Ends with a CRLF, so an empty list gives just "\r\n".
            return retStr + "\r\n";
        }
        #endregion public methods

    }

}
