/*
 * Names two tutorial helper choices, numbered 0 and 1.
 */
namespace FarmMerge
{
    public enum TutorialHeper
    {
        Helper1,
        Helper2
    }
}
