using System.Collections.Generic;
using System.Text;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// A list of an item's versions or labels that writes them as indented debug text
    /// </summary>
    /// <typeparam name="T">Version or label</typeparam>
    public class SourceControlObjectStateList<T> : List<T>, ISourceControlObjectState
    {
        private readonly SourceControlItem m_item;

        /// <summary>
        /// Initializes a new instance of the list
        /// </summary>
        /// <param name="item">Item the versions or labels belong to</param>
        protected SourceControlObjectStateList(SourceControlItem item)
        {
            m_item = item;
        }

        /// <summary>
        /// Gets the item the versions or labels belong to
        /// </summary>
        public SourceControlItem Item => m_item;

        /// <inheritdoc/>
        public string ToString(int alignPosition, string paramName)
        {
            string align = StringHelper.GetMultiTabString(alignPosition);
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}>>>>> List debug info\n", align);
            builder.AppendFormat("\t{0}Parameter name : '{1}'\n", align, paramName);
            builder.AppendFormat("\t{0}Count : '{1}'\n", align, Count);
            for (int i = 0; i < Count; i++)
            {
                ISourceControlObjectState state = this[i] as ISourceControlObjectState;
                builder.Append(state != null ? state.ToString(alignPosition + 1, paramName + "[" + i + "]") :
                    string.Format("\t{0}{1}[{2}] : '{3}'\n", align, paramName, i, this[i]));
            }
            builder.AppendFormat("{0}<<<<< List debug info\n", align);
            return builder.ToString();
        }
    }

    /// <summary>
    /// The labels of a repository item
    /// </summary>
    public class SourceControlLabelList : SourceControlObjectStateList<ISourceControlLabel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlLabelList"/> class
        /// </summary>
        /// <param name="item">Item the labels belong to</param>
        public SourceControlLabelList(SourceControlItem item)
            : base(item)
        {
        }
    }

    /// <summary>
    /// The versions of a repository item
    /// </summary>
    public class SourceControlVersionList : SourceControlObjectStateList<ISourceControlVersion>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlVersionList"/> class
        /// </summary>
        /// <param name="item">Item the versions belong to</param>
        public SourceControlVersionList(SourceControlItem item)
            : base(item)
        {
        }
    }
}
