using System;

namespace FarmMerge
{
    /// <summary>
    /// Serializable but fieldless, so it serializes with no data.
    /// </summary>
    [Serializable]
    public class AnimalsData
    {
    }
}
