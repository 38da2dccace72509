/*
 * Serializable wrappers that describe the checked catalog objects by qualified name and type text,
 * with each property tagged by an Options attribute key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Build.Core
{
    [Serializable]
    public class SerializableCatalog
    {
        #region Constructors

        public SerializableCatalog()
        {
            serializableObject = new List<SerializableObject>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each read rebuilds the list from the main form's catalog, keeps only checked objects and
        /// replaces whatever the setter stored, so MainForm.Instance must exist when this is read
        /// and the result reflects the current checks.
        /// </summary>
        public List<SerializableObject> Objects
        { 
            get
            {
                serializableObject = SelsaRen.Build.UI.Forms.MainForm.Instance.Catalog.Objects
                    .Where(co => co.Checked)
                    .Select(co => new SerializableObject() 
                                  { 
                                      Name = co.QualifiedName, 
                                      Type = co.TypeText 
                                  }).ToList<SerializableObject>();
                return serializableObject;
            }
            set { serializableObject = value; } 
        }

        private List<SerializableObject> serializableObject;
        #endregion
    }

    [Serializable]
    public class SerializableObject
    {
        [Options("SqlObjectName")]
        public string Name { get; set; }
        
        [Options("SqlobjectType")]
        public string Type { get; set; }
    }
}
