// Stand-in for the EasyUI picker wheel's piece (outside code): a small working replacement.
using System;

namespace EasyUI.PickerWheelUI
{
    /// <summary>
    /// One slice of the wheel. Index is its place in the wheel's list, set by the wheel; Chance is
    /// its weight when the wheel picks.
    /// </summary>
    [Serializable]
    public class WheelPiece
    {
        public int Index;

        public float Chance = 100f;
    }
}
