using System;
using System.Collections.Generic;
using System.Xml;

namespace A
{
    /// <summary>
    /// An XML node of a settings or playlist document; DJ is the one implementation.
    /// </summary>
    public interface AJ
    {
        XmlNode R
        {
            get;
            set;
        }
        string M
        {
            get;
            set;
        }
        AJ LB(string strNewChildTagName);
        AJ KB(string strProcessingInstructionTarget, string strProcessingInstructionData);
        AJ OB(string strTagName);
        AJ GB(string strTagName);
        AJ GB(string strTagName, bool ifNotFoundThenAdd);
        AJ HB(string partXPath);
        AJ IB(string r_nodeName);
        ZI A();
        void BB(string strChildNodeTagName, string sTextNodeValue);
        void SB(string strAttrName, object objatrVal);
        T QB<T>(string strAttrName, T defaultValue);
        void H(object objToMap);
        void I(object objToMapTo);
        void N(string s);
        void N();
        bool O(string s);
        void V();
        void X();
    }

    /// <summary>
    /// The element children of a node, in document order.
    /// </summary>
    public interface ZI : IEnumerable<AJ>
    {
        int Count
        {
            get;
        }
        AJ this[int index]
        {
            get;
        }
    }

    /// <summary>
    /// The list DJ.A() fills.
    /// </summary>
    public sealed class CJ : List<AJ>, ZI
    {
    }
}
