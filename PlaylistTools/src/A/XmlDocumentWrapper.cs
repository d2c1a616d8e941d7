/*
 * Wraps an XmlDocument together with a cursor node, currentNode, that the comment, text, attribute
 * and AddChild calls act on. A caller either builds a document with the named constructor, which
 * creates the root and points the cursor at it, or loads one from a file or stream and then moves
 * the cursor with SelectNode or the Node setter. Methods that create or select a child return a
 * new XmlNodeWrapper bound to the same document and file name. Element, attribute and XPath names
 * containing a space show a message box and then throw XmlNameContainsSpaceException. Save writes
 * to the remembered file name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace A
{
    public sealed class XmlDocumentWrapper
    {
        /// <summary>
        /// This is the node for GetComments, AddComment, GetTexts, AddText, AddChild, SetAttribute
        /// and GetAttribute. It stays null after the parameterless constructor until Node or
        /// SelectNode sets it.
        /// </summary>
        private XmlNode currentNode;
        private XmlDocument document;
        private string rootName = "";
        /// <summary>
        /// Only AddRootChild records this; AddChild leaves it unchanged.
        /// </summary>
        private string lastChildName = "";
        /// <summary>
        /// This is the target of Save(), and it is copied into each returned wrapper.
        /// </summary>
        private string fileName = "";

        public XmlDocumentWrapper()
        {
            document = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by loaded XML are not
            // fetched.
            document.XmlResolver = null;
        }

        public XmlDocumentWrapper(string rootName)
        {
            // A name such as "play list" is reported in a message box and then thrown, so no
            // instance is returned.
            if (rootName.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            document = new XmlDocument();
            document.XmlResolver = null;
            this.rootName = rootName;
            // The root element becomes both the document element and the cursor.
            currentNode = document.CreateNode(XmlNodeType.Element, rootName, "");
            document.AppendChild(currentNode);
        }

        public void Close()
        {
            currentNode = null;
            document = null;
        }

        public XmlNode Node
        {
            get { return currentNode; }
            set { currentNode = value; }
        }

        public string RootName
        {
            get { return rootName; }
        }

        public string LastChildName
        {
            get { return lastChildName; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public void Load(string file)
        {
            fileName = file;
            // Any load failure is caught and ignored. fileName has already been updated, and
            // rootName keeps its old value.
            try
            {
                document.Load(file);
                rootName = document.DocumentElement.Name;
            }
            catch
            {
            }
        }

        public void Load(System.IO.Stream stream)
        {
            // fileName receives the stream's ToString result, and a later Save() uses that string
            // as the path.
            fileName = stream.ToString();
            try
            {
                document.Load(stream);
                rootName = document.DocumentElement.Name;
            }
            catch
            {
            }
        }

        public bool IsEmpty
        {
            // True only when the document has no content at all, for example right after the
            // parameterless constructor. The named constructor's root element already makes it
            // false.
            get { return "".Length == document.InnerXml.Length; }
        }

        /// <summary>
        /// Updates fileName first, so later parameterless Save calls reuse the same path.
        /// </summary>
        public void Save(string file)
        {
            fileName = file;
            Save();
        }

        public void Save()
        {
            document.Save(fileName);
        }

        public IXmlNodeWrapper AddRootChild(string name)
        {
            if (name.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlNodeWrapper wrapper = new XmlNodeWrapper(document);
            // The root is found by evaluating rootName as an XPath relative to the document, which
            // matches the document element when rootName is its name. The new child goes under the
            // root, not under currentNode, and the cursor doesn't move.
            XmlNode match = document.SelectSingleNode(this.rootName);
            XmlNode newNode = document.CreateNode(XmlNodeType.Element, name, "");
            lastChildName = name;
            match.AppendChild(newNode);
            wrapper.Node = newNode;
            wrapper.fileName = this.fileName;
            return wrapper;
        }

        public IXmlNodeWrapper SelectNode(string XPath)
        {
            // The space rule also covers XPath, so "list/item" is accepted but "list/item[@n = 1]"
            // is rejected.
            if (XPath.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlNodeWrapper wrapper = new XmlNodeWrapper(document);
            // This moves this wrapper's cursor as well as binding the returned wrapper. When
            // nothing matches, SelectSingleNode returns null and both end up with a null node.
            currentNode = document.SelectSingleNode(XPath);
            wrapper.Node = currentNode;
            wrapper.fileName = this.fileName;
            return wrapper;
        }

        public ArrayList GetComments()
        {
            ArrayList returnList = new ArrayList();
            // Only direct children of the cursor are scanned, in document order, so comments
            // inside nested elements are not included.
            XmlNodeList nodeList = currentNode.ChildNodes;
            foreach (XmlNode entry in nodeList)
                if (entry.NodeType == XmlNodeType.Comment)
                    returnList.Add(entry.Value);
            return returnList;
        }

        public void AddComment(string comment)
        {
            XmlComment newComment = document.CreateComment(comment);
            currentNode.AppendChild(newComment);
        }

        public ArrayList GetTexts()
        {
            ArrayList returnList = new ArrayList();
            // This is the same direct-children scan as GetComments, keeping text nodes. CDATA and
            // whitespace nodes have other node types and are skipped.
            XmlNodeList nodeList = currentNode.ChildNodes;
            foreach (XmlNode entry in nodeList)
                if (entry.NodeType == XmlNodeType.Text)
                    returnList.Add(entry.Value);
            return returnList;
        }

        public void AddText(string text)
        {
            XmlText newText = document.CreateTextNode(text);
            currentNode.AppendChild(newText);
        }

        public IXmlNodeWrapper AddChild(string name)
        {
            XmlNodeWrapper wrapper = new XmlNodeWrapper(document);
            if (name.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlNode newNode = document.CreateNode(XmlNodeType.Element, name, "");
            // Unlike AddRootChild, the child is appended under the cursor, which must be set, and
            // lastChildName is not updated.
            currentNode.AppendChild(newNode);
            wrapper.Node = newNode;
            wrapper.fileName = this.fileName;
            return wrapper;
        }

        public IXmlNodeWrapper CreateItem(System.Guid id)
        {
            // The Guid is turned into its string form through its TypeConverter and used as the
            // element name. The element is created but attached nowhere, so the caller must append
            // it.
            string s = TypeDescriptor.GetConverter(id.GetType()).ConvertToString(id);
            XmlNodeWrapper wrapper = new XmlNodeWrapper(document);
            wrapper.Node = document.CreateNode(XmlNodeType.Element, s, "");
            wrapper.fileName = this.fileName;
            return wrapper;
        }

        public void SetAttribute(string attrName, object value)
        {
            if (attrName.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlAttribute attr = document.CreateAttribute(attrName);
            // value must be non-null because its runtime type picks the converter; for example,
            // the int 42 becomes "42".
            attr.Value = TypeDescriptor.GetConverter(value.GetType()).ConvertToString(value);
            // XmlAttributeCollection.Append replaces an existing attribute of the same name, so
            // setting one twice keeps a single attribute holding the latest value.
            currentNode.Attributes.Append(attr);
        }

        public T GetAttribute<T>(string attrName)
        {
            string value = "";
            if (attrName.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlAttribute attr = currentNode.Attributes[attrName];
            // A missing attribute yields default(T), for example 0 for int or null for string. A
            // present one is parsed by T's converter, so volume="30" read as int gives 30, and a
            // value the converter can't parse makes it throw.
            if (attr == null)
                return default(T);
            value = attr.Value;
            return (T)TypeDescriptor.GetConverter(typeof(T)).
                ConvertFromString(value);
        }

        public T GetAttribute<T>(string attrName, T valueDefault)
        {
            string value = "";
            if (attrName.IndexOf(' ') != -1)
            {
                Exception ex = new XmlNameContainsSpaceException();
                MessageBox.Show(ex.Message, PlaylistTools.Properties.Resources.ARG_TYPE);
                throw ex;
            }
            XmlAttribute attr = currentNode.Attributes[attrName];
            // This works like the overload above, except that a missing attribute returns
            // valueDefault. For example, GetAttribute("volume", 50) gives 50 when the attribute is
            // absent and 30 when volume="30".
            if (attr == null)
                return valueDefault;
            value = attr.Value;
            return (T)TypeDescriptor.GetConverter(typeof(T)).
                ConvertFromString(value);
        }
    }
}
