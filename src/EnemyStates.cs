namespace FarmMerge
{
    /// <summary>
    /// Unity stores enum fields as ints, so reordering remaps saved values.
    /// </summary>
    public enum EnemyStates
    {
        Idle,
        Patrol,
        Stop,
        Captured
    }
}
