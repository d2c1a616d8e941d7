using System;

namespace A
{
    /// <summary>
    /// Thrown for an XML name that contains a space.
    /// </summary>
    public sealed class BJ : Exception
    {
        public BJ() :
            base("XML names cannot contain spaces.") { }
    }
}
