/*
 * Wraps an XmlDocument together with a cursor node, so callers can walk, build and edit the tree,
 * read and write typed attributes, and load or save it as a file. Child-producing methods return
 * new wrappers over the same document pointing at another node, and most of them copy the file
 * path, so edits through any wrapper land in the one shared tree. Most members dereference the
 * cursor, so CreateRoot, Load, the DocumentXml setter or the Node setter must run first. Element
 * names pass through EncodeName in AddChild, GetChild, FindNode and CreateRoot, but not in the
 * XPath-based methods. WriteProperties and ReadProperties map an object's public read/write
 * properties to attributes and child elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Reflection;


namespace A
{
    /// <summary>
    /// Several instances may hold the same XmlDocument; they differ only in their node reference,
    /// so a change made through one is visible through all of them.
    /// </summary>
    public sealed class XmlNodeWrapper : IXmlNodeWrapper
    {

        /// <summary>
        /// The node most members act on. Both constructors leave it null, so members that
        /// dereference it fail until Node, CreateRoot, Load or the DocumentXml setter assigns it.
        /// </summary>
        private XmlNode currentNode;

        /// <summary>
        /// Owner of every node this wrapper creates. Child wrappers receive this same instance, so
        /// their nodes can be appended to one another without importing.
        /// </summary>
        private XmlDocument document;
        /// <summary>
        /// Path used by Save() and Load(); empty until set. GetChild, FindNode, SelectNode, the
        /// AddChild overloads and the XPath adders copy it into the wrappers they return;
        /// GetChildren does not.
        /// </summary>
        internal string fileName = "";

        /// <summary>
        /// Wraps an existing document without choosing a node; the child-producing methods build
        /// wrappers this way and then assign Node.
        /// </summary>
        public XmlNodeWrapper(XmlDocument xmlDocument)
        {
            this.document = xmlDocument;
            this.fileName = "";
        }

        /// <summary>
        /// Starts with an empty document, so IsEmpty stays true until a root, declaration or loaded
        /// content is added.
        /// </summary>
        public XmlNodeWrapper()
        {
            this.document = new XmlDocument();
            this.fileName = "";
        }

        public bool IsEmpty
        {
            get
            {

                // Counts top-level nodes of any kind, so a document holding only a declaration or
                // processing instruction is not empty.
                return this.document.ChildNodes.Count == 0;

            }
        }



        /// <summary>
        /// Serializes value with XmlSerializer, copies the children of the serialized root element
        /// into the current node, and returns the full serialized text. A null value returns an
        /// empty string and leaves the node as it was. Any failure, a null current node included,
        /// surfaces as a plain Exception carrying the original message and the original's inner
        /// exception.
        /// </summary>
        public string Serialize<T>(T value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                // typeof(T) drives the serializer, so an instance of a derived type passed through
                // a base T fails unless that derived type is known to the serializer.
                XmlSerializer xml = new XmlSerializer(typeof(T));
                StringWriter sw = new StringWriter();

                using (XmlWriter writer = XmlWriter.Create(sw))
                {
                    xml.Serialize(writer, value);
                    string str = sw.ToString();
                    XmlDocument xdoc = new XmlDocument();
                    // Reparsing the text exposes the serialized root; only its children move into
                    // the current node, so the current node keeps its own name and attributes.
                    xdoc.LoadXml(str);
                    XmlNode node = xdoc.DocumentElement;
                    currentNode.InnerXml = node.InnerXml;
                    return str;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Reads the current node's markup with an XmlSerializer for T. A null value returns before
        /// any parsing, and errors are rethrown in the same form as Serialize.
        /// </summary>
        public void Deserialize<T>(T value)
        {
            if (value == null)
            {
                return;
            }
            try
            {
                XmlSerializer xml = new XmlSerializer(typeof(T));
                // OuterXml includes the element's own tag, giving XmlSerializer the root element
                // it expects.
                StringReader sr = new StringReader(this.currentNode.OuterXml);
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    xml.Deserialize(reader);

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Clear empties the current node first, then the document is replaced. currentNode still refers
        /// to the cleared node of the old document.
        /// </summary>
        public void Reset()
        {
            Clear();
            // Wrappers made before Reset keep a reference to the old document, so they no longer
            // share a tree with this one.
            this.document = new XmlDocument();
            this.fileName = "";
        }

        public void ClearChildren()
        {
            // Setting InnerXml to empty drops child nodes of every kind but keeps the node's
            // attributes, unlike Clear, which removes both.
            this.currentNode.InnerXml = "";
        }

        /// <summary>
        /// A node assigned here should come from this wrapper's document, because new nodes are
        /// created by that document and XmlNode.AppendChild rejects nodes from another document.
        /// </summary>
        public XmlNode Node
        {
            get
            {
                return this.currentNode;
            }
            set
            {
                this.currentNode = value;
            }
        }

        /// <summary>
        /// Returns the live document, not a copy, so changes made through it are visible in every
        /// wrapper that shares it.
        /// </summary>
        public XmlDocument GetDocument()
        {
            return this.document;
        }

        /// <summary>
        /// The file path used by Save() and Load(). Null assignments are ignored, so a null never
        /// replaces a set path.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                this.fileName = value;
            }
        }

        /// <summary>
        /// A null path is ignored and nothing is saved. Otherwise the path is remembered for later
        /// Save() calls.
        /// </summary>
        public void Save(string path)
        {
            if (path == null)
            {
                return;
            }
            this.fileName = path;
            this.Save();
        }

        public void Save()
        {
            // XmlDocument.Save throws on an empty or invalid path; unlike Load, nothing is caught
            // here, so the caller sees the error.
            this.document.Save(this.fileName);
        }

        /// <summary>
        /// The path is stored in fileName before any checks, so a null or missing path still replaces the
        /// saved file name. Null is the one exception, since FileName's setter is not used here. False
        /// means no load happened.
        /// </summary>
        public bool Load(string path)
        {
            bool ret = false;
            this.fileName = path;
            if (path == null)
            {
                return ret;
            }
            // File.Exists also returns false for directories and paths the process cannot check,
            // so those give false without touching the document.
            if (!System.IO.File.Exists(path))
            {
                return ret;
            }
            try
            {
                // Load() reads this.FileName, which was set to path above.
                ret = this.Load();
            }
            catch
            {

            }
            return ret;
        }

        /// <summary>
        /// Loads the file named by FileName into the current document and moves the current node to the
        /// new root. Any exception is swallowed and reported as false.
        /// </summary>
        public bool Load()
        {
            bool ret = false;
            try
            {

                // With no resolver, the parser does not fetch external DTDs or entities that the
                // file refers to.
                this.document.XmlResolver = null;
                // XmlDocument.Load discards all previous content of this document, so nodes held
                // by other wrappers are left outside the tree.
                this.document.Load(this.FileName);

                if (this.currentNode == null)
                {

                    this.currentNode = this.document.DocumentElement;
                }
                else
                {

                    // The previous cursor node is emptied of children and attributes before the
                    // cursor moves, so any wrapper still holding that node sees it empty.
                    this.currentNode.RemoveAll();
                    this.currentNode = this.document.DocumentElement;
                }

                ret = true;

            }
            catch (System.Exception)
            {

            }
            return ret;
        }

        public string Name
        {
            get
            {

                // EncodeName's words are turned back into characters, so an element stored as
                // "mySPACElist" reads as "my list".
                return this.DecodeName(this.currentNode.Name);
            }
        }

        public string DocumentXml
        {
            get
            {
                string val = "";
                if (this.document != null)
                {

                    // OuterXml of the document covers the declaration, processing instructions and
                    // comments outside the root, as well as the root element itself.
                    val = this.document.OuterXml;
                }
                return val;
            }
            // Replaces the whole document with the given XML text. A parse error reaches the
            // caller, and the document stays, emptied.
            set
            {
                try
                {
                    if (this.document != null)
                    {

                        if (this.document.DocumentElement != null)
                        {


                            // The old content is only cleared when the document already has a root
                            // element. A wrapper made over a document may have no current node yet.
                            this.document.RemoveAll();
                            if (this.currentNode != null)
                                this.currentNode.RemoveAll();
                        }
                        // As in Load(), the text is parsed without a resolver.
                        this.document.XmlResolver = null;
                        this.document.LoadXml(value);
                        // The cursor moves to the new root, dropping whatever node was current
                        // before.
                        this.currentNode = this.document.DocumentElement;
                    }
                }
                catch (System.Exception ex)
                {
                    // A bare throw passes the original exception on with its stack trace
                    // unchanged.
                    throw;
                }
            }
        }

        public string InnerXml
        {
            get
            {
                string val = "";
                if (this.document != null)
                {
                    // Only the children appear in the result; the current node's own tag and
                    // attributes are left out.
                    val = this.currentNode.InnerXml;
                }
                return val;
            }
            // Replaces the markup under the current node. A parse error reaches the caller, and the
            // document stays.
            set
            {
                try
                {
                    if (this.document != null)
                    {

                        this.currentNode.InnerXml = value;
                    }
                }
                catch (System.Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads the GUID attribute of the current node. A missing attribute gives new Guid(),
        /// equal to Guid.Empty, instead of an error, while a present value that the Guid converter
        /// cannot parse throws.
        /// </summary>
        public Guid Id
        {
            get
            {
                string str = "";
                XmlAttribute attribute = this.currentNode.Attributes["GUID"];
                if (attribute == null)
                {

                    return new Guid();
                }
                str = attribute.Value;
                return (Guid)TypeDescriptor.GetConverter(typeof(Guid)).ConvertFromString(str);
            }
        }

        /// <summary>
        /// An empty XPath makes AddChildWithId append the child under the current node.
        /// </summary>
        public IXmlNodeWrapper AddChildWithId(string strNewChildTagName, Guid id)
        {
            return this.AddChildWithId("", strNewChildTagName, id);
        }

        /// <summary>
        /// Creates the element at document level, not under the current node, and makes it current.
        /// A document already holding a root element rejects a second one, and that exception is
        /// swallowed here, leaving the current node where it was. Either way, this wrapper is
        /// returned.
        /// </summary>
        public IXmlNodeWrapper CreateRoot(string strNewChildTagName)
        {
            
            try
            {

                
                
                // Unlike AddChildAtXPath, the name goes through EncodeName, so "my list" is stored
                // as "mySPACElist"; AppendChild returns the element just added, which becomes the
                // cursor.
                this.currentNode = this.document.AppendChild(this.document.CreateNode(XmlNodeType.Element, this.EncodeName(strNewChildTagName), ""));
            }
            catch (System.Exception ex)
            {

            }
            return this;
        }

        /// <summary>
        /// Appends a new child under the first node matched by the XPath and returns a wrapper
        /// sharing this document and file path. The tag name is used without EncodeName. A missing
        /// parent or bad name gives null.
        /// </summary>
        public IXmlNodeWrapper AddChildAtXPath(string Abs_XPath, string strNewChildTagName)
        {
            
            try
            {

                XmlNodeWrapper ret = new XmlNodeWrapper(this.document);
                // Only the first match in document order is used when the XPath selects several
                // nodes; an invalid expression throws and also ends in null.
                XmlNode pNode = this.document.SelectSingleNode(Abs_XPath);
                XmlNode childNode = this.document.CreateNode(XmlNodeType.Element, strNewChildTagName, "");
                
                pNode.AppendChild(childNode);
                ret.Node = childNode;
                ret.fileName = this.fileName;
                return ret;
            }
            catch (System.Exception ex)
            {

            }
            return null;
        }


        /// <summary>
        /// Same as AddChildAtXPath, but the new child also gets a GUID attribute written by the Guid type
        /// converter.
        /// </summary>
        public IXmlNodeWrapper AddChildWithId(string Abs_XPath, string strNewChildTagName, Guid id)
        {
            
            try
            {

                XmlNodeWrapper ret = new XmlNodeWrapper(this.document);
                // An empty Abs_XPath picks the current node as parent; a null one throws on Length
                // and the catch turns that into a null result.
                XmlNode pNode = Abs_XPath.Length == 0 ? this.currentNode : this.document.SelectSingleNode(Abs_XPath);
                XmlNode childNode = this.document.CreateNode(XmlNodeType.Element, strNewChildTagName, "");
                XmlAttribute nAtt = this.document.CreateAttribute("GUID");

                // The Guid converter writes the standard hyphenated form of 32 hex digits in
                // 8-4-4-4-12 groups, which Id and GetAttribute<Guid> read back.
                nAtt.Value = TypeDescriptor.GetConverter(id.GetType()).ConvertToString(id);

                childNode.Attributes.Append(nAtt);
                pNode.AppendChild(childNode);
                ret.Node = childNode;
                ret.fileName = this.fileName;
                return ret;
            }
            catch (System.Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Wraps each direct element child in its own XmlNodeWrapper over the same document. Comments and text
        /// are skipped. The wrappers do not carry the file path.
        /// </summary>
        public IXmlNodeWrapperList GetChildren()
        {
            
            XmlNodeWrapperList ret = new XmlNodeWrapperList();

            // Only direct children are visited; deeper elements are reached through the returned
            // wrappers.
            XmlNodeList nodeList = this.currentNode.ChildNodes;

            foreach (XmlNode node in nodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    XmlNodeWrapper child = new XmlNodeWrapper(this.document);
                    child.Node = node;
                   
                    ret.Add(child);
                }
            }
            return ret;
        }

        public IXmlNodeWrapper SelectFromRoot(string strTagPath)
        {
            // The "/" prefix anchors the path at the document, so strTagPath must begin with the
            // root element's name, e.g. "root/item" finds an item directly under a root named
            // root.
            return this.SelectNode("/", strTagPath);
        }

        public IXmlNodeWrapper SelectNode(string strTagName)
        {
            // The "//" prefix finds the first element of that name anywhere in the document, not
            // just below the current node; extra steps or predicates in strTagName are kept,
            // because the name is joined as plain text.
            return this.SelectNode("//", strTagName);
        }

        /// <summary>
        /// The prefix is joined to the name as raw XPath: "/" anchors at the root and "//" searches
        /// anywhere. The tag name is not encoded with EncodeName here, so callers must pass the stored form.
        /// </summary>
        public IXmlNodeWrapper SelectNode(string xpathPrefix, string strTagName)
        {
            XmlNodeWrapper ret = new XmlNodeWrapper(this.document);
            string s_XpathInfo = xpathPrefix + strTagName;
            // The search runs against the whole document, whatever the current node is.
            XmlNode node = this.document.SelectSingleNode(s_XpathInfo);
            if (node == null)
            {

                // No match gives null, not a wrapper with an empty node.
                return null;
            }
            ret.Node = node;
            ret.fileName = this.fileName;

            return ret;
        }

        /// <summary>
        /// Names are compared with ordinal, case-sensitive equality and without EncodeName, so "Id"
        /// and "ID" count as different attributes.
        /// </summary>
        public bool HasAttribute(string strAttrName)
        {


            XmlAttributeCollection attList = this.currentNode.Attributes;

            foreach (XmlAttribute att in attList)
            {
                if (att.Name.Equals(strAttrName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A child is added only when GetChild finds none and ifNotFoundThenAdd is true. Both steps
        /// encode the name, so the new child is found by the next lookup.
        /// </summary>
        public IXmlNodeWrapper GetChild(string strTagName, bool ifNotFoundThenAdd)
        {
            IXmlNodeWrapper ret_node = this.GetChild(strTagName);

            if (ret_node == null)
            {
                if (ifNotFoundThenAdd)
                {
                    ret_node = this.AddChild(strTagName);
                }
            }

            return ret_node;
        }

        /// <summary>
        /// Finds the first direct element child whose name equals the encoded strTagName, ignoring
        /// case through ToLower on both sides. For example, GetChild("My Song") encodes to
        /// "MySPACESong", which lowercases to "myspacesong" and so matches a child stored as
        /// "mySPACEsong". No match gives null.
        /// </summary>
        public IXmlNodeWrapper GetChild(string strTagName)
        {
            XmlNodeWrapper ret = null;
            string str_TagName_To_Find = this.EncodeName(strTagName).ToLower();
            XmlNodeList nodeList = this.currentNode.ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (str_TagName_To_Find == node.Name.ToLower())
                    {
                        ret = new XmlNodeWrapper(this.document);
                        ret.Node = node;
                        ret.fileName = this.fileName;
                        return ret;
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Walks the '/'-separated names one level at a time through GetChild, so each step is a
        /// direct-child, case-insensitive match on the encoded name. An empty segment ends the
        /// walk: "a//b" returns the node for "a", and a path starting with "/" or an empty path
        /// returns this wrapper. A segment with no match makes the result null.
        /// </summary>
        public IXmlNodeWrapper GetChildByPath(string partXPath)
        {
            IXmlNodeWrapper ret = this;
            XmlNodeList nodeList = this.currentNode.ChildNodes;
            string[] as_tNodeName = partXPath.Split(new char[] { '/' });
            foreach (string s_tNodeName in as_tNodeName)
            {
                if (s_tNodeName.Length.Equals(0))
                {
                    break;
                }
                ret = ret.GetChild(s_tNodeName);
                if (ret == null)
                {

                    break;
                }
                
            }
            return ret;
        }

        /// <summary>
        /// Like GetChildByPath(string), but when ifNotFoundThenAdd is set, missing levels are created along the
        /// way. For "a/b", where only "a" exists, "b" is appended under "a" and returned.
        /// </summary>
        public IXmlNodeWrapper GetChildByPath(string partXPath, bool ifNotFoundThenAdd)
        {

            IXmlNodeWrapper ret = this;
            IXmlNodeWrapper n_pNode = null;
            XmlNodeList nodeList = this.currentNode.ChildNodes;
            string[] as_tNodeName = partXPath.Split(new char[] { '/' });
            foreach (string s_tNodeName in as_tNodeName)
            {
                // An empty segment ends the walk early, so a trailing "/" has no effect.
                if (s_tNodeName.Length.Equals(0))
                {
                    break;
                }
                n_pNode = ret.GetChild(s_tNodeName);
                if (n_pNode == null)
                {

                    if (!ifNotFoundThenAdd)
                    {
                        // Without ifNotFoundThenAdd, the walk stops here and returns the deepest
                        // node found so far, not null as the one-argument overload does. For "a/b"
                        // with only "a" present, the wrapper for "a" is returned.
                        break;
                    }
                    else
                    {
                        n_pNode = ret.AddChild(s_tNodeName);
                        if (n_pNode != null)
                        {
                            ret = n_pNode;
                            continue;
                        }
                        
                        return null;
                    }
                }
                ret = n_pNode;
            }
            return ret;
        }

        /// <summary>
        /// The name is encoded with EncodeName before the search, so callers pass the raw name. It returns
        /// null when no descendant at any depth matches.
        /// </summary>
        public IXmlNodeWrapper FindNode(string r_nodeName)
        {
            XmlNodeWrapper _ret = null;
            // The search starts at the children, so the current node never matches its own name.
            XmlNode resultNode = this.FindDescendant(this.currentNode.ChildNodes, this.EncodeName(r_nodeName));

            if (resultNode != null)
            {

                _ret = new XmlNodeWrapper(this.document);
                _ret.Node = resultNode;
                _ret.fileName = this.fileName;

                return _ret;
            }

            return null;

        }

        /// <summary>
        /// Searches depth-first in document order: each element is tested before its subtree, and a
        /// subtree is searched fully before the next sibling. Names compare case-insensitively
        /// under the current culture. For children a (containing x) followed by x, searching for
        /// "x" returns the x inside a.
        /// </summary>
        private XmlNode FindDescendant(XmlNodeList list, string r_nodeName)
        {
            XmlNode returnNode = null;

            foreach (XmlNode node in list)
            {
                if (node.NodeType == XmlNodeType.Element)
                {

                    if (r_nodeName.Equals(node.Name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        returnNode = node;
                        break;
                    }
                    else
                    {
                        returnNode = this.FindDescendant(node.ChildNodes, r_nodeName);
                        if (returnNode != null)
                        {
                            break;
                        }
                    }

                }
            }
            return returnNode;
        }

        public void RemoveAll()
        {
            // XmlNode.RemoveAll drops both the children and the attributes of the current node,
            // but the node stays where it is in the tree.
            this.currentNode.RemoveAll();

        }

        /// <summary>
        /// Detaches the current node from its parent. This wrapper still points at the detached
        /// node, so later edits through it no longer reach the document. Any exception, including
        /// one from a null current node, is swallowed.
        /// </summary>
        public void Remove()
        {
            try
            {
                XmlNode parentNode = this.currentNode.ParentNode;
                if (parentNode != null)
                {

                    parentNode.RemoveChild(this.currentNode);
                }
            }
            catch
            {

            }
        }

        public void RemoveChild(IXmlNodeWrapper child)
        {
            // child.Node must be a direct child of the current node, or XmlNode.RemoveChild throws
            // an ArgumentException, which is not caught here.
            this.currentNode.RemoveChild(child.Node);

        }

        /// <summary>
        /// Removes the attributes first, then the text and child markup, keeping the node itself in
        /// the tree. Because the whole body is inside try/catch, Clear never reports a failure,
        /// even for a null current node.
        /// </summary>
        public void Clear()
        {
            try
            {
                if (this.currentNode.Attributes.Count > 0)
                {

                    this.currentNode.Attributes.RemoveAll();
                }

                this.currentNode.InnerText = "";
                this.currentNode.InnerXml = "";
            }
            catch
            {

            }
        }

        public void RemoveAttribute(string attrName)
        {

            // i follows the position of each visited attribute, so RemoveAt(i) removes the one
            // that matched; the break ends the loop straight after the removal.
            int i = 0;
            foreach (XmlAttribute att in this.currentNode.Attributes)
            {
                if (att.Name == attrName)
                {

                    this.currentNode.Attributes.RemoveAt(i);
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Collects the text of comment nodes directly under the current node, in document order;
        /// comments in deeper elements are not included, and an empty list means none.
        /// </summary>
        public ArrayList GetComments()
        {
            ArrayList r_obj = new ArrayList();

            XmlNodeList nodeList = this.currentNode.ChildNodes;


            foreach (XmlNode xmlNode in nodeList)
            {

                if (xmlNode.NodeType == XmlNodeType.Comment)
                {

                    r_obj.Add(xmlNode.Value);
                }

            }

            return r_obj;


        }

        public void AddComment(string strCommentValue)
        {
            // The comment is appended after the existing children, so it ends up last inside the
            // current node.
            XmlComment cmnt = this.document.CreateComment(strCommentValue);
            this.currentNode.AppendChild(cmnt);

        }

        /// <summary>
        /// Adds an attribute with an empty value. XmlAttributeCollection.Append replaces any
        /// attribute of the same name, so an existing value is cleared.
        /// </summary>
        public void AddAttribute(string attributeName)
        {
            XmlAttribute attr = this.document.CreateAttribute(attributeName);
            this.currentNode.Attributes.Append(attr);
        }

        /// <summary>
        /// The tag name is not encoded with EncodeName, and the text is escaped by InnerText.
        /// </summary>
        public void AddChildWithText(string strChildNodeTagName, string sTextNodeValue)
        {
            XmlElement element = this.document.CreateElement(strChildNodeTagName);
            element.InnerText = sTextNodeValue;
            this.currentNode.AppendChild(element);
            
        }

        public IXmlNodeWrapper AddProcessingInstruction(string strProcessingInstructionTarget, string strProcessingInstructionData)
        {
            XmlProcessingInstruction process = this.document.CreateProcessingInstruction(strProcessingInstructionTarget, strProcessingInstructionData);
            // The instruction goes to document level after any nodes already there, whatever the
            // current node is; returning this allows chaining.
            this.document.AppendChild(process);
            return this;

        }

        public IXmlNodeWrapper AddDeclaration()
        {


            // A declaration must be the document's first node, and XmlDocument rejects one
            // appended after other content, so call this before CreateRoot or
            // AddProcessingInstruction. Null encoding and standalone leave those parts out of the
            // output.
            XmlDeclaration dclrtn = this.document.CreateXmlDeclaration("1.0", null, null);
            this.document.AppendChild(dclrtn);
            return this;

        }

        /// <summary>
        /// Returns the values of direct text children only; CDATA sections and whitespace nodes
        /// have other node types and are skipped. For the content "a&lt;b/&gt;c" the list is ["a",
        /// "c"].
        /// </summary>
        public ArrayList GetTexts()
        {
            ArrayList r_obj = new ArrayList();

            XmlNodeList nodeList = this.currentNode.ChildNodes;


            foreach (XmlNode xmlNode in nodeList)
            {

                if (xmlNode.NodeType == XmlNodeType.Text)
                {

                    r_obj.Add(xmlNode.Value);
                }

            }

            return r_obj;


        }

        public void AddText(string strTextNodeValue)
        {
            // Adjacent text nodes are not merged, so two AddText calls give two entries in
            // GetTexts; markup characters are escaped only when the document is written out.
            XmlText ntext = this.document.CreateTextNode(strTextNodeValue);
            this.currentNode.AppendChild(ntext);


        }

        /// <summary>
        /// Appends a new element under the current node, with its name encoded through EncodeName. The
        /// returned wrapper shares the document and path.
        /// </summary>
        public IXmlNodeWrapper AddChild(string strTagName)
        {

            XmlNodeWrapper newNode = new XmlNodeWrapper(this.document);
            XmlNode childNode = this.document.CreateNode(XmlNodeType.Element, this.EncodeName(strTagName), "");

            // The child goes after the existing children; repeated calls with the same name create
            // siblings, not one shared child.
            this.currentNode.AppendChild(childNode);
            newNode.Node = childNode;
            newNode.fileName = this.fileName;
            return newNode;
        }

        /// <summary>
        /// id is stored as given in the GUID attribute. Id parses that attribute with the Guid
        /// converter, so it reads back only when the text is in a valid Guid form.
        /// </summary>
        public IXmlNodeWrapper AddChild(string strTagName, string id)
        {
            XmlNodeWrapper newNode = new XmlNodeWrapper(this.document);
            XmlNode childNode = this.document.CreateNode(XmlNodeType.Element, this.EncodeName(strTagName), "");
            XmlAttribute attrib = document.CreateAttribute("GUID");
            attrib.Value = id;
            childNode.Attributes.Append(attrib);
            this.currentNode.AppendChild(childNode);
            newNode.Node = childNode;
            newNode.fileName = this.fileName;
            return newNode;
        }

        public IXmlNodeWrapper AddChild(string strTagName, Guid id)
        {
            XmlNodeWrapper newNode = new XmlNodeWrapper(this.document);
            XmlNode childNode = this.document.CreateNode(XmlNodeType.Element, this.EncodeName(strTagName), "");
            XmlAttribute attrib = document.CreateAttribute("GUID");
            string guidStr = "";

            // Written in the same hyphenated form as AddChildWithId, so Id can read it back.
            guidStr = TypeDescriptor.GetConverter(id.GetType()).ConvertToString(id);

            attrib.Value = guidStr;
            childNode.Attributes.Append(attrib);
            this.currentNode.AppendChild(childNode);
            newNode.Node = childNode;
            newNode.fileName = this.fileName;
            return newNode;
        }

        public IXmlNodeWrapper AppendChild(IXmlNodeWrapper childNode)
        {
            
            // A node already in the tree is taken from its old parent first, so this moves it
            // under the current node rather than copying it. The node must belong to this
            // document.
            this.currentNode.AppendChild(childNode.Node);

            childNode.FileName = this.fileName;
            return childNode;
        }

        /// <summary>
        /// Makes a name usable as an XML element name by spelling awkward characters out as words,
        /// e.g. "a b-c" becomes "aSPACEbHIPHENc". GetChild, FindNode and AddChild pass names through here, so callers
        /// give the raw name.
        /// </summary>
        public string EncodeName(string nodeName)
        {
            // Each character from here through ':' is replaced at every position in the name.
            // Because ':' is replaced, the encoded name has no prefix part for CreateNode to split
            // off.
            string r_nodeName = nodeName.Replace("^", "HAT");
            r_nodeName = r_nodeName.Replace("&", "AND");
            r_nodeName = r_nodeName.Replace("-", "HIPHEN");
            r_nodeName = r_nodeName.Replace("=", "EQUAL");
            r_nodeName = r_nodeName.Replace("%", "PERC");
            r_nodeName = r_nodeName.Replace("+", "PLUS");
            r_nodeName = r_nodeName.Replace("~", "TILDA");
            r_nodeName = r_nodeName.Replace("@", "AT");
            r_nodeName = r_nodeName.Replace("<", "LT");
            r_nodeName = r_nodeName.Replace(">", "GT");
            r_nodeName = r_nodeName.Replace("?", "QUE");
            r_nodeName = r_nodeName.Replace(",", "COMMA");
            r_nodeName = r_nodeName.Replace(" ", "SPACE");
            r_nodeName = r_nodeName.Replace("*", "STAR");
            r_nodeName = r_nodeName.Replace("!", "BANG");

            r_nodeName = r_nodeName.Replace(":", "COLON");

            // Each remaining character is replaced only when the name starts with it, and then
            // every occurrence is replaced: ".a.b" becomes "DOTaDOTb", while "a.b" comes back
            // unchanged.
            if (r_nodeName.IndexOf(";") == 0)
            {
                r_nodeName = r_nodeName.Replace(";", "SEMI");
            }

            if (r_nodeName.IndexOf("(") == 0)
            {
                r_nodeName = r_nodeName.Replace("(", "OB");
            }

            if (r_nodeName.IndexOf(")") == 0)
            {
                r_nodeName = r_nodeName.Replace(")", "CB");
            }

            if (r_nodeName.IndexOf("'") == 0)
            {
                r_nodeName = r_nodeName.Replace("'", "APOS");
            }

            if (r_nodeName.IndexOf("\"") == 0)
            {
                r_nodeName = r_nodeName.Replace("\"", "QUOT");
            }

            if (r_nodeName.IndexOf(".") == 0)
            {
                r_nodeName = r_nodeName.Replace(".", "DOT");
            }

            if (r_nodeName.IndexOf("$") == 0)
            {
                r_nodeName = r_nodeName.Replace("$", "DOLAR");
            }

            if (r_nodeName.IndexOf("/") == 0)
            {
                r_nodeName = r_nodeName.Replace("/", "FSLASH");
            }

            if (r_nodeName.IndexOf("|") == 0)
            {
                r_nodeName = r_nodeName.Replace("|", "PIPE");
            }

            if (r_nodeName.IndexOf("\\") == 0)
            {
                r_nodeName = r_nodeName.Replace("\\", "BSLASH");
            }


            return r_nodeName;
        }

        /// <summary>
        /// Turns the words EncodeName produced back into characters. It replaces every occurrence of each
        /// word wherever it appears, in this fixed order.
        /// </summary>
        public string DecodeName(string xmlEncodedNodeName)
        {
            // Only the Name property decodes; GetChild and FindNode compare encoded forms instead,
            // so decoded names are for display.
            string r_nodeName = xmlEncodedNodeName.Replace("HAT", "^");
            r_nodeName = r_nodeName.Replace("AND", "&");
            r_nodeName = r_nodeName.Replace("HIPHEN", "-");
            r_nodeName = r_nodeName.Replace("EQUAL", "=");
            r_nodeName = r_nodeName.Replace("PERC", "%");
            r_nodeName = r_nodeName.Replace("PLUS", "+");
            r_nodeName = r_nodeName.Replace("TILDA", "~");
            r_nodeName = r_nodeName.Replace("AT", "@");
            r_nodeName = r_nodeName.Replace("LT", "<");
            r_nodeName = r_nodeName.Replace("GT", ">");
            r_nodeName = r_nodeName.Replace("QUE", "?");
            r_nodeName = r_nodeName.Replace("COMMA", ",");
            r_nodeName = r_nodeName.Replace("SPACE", " ");
            r_nodeName = r_nodeName.Replace("STAR", "*");
            r_nodeName = r_nodeName.Replace("BANG", "!");

            r_nodeName = r_nodeName.Replace("COLON", ":");
            // These words are decoded wherever they appear, while EncodeName writes them only when
            // the character led the name. For example, "DOTaDOTb" comes back as ".a.b".
            r_nodeName = r_nodeName.Replace("SEMI", ";");
            r_nodeName = r_nodeName.Replace("OB", "(");
            r_nodeName = r_nodeName.Replace("CB", ")");

            r_nodeName = r_nodeName.Replace("APOS", "'");
            r_nodeName = r_nodeName.Replace("QUOT", "\"");
            r_nodeName = r_nodeName.Replace("DOT", ".");
            r_nodeName = r_nodeName.Replace("DOLAR", "$");
            r_nodeName = r_nodeName.Replace("FSLASH", "/");
            r_nodeName = r_nodeName.Replace("PIPE", "|");
            r_nodeName = r_nodeName.Replace("BSLASH", "\\");

            return r_nodeName;
        }

        /// <summary>
        /// Converts objatrVal to text with its type's TypeConverter in the current culture, e.g. 3
        /// becomes "3" and true becomes "True", then appends the attribute. Append replaces an
        /// attribute of the same name, so the last call wins. A null value leaves any existing
        /// attribute as it was.
        /// </summary>
        public void SetAttribute(string strAttrName, object objatrVal)
        {
            if (objatrVal == null)
            {

                return;
            }
            XmlAttribute attrib = document.CreateAttribute(strAttrName);
            attrib.Value = TypeDescriptor.GetConverter(objatrVal.GetType()).ConvertToString(objatrVal);
            this.currentNode.Attributes.Append(attrib);

        }

        public int AttributeCount
        {
            get
            {

                return this.currentNode.Attributes.Count;
            }
        }

        /// <summary>
        /// Converts every attribute value of the current node to T, in attribute order, and boxes
        /// each into the ArrayList. Unlike GetAttribute, failures are not caught, so one value that
        /// cannot be converted makes the whole call throw.
        /// </summary>
        public ArrayList GetAttributeValueArrayList<T>()
        {
            ArrayList rtn = new ArrayList();
            foreach (XmlAttribute attrib in this.currentNode.Attributes)
            {
                rtn.Add((T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(attrib.Value));

            }

            return rtn;
        }

        /// <summary>
        /// Uses the same conversion as GetAttributeValueArrayList and returns a typed list; with T
        /// = int, attributes a="1" b="2" give [1, 2].
        /// </summary>
        public List<T> GetAttributeValues<T>()
        {
            List<T> rtn = new List<T>();
            foreach (XmlAttribute attrib in this.currentNode.Attributes)
            {

                rtn.Add((T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(attrib.Value));

            }

            return rtn;
        }

        /// <summary>
        /// Returns the attribute names as strings, in the order they appear on the current node.
        /// </summary>
        public ArrayList GetAttributeNames<T>()
        {
            ArrayList rtn = new ArrayList();
            foreach (XmlAttribute attrib in this.currentNode.Attributes)
            {

                rtn.Add(attrib.Name);

            }

            return rtn;
        }

        /// <summary>
        /// Reading a missing attribute gives null. Setting null is ignored by SetAttribute.
        /// </summary>
        public string this[string att]
        {
            get
            {
                return this.GetAttribute<string>(att);
            }
            set
            {
                this.SetAttribute(att, value);
            }
        }

        /// <summary>
        /// Converts the named attribute with T's TypeConverter. A missing attribute and any
        /// failure, such as "abc" with T = int or a null current node, both give default(T), so a
        /// stored 0 looks the same as a missing value. With T = string the text is returned as
        /// stored.
        /// </summary>
        public T GetAttribute<T>(string strAttrName)
        {

            string strAttVal = "";
            try
            {
                XmlAttribute attribute = this.currentNode.Attributes[strAttrName];
                if (attribute == null)
                {

                    return default(T);
                }
                strAttVal = attribute.Value;
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(strAttVal);
            }
            catch
            {
                return default(T);
            }

        }

        /// <summary>
        /// Same as GetAttribute&lt;T&gt;(string), but falls back to defaultValue:
        /// GetAttribute("Volume", 50) gives 50 when Volume is absent or cannot be converted.
        /// </summary>
        public T GetAttribute<T>(string strAttrName, T defaultValue)
        {
            string strAttVal = "";
            try
            {
                XmlAttribute attribute = this.currentNode.Attributes[strAttrName];
                if (attribute == null)
                {

                    return defaultValue;
                }
                strAttVal = attribute.Value;
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(strAttVal);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// For callers that hold a Type object. typeof(object) returns the raw string with no
        /// conversion; other types go through their TypeConverter. A missing attribute or a failure
        /// gives null.
        /// </summary>
        public object GetAttribute(Type type, string attributeNameToRead)
        {
            string Val = "";

            try
            {
                XmlAttribute attrib = this.currentNode.Attributes[attributeNameToRead];
                if (attrib == null)
                {

                    return null;
                }
                Val = attrib.Value;

                if (type.Equals(typeof(object)))
                { return Val; }

                return TypeDescriptor.GetConverter(type).ConvertFromString(Val);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Same as the two-argument form, but returns defaultObject instead of null when the
        /// attribute is missing or cannot be converted.
        /// </summary>
        public object GetAttribute(Type type, string attributeNameToRead, object defaultObject)
        {
            string Val = "";

            try
            {
                XmlAttribute attrib = this.currentNode.Attributes[attributeNameToRead];
                if (attrib == null)
                {

                    return defaultObject;
                }
                Val = attrib.Value;

                if (type.Equals(typeof(object)))
                { return Val; }

                return TypeDescriptor.GetConverter(type).ConvertFromString(Val);
            }
            catch
            {
                return defaultObject;
            }

        }

        /// <summary>
        /// Maps each public property that can be both read and written onto the current node. An
        /// array property becomes a child element named after the property, and each array element
        /// is written onto that child by a recursive call. Other non-null values become attributes
        /// through SetAttribute. Properties whose type's ToString output is exactly "LocalScript"
        /// or "Server" are skipped. Any exception ends the walk silently, keeping whatever was
        /// written so far.
        /// </summary>
        public void WriteProperties(object objToMap)
        {
            string nodeName = "";
            object objVal = null;
            PropertyInfo[] infos = null;
            try
            {
                if (objToMap == null)
                {

                    return;
                }
                // GetProperties() returns public properties, static ones included, and gives an
                // empty array rather than null when there are none.
                infos = objToMap.GetType().GetProperties();
                if (infos == null)
                {
                    return;
                }


                foreach (PropertyInfo info in infos)
                {

                    
                    if (info.CanWrite && info.CanRead)
                    {
                        if (!info.PropertyType.ToString().Equals("LocalScript"))
                        {
                            if (!info.PropertyType.ToString().Equals("Server"))
                            {
                                nodeName = info.Name;
                                // GetValue is called without index arguments, so an object that
                                // has an indexer property ends the walk here through the catch.
                                objVal = info.GetValue(objToMap, null);
                                if (objVal != null)
                                {
                                    if (info.PropertyType.IsArray)
                                    {

                                        IXmlNodeWrapper newNode = this.AddChild(info.Name);

                                        foreach (object value in objVal as Array)
                                        {
                                            newNode.WriteProperties(value);
                                        }
                                    }
                                    else
                                    {
                                        // The value becomes text through its type's converter; a
                                        // type with no specific converter falls back to its
                                        // ToString output.
                                        this.SetAttribute(nodeName, objVal);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {

            }


        }

        /// <summary>
        /// Reads values back into objToMapTo. Each read/write property whose name appears as an
        /// attribute on the current node is set from that attribute, converted to the property's
        /// type by GetAttribute(Type, string). Array properties are not replaced; the elements of
        /// the existing array are filled in place from the children of the element named after the
        /// property. Any exception ends the walk silently, keeping the properties set so far.
        /// </summary>
        public void ReadProperties(object objToMapTo)
        {
            PropertyInfo[] infos = null;
            PropertyInfo pi = null;
            try
            {
                if (objToMapTo == null)
                {

                    return;
                }
                infos = objToMapTo.GetType().GetProperties();
                if (infos == null)
                {
                    return;
                }


                foreach (PropertyInfo info in infos)
                {

                    pi = info;
                    
                    if (info.CanWrite && info.CanRead)
                    {
                        if (!info.PropertyType.ToString().Equals("LocalScript"))
                        {
                            if (!info.PropertyType.ToString().Equals("Server"))
                            {
                                
                                {
                                    if (info.PropertyType.IsArray)
                                    {
                                        
                                        IXmlNodeWrapper chNode = this.GetChild(info.Name);
                                        if (chNode != null)
                                        {
                                            IXmlNodeWrapperList ret_node = chNode.GetChildren();

                                            if (ret_node.Count > 0)
                                            {

                                                // The element count comes from a Count attribute on
                                                // this wrapper's node, and the children are applied
                                                // only when their number equals it; with three
                                                // children and Count="3", element i receives child
                                                // i. A missing Count gives null, the int cast
                                                // throws, and the walk ends.
                                                int i_len = (int)GetAttribute(typeof(int), "Count");
                                                if (ret_node.Count > 0)
                                                {
                                                    if (ret_node.Count == i_len)
                                                    {
                                                        for (int i = 0; i < i_len; i++)
                                                        {
                                                            // Elements are updated in place, so the property's
                                                            // array must already exist and hold at least Count
                                                            // elements; a null or shorter array throws and ends
                                                            // the walk.
                                                            object val = ((Array)info.GetValue(objToMapTo, null)).GetValue(i);
                                                            ret_node[i].ReadProperties(val);
                                                        }
                                                    }


                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        
                                        // HasAttribute compares names exactly, so an attribute
                                        // named "volume" does not fill a property named Volume.
                                        if (HasAttribute(pi.Name))
                                        {
                                            
                                            Type t = pi.PropertyType;

                                            object val = null;
                                            if (t.Equals(typeof(string)))
                                            {
                                                val = new string(' ', 1);
                                            }
                                            else
                                            {
                                                val = System.Activator.CreateInstance(t);
                                            }
                                            val = GetAttribute(t, pi.Name);
                                            // When conversion fails, GetAttribute returns null;
                                            // for a value-type property, SetValue then stores that
                                            // type's default value, such as 0 for int.
                                            info.SetValue(objToMapTo, val, null);
                                        }


                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {

            }


        }

    }
}
