/*
 * Declares the contract for one node in an XML tree: reading and editing its name, value, text,
 * attributes and comments, moving to its parent and children, adding, importing, finding and
 * removing children, and loading or saving through a file name. Children come back as an
 * IXmlItemCollection and single results as IXmlItem, so calls can chain from node to node. Node
 * and GetDocument expose the underlying System.Xml objects, and each item carries a Guid Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;


namespace A
{
    public interface IXmlItem
    {
        #region XML method
        IXmlItemCollection Children();
        int Count
        {
            get;
        }
        void Remove();
        void Clear();
        bool HasChildren
        {
            get;
        }
        /// <summary>
        /// GetAttributeValue and RemoveAttribute are generic over the type of the key they take,
        /// while HasAttribute and the indexer take a plain string name.
        /// </summary>
        string GetAttributeValue<T>(T attribute);
        void RemoveAttribute<T>(T attrName);
        bool HasAttribute(string attrName);
        void AddComment(object comment);
        void AddText(object text);
        // method
        string GetChildValue(string name);
        string GetChildText(string name);
        string Name
        {
            // get
            get;
        }
        string Value
        {
            get;
            // set
            set;
        }
        void Delete(string name);
        void Delete();
        bool Exists(string name);
        bool Exists();
        string Text
        {
            get;
            set;
        }
        string FileName
        {
            get;
            set;
        }
        XmlNode Node
        {
            get;
        }
        System.Guid Id
        {
            get;
        }
        ArrayList GetComments();
        void Save();
        void Load();

        void Append(
            IXmlItem entry);
        void RemoveAll();

        void Rename(
            string p);
        void SetValue(
            string p);
        void SetText(
            string p);
        void SetChildValue(
            string p1,
            string p2);

        ArrayList GetTexts();

        void SaveAs(
            string filename);
        IXmlItem AddChild(
            string name);
        IXmlItem AddChild(
            string name,
            string p);
        IXmlItem FindChild(string name);
        IXmlItem GetChild(string name);
        IXmlItem SelectChild(string name);
        IXmlItem SelectChild(
            string name,
            bool p);
        IXmlItem GetChild(
            string name,
            bool p);
        IXmlItem SelectNode(
            string name);
        IXmlItem GetParent();
        IXmlItem AddChildWithValue(
            string name,
            string p);

        IXmlItem AddTextChild(string text);
        IXmlItem AddChildWithId(
            string name,
            System.Guid id);
        IXmlItem AddChildWithId(
            string name,
            string p,
            System.Guid id);
        IXmlItem FindChildByValue(
            string name,
            string p);
        /// <summary>
        /// GetOrAddChild has three overloads: by name alone, by name and a string p, or by name and
        /// a Guid, the same shapes as AddChild and AddChildWithId.
        /// </summary>
        IXmlItem GetOrAddChild(
            string name,
            System.Guid id);
        IXmlItem ImportChild(
            IXmlItem entry);
        IXmlItem GetOrAddChild(
            string name);
        IXmlItem GetOrAddChild(
            string name,
            string p);

        /// <summary>
        /// Typed reads return T directly, and the second overload also takes a T valueDefault. The
        /// Type-based overloads below return object, for callers that know the type only at run
        /// time.
        /// </summary>
        T GetAttribute<T>(
            string attrName,
            T valueDefault);
        T GetAttribute<T>(
            string attrName);

        object GetAttribute(
            Type type,
            string value);
        /// <summary>
        /// Reads and writes an attribute as a string by its name, beside the typed GetAttribute and
        /// the object-valued SetAttribute.
        /// </summary>
        string this[string attrName]
        {
            get;
            set;
        }
        object GetAttribute(
            Type type,
            string value,
            object valueDefault);
        void SetAttribute(
            string attrName,
            object value);
        XmlDocument GetDocument();

        /// <summary>
        /// Three ways to turn the item into collections: two untyped ArrayLists and one typed
        /// List&lt;T&gt;.
        /// </summary>
        ArrayList ToArrayList<T>();
        List<T> ToList<T>();
        ArrayList ToValueList<T>();

        #endregion
    }
}
