using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRen.Common.Scripting;
using System.Globalization;
using System.Text;


namespace SelsaRen.Build.Core
{
    /// <summary>
    /// Implements a sortable collection of summaries
    /// </summary>
    public class SummaryCollection : ISummaryCollection
    {
        private int m_maxSummary = 0;
        private int m_maxTop = 0;
        internal SortedList Summaries { get; } = new SortedList();
        private SortedList<string, string> m_summaryKeys = new SortedList<string, string>();

        #region Methods (public)
        /// <summary>
        /// Adds a new summary entry (specialized for object log summaries and optimizer summaries)
        /// </summary>
        /// <param name="summary">Summary text</param>
        /// <param name="action">Scripting action/ScriptActionType</param>
        /// <param name="topObject">Object/SqlObject</param>
        public void Add( string summary, ScriptActionType action, SqlObject topObject )
        {
            if( !StrUtilsEx.HasLength( summary ) )
                return;
            
            if( !UpdateSummaryKey( summary, topObject, null ) )
                return;

            m_maxSummary++;
            Summary summ = new Summary( GetObjectOrder( action, topObject ), summary, action, topObject );
            summ.UpdateSubOrder();
            
            // Workarounds to force the ordering
            if( action == ScriptActionType.DROP_PERMISSIONS || action == ScriptActionType.ADD_PERMISSIONS || 
                action == ScriptActionType.ADD_ROLEMEMBERS || action == ScriptActionType.DROP_ROLEMEMBERS ||
                action == ScriptActionType.CHANGE_DISABLED_STATE || action == ScriptActionType.SET_TRIGGER_ORDER ||
                action == ScriptActionType.ALTER_AUTHORIZATION )
                summ.SubOrder *= ( summ.TopOrder >= 0 ? 1 : -1 );
            
            Summaries.Add( m_maxSummary, summ );
            m_maxTop++;
        }//method: Add

   
        /// <summary>
        /// Adds a new summary entry (specialized for object log summaries and optimizer summaries)
        /// </summary>
        /// <param name="summary">Summary text</param>
        /// <param name="action">Scripting action/ScriptActionType</param>
        /// <param name="subObject">Attached suboject/SqlSubject</param>
        public void Add( string summary, ScriptActionType action, SqlSubObject subObject )
        {
            if( !StrUtilsEx.HasLength( summary ) )
                return;
            
            if( !UpdateSummaryKey( summary, subObject.Parent as SqlObject, subObject ) )
                return;

            m_maxSummary++;
            Summary summ = new Summary( FindOrder( action, subObject.Parent as SqlObject ), summary,
                action, subObject.Parent as SqlObject, subObject );
            summ.UpdateSubOrder();
            Summaries.Add( m_maxSummary, summ );
        }//method: Add


        /// <summary>
        /// Clears the entire collecion
        /// </summary>
        public void Clear()
        {
            Summaries.Clear();
            m_maxSummary = 0;
            m_summaryKeys.Clear();
        }//method: Clear
        #endregion


        #region Properties (public)
        /// <summary>
        /// Returns the count of the summaries in the collection
        /// </summary>
        public int Count 
        { 
            get { return Summaries.Count; }
        }//property: Count
        

        /// <summary>
        /// Enumerates the collection
        /// </summary>
        /// <remarks>
        /// Enumerates helper Sortedlists
        /// </remarks>
        public IEnumerator GetEnumerator()
        {
            return Summaries.GetValueList().GetEnumerator();
        }//method: GetEnumerator            
        #endregion



        #region Methods (public)
        /// <summary>
        /// Returns all summaries in this collection as a text
        /// </summary>
        public string GetSummaries()
        {
            string[] aSource = GetSummariesList(); 
            if( aSource == null || aSource.Length == 0 )
                return string.Empty;
            
            StringBuilder builder = new StringBuilder();
            foreach( string item in aSource )
            {
                builder.AppendFormat( "{0}\r\n", item );
            }//foreach

            return builder.ToString();
        }//method: GetSummaries


        /// <summary>
        /// Returns all summaries in this collection as a list
        /// </summary>
        public string[] GetSummariesList()
        {
            if( Count <= 0 )
                return new string[0];

            string[] aSources = new string[Count];
            int counter = 0;
            
            foreach( Summary item in GetSummaryList() )
            {
                aSources[counter] = item.Caption;
                counter++;
            }//foreach

            return aSources;
        }//method: GetSummariesList


        /// <summary>
        /// Adds a new summary object to the collection
        /// </summary>
        /// <param name="summary">The summary object</param>
        public void Add(Summary summary)
        {
            if (summary == null)
            {
                return;
            }

            if (!UpdateSummaryKey(summary.Caption, summary.TopObject, summary.SubObject))
            {
                return;
            }

            m_maxSummary++;
            m_maxTop++;

            Summaries.Add(m_maxSummary, summary);
        }

        /// <summary>
        /// Adds a new summary string to the collection
        /// </summary>
        /// <param name="summary">The summary string</param>
        public void Add(string summary)
        {
            if (!StrUtilsEx.HasLength(summary))
            {
                return;
            }

            if (!UpdateSummaryKey(summary, null, null))
            {
                return;
            }

            m_maxSummary++;
            m_maxTop++;

            Summaries.Add(m_maxSummary, new Summary(summary, string.Empty, null, null));
        }

