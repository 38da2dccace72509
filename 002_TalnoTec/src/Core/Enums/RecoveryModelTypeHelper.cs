using System;
using System.ComponentModel;

namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// Class for obtaining verbose enumeration name
    /// </summary>
    public class RecoveryModelTypeHelper
    {
        /// <summary>
        /// Returns the verbose name
        /// </summary>
        /// <param name="recoveryModel">Enumeration</param>
        /// <returns>Enumeration verbose name</returns>
        public static string GetModelName(RecoveryModelType recoveryModel)
        {
            Type type = recoveryModel.GetType();
            // Only a named member has a name; other values make GetField below fail.
            string name = Enum.GetName(type, recoveryModel);
            System.Reflection.FieldInfo fieldInfo = type.GetField(name);
            DescriptionAttribute attribute = Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;
            // Each member needs a DescriptionAttribute, or attribute is null here.
            return attribute.Description;
        }
    }
}
