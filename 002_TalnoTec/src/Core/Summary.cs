using System;
using System.ComponentModel;
using SelsaRen.Common.Scripting;
using System.Globalization;
using System.Reflection;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// The logging summary
    /// </summary>
    [System.Reflection.Obfuscation( Exclude = true, ApplyToMembers = true )]
    public class Summary
    {
        #region Fields (private)
        /// <summary>
        /// Both counters are static, so numbering runs across every Summary instance until
        /// ClearCounter resets them.
        /// </summary>
        private static int s_objOrderCounter = 0;           // Helper object order counter
        /// <summary>
        /// Each sub-object constructor, and each UpdateSubOrder call, takes the current value as
        /// SubOrder and then advances this counter.
        /// </summary>
        private static int s_subOrderCounter = 0;           // Helper suborder counter
        /// <summary>
        /// Empty means the category has not been built yet; Category fills it on first read.
        /// </summary>
        private string m_category = string.Empty;
        #endregion


        #region Constructors
        /// <summary>
        /// Constructs a new instance of Summary object
        /// </summary>
        /// <param name="caption">Summary caption</param>
        /// <param name="category">Summary category</param>
        /// <param name="topObject"><see cref="SelsaRen.Common.Scripting.SqlObject"/>Object for which the the summary is logged</param>
        /// <param name="subObject"><see cref="SelsaRen.Common.Scripting.SqlSubObject"/>Suboject for which the summary is logged</param>
        public Summary( string caption, string category, SqlObject topObject, SqlSubObject subObject )
        {
            // Only this constructor fixes the category text up front; ActionType is left at its
            // default value.
            Caption = caption;
            
            if( topObject != null )
            {
                TopObject = topObject;
                TopOrder = topObject.Order;
                TopClassName = topObject.ObjectClassName;
                TopName = topObject.Name;
                s_objOrderCounter++;
            }//if
            
            if( subObject != null )
            {
                SubObject = subObject;
                // The number comes from the shared counter, so three sub-object summaries made
                // after ClearCounter get 0, 1 and 2.
                SubOrder = s_subOrderCounter;
                SubClassName = subObject.ObjectClassName;
                SubName = subObject.Name;
                s_subOrderCounter++;
            }//if

            // The text always contains at least the space, so Category never rebuilds it for
            // instances made here. The sub-object class wins over the top class: category "Create"
            // with top class "Table" and no sub-object gives "Create Table". With no top object,
            // the default TopClassName gives "Create Database".
            m_category = string.Format( CultureInfo.InvariantCulture, "{0} {1}", category, 
                ( StrUtilsEx.HasLength( SubClassName ) ? SubClassName :
                ( StrUtilsEx.HasLength( TopClassName ) ? TopClassName : string.Empty ) ) );


        }//constructor


        /// <summary>
        /// Constructs a new instance of Summary object
        /// </summary>
        /// <param name="caption">Summary caption</param>
        /// <param name="action">Scriptinf action taken, like create, rename etc./<see cref="SelsaRen.Common.Scripting.ScriptActionType"/></param>
        /// <param name="topObject"><see cref="SelsaRen.Common.Scripting.SqlObject"/>Object for which the the summary is logged</param>
        /// <param name="subObject"><see cref="SelsaRen.Common.Scripting.SqlSubObject"/>Suboject for which the summary is logged</param>
        public Summary( string caption, ScriptActionType action, SqlObject topObject, SqlSubObject subObject )
        {
            Caption = caption;
            ActionType = action;
            
            if( topObject != null )
            {
                TopObject = topObject;
                // TopOrder copies the object's own Order; the overloads that take an order
                // parameter use that value instead.
                TopOrder = topObject.Order;
                TopClassName = topObject.ObjectClassName;
                TopName = topObject.Name;
                s_objOrderCounter++;
            }//if
            
            if( subObject != null )
            {
                SubObject = subObject;
                SubOrder = s_subOrderCounter;
                SubClassName = subObject.ObjectClassName;
                SubName = subObject.Name;
                s_subOrderCounter++;
            }//if
        }//constructor


        /// <summary>
        /// Constructs a new instance of Summary object
        /// </summary>
        /// <param name="caption">Summary caption</param>
        /// <param name="action">Scriptinf action taken, like create, rename etc./<see cref="SelsaRen.Common.Scripting.ScriptActionType"/></param>
        /// <param name="topObject"><see cref="SelsaRen.Common.Scripting.SqlObject"/>Object for which the the summary is logged</param>
        public Summary( string caption, ScriptActionType action, SqlObject topObject )
        {
            Caption = caption;
            ActionType = action;

            if( topObject != null )
            {
                TopObject = topObject;
                TopOrder = topObject.Order;
                TopClassName = topObject.ObjectClassName;
                TopName = topObject.Name;
                s_objOrderCounter++;
            }//if
        }//constructor      


        /// <summary>
        /// Constructs a new instance of Summary object
        /// </summary>
        /// <param name="order">Object order</param>
        /// <param name="caption">Summary caption</param>
        /// <param name="action">Scriptinf action taken, like create, rename etc./<see cref="SelsaRen.Common.Scripting.ScriptActionType"/></param>
        /// <param name="topObject"><see cref="SelsaRen.Common.Scripting.SqlObject"/>Object for which the the summary is logged</param>
        /// <param name="subObject"><see cref="SelsaRen.Common.Scripting.SqlSubObject"/>Suboject for which the summary is logged</param>
        public Summary( long order, string caption, ScriptActionType action, SqlObject topObject, SqlSubObject subObject )
        {
            Caption = caption;
            ActionType = action;
            
            if( topObject != null )
            {
                TopObject = topObject;
                // The caller's order replaces topObject.Order; SummaryCollection passes a value
                // whose sign is negative for drop-like actions.
                TopOrder = order;
                TopClassName = topObject.ObjectClassName;
                TopName = topObject.Name;
                s_objOrderCounter++;
            }//if
            
            if( subObject != null )
            {
                SubObject = subObject;
                SubOrder = s_subOrderCounter;
                SubClassName = subObject.ObjectClassName;
                SubName = subObject.Name;
                s_subOrderCounter++;
            }//if
        }//constructor


        /// <summary>
        /// Constructs a new instance of Summary object
        /// </summary>
        /// <param name="order">Object order</param>
        /// <param name="caption">Summary caption</param>
        /// <param name="action">Scriptinf action taken, like create, rename etc./<see cref="SelsaRen.Common.Scripting.ScriptActionType"/></param>
        /// <param name="topObject"><see cref="SelsaRen.Common.Scripting.SqlObject"/>Object for which the the summary is logged</param>
        public Summary( long order, string caption, ScriptActionType action, SqlObject topObject )
        {
            Caption = caption;
            ActionType = action;
            
            if( topObject != null )
            {
                TopObject = topObject;
                TopOrder = order;
                TopClassName = topObject.ObjectClassName;
                TopName = topObject.Name;
                s_objOrderCounter++;
            }//if
        }//constructor
        #endregion

        
        #region Properties
        /// <summary>
        /// Action taken
        /// </summary>
        /// <see cref="SelsaRen.Common.Scripting.ScriptActionType"/>
        public ScriptActionType ActionType { get; set; }
        

        /// <summary>
        /// Action taken as text
        /// </summary>
        public string ActionTypeText
        {
            get
            {
                // Rename and RenameDataObject share one text, and any value not listed falls back
                // to "Add".
                switch (ActionType)
                {
                    case ScriptActionType.Add:
                        return "Add";
                    case ScriptActionType.ADD_PERMISSIONS:
                        return "Add permissions";
                    case ScriptActionType.ADD_ROLEMEMBERS:
                        return "Add role members";
                    case ScriptActionType.Alter:
                        return "Alter";
                    case ScriptActionType.ALTER_AUTHORIZATION:
                        return "Alter authorization";
                    case ScriptActionType.Bind:
                        return "Bind";
                    case ScriptActionType.CHANGE_DISABLED_STATE:
                        return "Change disabled state";
                    case ScriptActionType.CHANGE_ROW_GUID:
                        return "Change row guid";
                    case ScriptActionType.Create:
                        return "Create";
                    case ScriptActionType.DISABLE:
                        return "Disable";
                    case ScriptActionType.Drop:
                        return "Drop";
                    case ScriptActionType.DROP_PERMISSIONS:
                        return "Drop permissions";
                    case ScriptActionType.DROP_ROLEMEMBERS:
                        return "Drop role members";
                    case ScriptActionType.ENABLE:
                        return "Enable";
                    case ScriptActionType.Rebuild:
                        return "Rebuild";
                    case ScriptActionType.Rename:
                    case ScriptActionType.RenameDataObject:
                        return "Rename";
                    case ScriptActionType.SET_TRIGGER_ORDER:
                        return "Set trigger order";
                    case ScriptActionType.Unbind:
                        return "Unbind";
                    default:
                        return "Add";
                }//switch
            }//get
        }//property: ActionTypeText


        /// <summary>
        /// Summary category
        /// </summary>
        public string Category
        {
            get
            {
                // The text is built once and cached; changing ActionType or the class names
                // afterwards does not change a category already read.
                if( !StrUtilsEx.HasLength( m_category ) )
                {
                    switch (ActionType)
                    {
                        case ScriptActionType.ADD_PERMISSIONS:
                            m_category = string.Format( CultureInfo.InvariantCulture, "Add permissions for {0}", 
                            ( StrUtilsEx.HasLength( SubClassName ) ? SubClassName :
                            ( StrUtilsEx.HasLength( TopClassName ) ? TopClassName : string.Empty ) ) );
                            break;
                        case ScriptActionType.DROP_PERMISSIONS:
                            m_category = string.Format( CultureInfo.InvariantCulture, "Drop permissions for {0}", 
                                ( StrUtilsEx.HasLength( SubClassName ) ? SubClassName :
                                ( StrUtilsEx.HasLength( TopClassName ) ? TopClassName : string.Empty ) ) );
                            break;
                        case ScriptActionType.ADD_ROLEMEMBERS:
                            m_category = "Add role members";
                            break;
                        case ScriptActionType.DROP_ROLEMEMBERS:
                            m_category = "Drop role members";
                            break;
                        case ScriptActionType.ALTER_AUTHORIZATION:
                            m_category = "Alter authorization";
                            break;
                        case ScriptActionType.CHANGE_DISABLED_STATE:
                            // This text reads "Change check state", unlike ActionTypeText, which
                            // gives "Change disabled state".
                            m_category = "Change check state";
                            break;
                        default:
                            // The enum name plus the class name, preferring the sub-object class.
                            // Create with TopClassName "Table" gives "Create Table".
                            m_category = string.Format( CultureInfo.InvariantCulture, "{0} {1}", ActionType,
                                ( StrUtilsEx.HasLength( SubClassName ) ? SubClassName :
                                ( StrUtilsEx.HasLength( TopClassName ) ? TopClassName : string.Empty ) ) );
                            break;
                    }//switch
                }//if
                
                return m_category;
            }//get
        }//property: Category


        /// <summary>
        /// Category Id
        /// </summary>
        public int CategoryId { get; set; }


        /// <summary>
        /// Object Id
        /// </summary>
        public int ObjectId { get; set; }


        /// <summary>
        /// Object qualified name
        /// </summary>
        public string QualifiedName
        {
            get 
            { 
                // Summaries without a top object have an empty qualified name.
                if( TopObject == null )
                    return string.Empty;
                
                return TopObject.QualifiedName; 
            }//get
        }//property: QualifiedName


        /// <summary>
        /// Suboject
        /// </summary>
        /// <see cref="SelsaRen.Common.Scripting.SqlSubObject"/>
        public SelsaRen.Common.Scripting.SqlSubObject SubObject { get; set; }


        /// <summary>
        /// Suboject order
        /// </summary>
        public int SubOrder { get; set; }


        /// <summary>
        /// Object
        /// </summary>
        /// <see cref="SelsaRen.Common.Scripting.SqlObject"/>
        public SelsaRen.Common.Scripting.SqlObject TopObject { get; set; }


        /// <summary>
        /// Object order
        /// </summary>
        public long TopOrder { get; set; }


        /// <summary>
        /// Suboject class name
        /// </summary>
        public string SubClassName { get; set; } = string.Empty;


        /// <summary>
        /// Suboject name
        /// </summary>
        public string SubName { get; set; } = string.Empty;


        /// <summary>
        /// Object class names
        /// </summary>
        public string TopClassName { get; set; } = "Database";


        /// <summary>
        /// Object name
        /// </summary>
        public string TopName { get; set; } = "Database";


        /// <summary>
        /// Summary caption
        /// </summary>
        public string Caption { get; set; } = string.Empty;
        #endregion


        #region Methods (public)
        /// <summary>
        /// Clears ordering counter
        /// </summary>
        public static void ClearCounter()
        {
            // Later summaries start numbering from 0 again; SubOrder values already assigned on
            // existing instances stay as they are.
            s_objOrderCounter = 0;
            s_subOrderCounter = 0;
        }//method: ClearCounter


        /// <summary>
        /// Gets a string value of the Summary
        /// </summary>
        public override string ToString()
        {
            // A caption of "Create table" with TopOrder 12 and SubOrder 3 gives "Create
            // table:12-3".
            return string.Format( CultureInfo.InvariantCulture, "{0}:{1}-{2}", Caption, TopOrder, SubOrder );
        }//method: ToString


        /// <summary>
        /// Updates suboject order
        /// </summary>
        public void UpdateSubOrder()
        {
            // If the sub-object constructor already drew a number, this draws another: the counter
            // advances by two and SubOrder keeps the later value.
            SubOrder = s_subOrderCounter;
            s_subOrderCounter++;
        }//method: UpdateSubOrder
        #endregion
    }//class: Summary
}//ns: SelsaRen.Build.Core
