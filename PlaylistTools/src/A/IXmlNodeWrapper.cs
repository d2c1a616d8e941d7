/*
 * Declares the contract for a wrapper over a System.Xml XmlNode, with members that build and walk
 * a tree of elements, read and write attributes, map an object's properties to and from a node,
 * and load, save or remove it. Navigation members return further wrappers, and GetChildren returns
 * them as an IXmlNodeWrapperList, a read-only view of count and index that XmlNodeWrapperList
 * fulfils.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace A
{
    /// <summary>
    /// An XML node of a settings or playlist document; XmlNodeWrapper is the one implementation.
    /// </summary>
    public interface IXmlNodeWrapper
    {
        XmlNode Node
        {
            get;
            set;
        }
        string FileName
        {
            get;
            set;
        }
        IXmlNodeWrapper CreateRoot(string strNewChildTagName);
        IXmlNodeWrapper AddProcessingInstruction(string strProcessingInstructionTarget, string strProcessingInstructionData);
        IXmlNodeWrapper AddChild(string strTagName);
        IXmlNodeWrapper GetChild(string strTagName);
        IXmlNodeWrapper GetChild(string strTagName, bool ifNotFoundThenAdd);
        IXmlNodeWrapper GetChildByPath(string partXPath);
        IXmlNodeWrapper FindNode(string r_nodeName);
        IXmlNodeWrapperList GetChildren();
        void AddChildWithText(string strChildNodeTagName, string sTextNodeValue);
        void SetAttribute(string strAttrName, object objatrVal);
        T GetAttribute<T>(string strAttrName, T defaultValue);
        void WriteProperties(object objToMap);
        void ReadProperties(object objToMapTo);
        void Save(string path);
        void Save();
        bool Load(string path);
        void Remove();
        void Clear();
    }

    /// <summary>
    /// The element children of a node, in document order.
    /// </summary>
    public interface IXmlNodeWrapperList : IEnumerable<IXmlNodeWrapper>
    {
        int Count
        {
            get;
        }
        /// <summary>
        /// List&lt;IXmlNodeWrapper&gt; already has a public Count and an int indexer that match
        /// this interface, so XmlNodeWrapperList implements it with an empty body.
        /// </summary>
        IXmlNodeWrapper this[int index]
        {
            get;
        }
    }

    /// <summary>
    /// The list XmlNodeWrapper.GetChildren() fills.
    /// </summary>
    public sealed class XmlNodeWrapperList : List<IXmlNodeWrapper>, IXmlNodeWrapperList
    {
    }
}
