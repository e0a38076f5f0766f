namespace Sakura
{
    public enum SkinType
    {
        /// <summary>
        /// Index-aligned with SkinType_Roulette: Pack_Dog and Hot_Dogs are both 4.
        /// </summary>
        Pack_Bunny,
        Pack_Classic,
        Pack_Desert,
        Pack_Galaxy,
        Pack_Dog,
        Pack_Math,
        Pack_Music,
        Pack_Portugal,
        Pack_Robot,
        Pack_Tiki
    }
}
