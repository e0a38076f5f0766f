// Stand-in for the Il2CppDumper marker attributes put on decompiled members: a plain stand-in
// that only holds the strings written on them; nothing reads them.
// Written `[Attribute(Name = ..., RVA = ..., Offset = ...)]` in the game's files: C# tries the
// name both as written and with the "Attribute" suffix, and System.Attribute (abstract, not an
// attribute class itself) is passed over, so the attribute binds to this class.
using System;

namespace Il2CppDummyDll
{
    /// <summary>
    /// Names an attribute that the decompiled member carried in the original binary.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AttributeAttribute : Attribute
    {
        public string Name;

        public string RVA;

        public string Offset;
    }
}
