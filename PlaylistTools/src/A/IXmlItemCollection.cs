/*
 * Declares a read-only set of IXmlItem children with a count, a non-generic enumerator so foreach
 * works, and lookup by position, Guid or string name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace A
{
    public interface IXmlItemCollection
    {
        #region Extended Markup Language NET .NET method
        int Count
        {
            get;
        }
        IEnumerator GetEnumerator();
        IXmlItem this[int index]
        {
            get;
        }
        IXmlItem this[System.Guid id]
        {
            get;
        }
        IXmlItem this[string name]
        {
            get;
        }
        #endregion
    }
}
