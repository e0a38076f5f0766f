using System;

namespace FarmMerge
{
    public static class GameEvents
    {
        /// <summary>
        /// Null with no subscribers; invoking it then throws NullReferenceException.
        /// </summary>
        public static Action OnSvValueBarn;
    }
}
