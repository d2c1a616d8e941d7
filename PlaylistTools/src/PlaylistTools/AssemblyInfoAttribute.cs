/*
 * Attribute whose constructor takes one string argument and discards it.
 */
using System;

namespace PlaylistTools
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
