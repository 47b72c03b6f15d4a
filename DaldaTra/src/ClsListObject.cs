using System;

namespace DaldaTra
{
    /// <summary>
    /// This class is used in a list (eg: combo box) to represent an object. It has a key (say DB ID) and a string which 
    /// can be shown as the display value in the user interface (eg: a combo box)
    /// </summary>
    [Serializable]
    public class ClsListObject
    {
        /// <summary>
        /// Marked Serializable, so these field names become part of the serialized form. Only the
        /// constructor can set them, which makes an instance read-only once it is built.
        /// </summary>
        private string key;
        private string displayValue;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClsListObject(string key, string displayValue)
        {
            this.key = key;
            this.displayValue = displayValue;
        }

        #region Properties

        /// <summary>
        /// Key may be null; no check is made when the object is built.
        /// </summary>
        public string Key
        {
            get
            {
                return key;
            }
        }

        public string DisplayValue
        {
            get
            {
                return displayValue;
            }
        }
        #endregion
    }
}
