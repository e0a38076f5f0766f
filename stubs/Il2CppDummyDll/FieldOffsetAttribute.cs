// Stand-in for the Il2CppDumper marker attributes put on decompiled members: a plain stand-in
// that only holds the strings written on them; nothing reads them.
using System;

namespace Il2CppDummyDll
{
    /// <summary>
    /// The decompiled field's offset inside its object.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }
}
