using System;

namespace FarmMerge
{
    public static class SpawnnerPet
    {
        /// <summary>
        /// Null until subscribed; every handler receives the same int argument.
        /// </summary>
        public static Action<int> OnPetEat;
    }
}