        /// <summary>
        /// Not supported by this collection
        /// </summary>
        /// <param name="action">Scripting action</param>
        /// <param name="topObject">Object</param>
        public void Add(ScriptActionType action, SqlObject topObject)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported by this collection
        /// </summary>
        /// <param name="action">Scripting action</param>
        /// <param name="subObject">Suboject</param>
        public void Add(ScriptActionType action, SqlSubObject subObject)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds the order of an object for the given action
        /// </summary>
        /// <param name="action">Scripting action</param>
        /// <param name="topObject">Object</param>
        public long FindOrder( ScriptActionType action, SqlObject topObject )
        {
            return GetObjectOrder( action, topObject );
        }

        public string FirstLetterToUpperCase(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return s;
            }

            char[] a = s.ToLower().ToCharArray();
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }

        /// <summary>
        /// Returns all summaries in this collection as a list
        /// </summary>
        public Summary[] GetSummaryList()
        {
            if( Count <= 0 )
                return new Summary[0];

            Summary[] aSources = new Summary[Count];
            int counter = 0;
            
            foreach( int key in Summaries.GetKeyList() )
            {
                // Initialize the summary object
                aSources[counter] = (Summary)Summaries[key];
                
                if (!string.IsNullOrEmpty(aSources[counter].SubClassName))
                {
                    aSources[counter].Caption = aSources[counter].Caption.Replace(aSources[counter].SubClassName, aSources[counter].SubClassName.ToLower());
                    aSources[counter].Caption = aSources[counter].Caption.Replace("xml", "XML");
                    aSources[counter].TopClassName = FirstLetterToUpperCase(aSources[counter].TopClassName).Replace("Xml", "XML");
                }
                else
                {
                    aSources[counter].Caption = aSources[counter].Caption.Replace(aSources[counter].TopClassName, aSources[counter].TopClassName.ToLower());
                    aSources[counter].Caption = aSources[counter].Caption.Replace("xml", "XML");
                    aSources[counter].TopClassName = FirstLetterToUpperCase(aSources[counter].TopClassName).Replace("Xml", "XML");
                }

                
                counter++;
            }//foreach

            return aSources;
        }//method: GetSummaryList
        #endregion


        #region Methods (private)

        private long GetObjectOrder( ScriptActionType action, SqlObject topObject )
        {
            long objOrder = topObject.Order;

            if( objOrder <= 0 )
            {
                // Backward compatibility
                uint top_weight = 0;
                switch( topObject.ObjectClass )
                {
                    case SqlObjClass.TYPEDEF: top_weight = 1; break;
                    case SqlObjClass.CLR_ASSEMBLY: top_weight = 2; break;
                    case SqlObjClass.UDT: top_weight = 3; break;
                    case SqlObjClass.TABLE_TYPE: top_weight = 3; break;
                    case SqlObjClass.XML_SCHEMA_COLLECTION: top_weight = 4; break;
                    case SqlObjClass.PARTITION_FUNCTION: top_weight = 5; break;
                    case SqlObjClass.PARTITION_SCHEME: top_weight = 6; break;
                    case SqlObjClass.FILEGROUP: top_weight = 7; break;
                    case SqlObjClass.Schema: top_weight = 8; break;
                    case SqlObjClass.Table: top_weight = 9; break;
                    case SqlObjClass.TEMP_TABLE: top_weight = 10; break;
                    case SqlObjClass.FULLTEXT_CAT: top_weight = 11; break;
                    case SqlObjClass.UDF_AGGREGATE: top_weight = 12; break;
                    case SqlObjClass.UDF_INLINETABLE: top_weight = 13; break;
                    case SqlObjClass.UDF_TABLE: top_weight = 14; break;
                    case SqlObjClass.View: top_weight = 15; break;
                    case SqlObjClass.UDF_SCALAR: top_weight = 33; break;
                    case SqlObjClass.PROCEDURE: top_weight = 33; break;
                    case SqlObjClass.TRIGGER_DML: top_weight = 34; break;
                    case SqlObjClass.ForeignKey: top_weight = 210000000; break;
                    case SqlObjClass.Index: top_weight = 200000010; break;
                    case SqlObjClass.PK_CONST: top_weight = 190000010; break;
                    case SqlObjClass.TRIGGER_DDL: top_weight = 300000010; break;
                    default: top_weight = 40; break;
                }

                objOrder = top_weight * 4294967296 + m_maxTop;
            }

            if( action == ScriptActionType.Drop || action == ScriptActionType.Unbind ||
                action == ScriptActionType.DROP_ROLEMEMBERS || action == ScriptActionType.DROP_PERMISSIONS )
                objOrder *= -1;
            
            return objOrder;
        }


        /// <summary>
        /// Update an internal summary key (to identify this summary later on)
        /// </summary>
        /// <param name="summary">Summary string</param>
        /// <param name="sqlObject"></param>
        /// <param name="sqlSubObject"></param>
        /// <returns>True if summary key can be updated (was not found)</returns>
        private bool UpdateSummaryKey( string summary, SqlObject sqlObject, SqlSubObject sqlSubObject )
        {
            string keyValue = string.Format( CultureInfo.InvariantCulture, "{0}{1}{2}", summary,  
                ( sqlObject == null ) ? string.Empty : sqlObject.Key , 
                ( sqlSubObject == null ) ? string.Empty : sqlSubObject.Key );

            if( !m_summaryKeys.ContainsKey( keyValue ) )
            {
                m_summaryKeys.Add( keyValue, string.Empty );
                return true;
            }
            
            return false;
        }//method: UpdateSummaryKey
        #endregion
    }//class
}//ns
