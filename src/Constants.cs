namespace FarmMerge
{
    /// <summary>
    /// PlayerPrefs keys and Animator parameter names shared by several scripts.
    /// </summary>
    public static class Constants
    {
        public const string serializedFieldTutorial = "Tutorial";
        public const string serializedSaveTutorial = "saveTutorial";
        public const string serializedFeedCow = "FeedCow";
        public const string serializedFeedPig = "FeedPig";
        public const string animatorOpenDoor = "OpenDoor";
        public const string animatorCloseDoor = "CloseDoor";
    }
}
