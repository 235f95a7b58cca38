using System;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// A list or combo box entry: ToString returns Name so controls display it, and the id and
    /// extra values travel with the item.
    /// </summary>
    public class ItemObject
    {
        private object _auxObject = null;
        /// <summary>
        /// The shorter constructors fill in empty aux strings and a null aux object, so AuxString
        /// is never null unless passed as null.
        /// </summary>
        public ItemObject(int id, string name) : this(id, name, "", "", null)
        {
        }

        public ItemObject(int id, string name, string auxString) : this(id, name, auxString, "", null)
        {
        }

        public ItemObject(int id, string name, string auxString, string auxString2) : this(id, name, auxString, auxString2, null)
        {
        }

        public ItemObject(int id, string name, object auxObject) : this(id, name, "", "", auxObject)
        {
        }

        /// <summary>
        /// Object that is not displayed, only stored for 
        /// use when needed
        /// </summary>
        /// <param name="id">The ID of the object</param>
        /// <param name="name">The name that is displayeg</param>
        /// <param name="auxString">An auxilary string value, for use when needed</param>
        /// <param name="auxString2">A 2nd auxilary value</param>
        public ItemObject(int id, string name, string auxString, string auxString2, object auxObject)
        {
            _name       = name;
            _id         = id;
            _auxString  = auxString;
            _auxString2 = auxString2;
            _auxObject  = auxObject;
        }

        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _id = -1;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _auxString = "";
        /// <summary>
        /// The aux values have no setters, so they are fixed when the item is created; only Name
        /// and Id can change.
        /// </summary>
        public string AuxString
        {
            get { return _auxString; }
        }

        private string _auxString2 = "";
        public string AuxString2
        {
            get { return _auxString2; }
        }

        public object AuxObject
        {
            get { return _auxObject; }
        }

        public override string ToString()
        {
            return _name;
        }
    } //class
}//namespace
