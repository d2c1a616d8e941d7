using System;

namespace A
{
    /// <summary>
    /// Thrown for an XML name that contains a space.
    /// </summary>
    public sealed class XmlNameContainsSpaceException : Exception
    {
        public XmlNameContainsSpaceException() :
            base("XML names cannot contain spaces.") { }
    }
}
