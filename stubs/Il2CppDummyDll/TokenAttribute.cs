// Stand-in for the Il2CppDumper marker attributes put on decompiled members: a plain stand-in
// that only holds the strings written on them; nothing reads them.
using System;

namespace Il2CppDummyDll
{
    /// <summary>
    /// The metadata token of the decompiled type or member.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TokenAttribute : Attribute
    {
        public string Token;
    }
}
