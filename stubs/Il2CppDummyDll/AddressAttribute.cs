// Stand-in for the Il2CppDumper marker attributes put on decompiled members: a plain stand-in
// that only holds the strings written on them; nothing reads them.
using System;

namespace Il2CppDummyDll
{
    /// <summary>
    /// Where the decompiled method's code was in the original binary.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AddressAttribute : Attribute
    {
        public string RVA;

        public string Offset;

        public string VA;
    }
}
