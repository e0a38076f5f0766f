using System;

namespace FarmMerge
{
    public static class GraphicsController
    {
        /// <summary>
        /// Each stays null until subscribed, so raise them with ?.Invoke().
        /// </summary>
        public static Action OffSom;
        public static Action OnSom;
        public static Action OnWhethering;
        public static Action OnThrowFood;
    }
}
