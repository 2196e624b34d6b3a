/// <summary>
/// Holds the current level index, seeded from ChallengeInfo's last index.
/// </summary>
public static class GameLevel
{
    public static int index;

    public static void InitSetIndex()
    {
        index = ChallengeInfo.GetLastIndex();
    }
}
