/*
 * Records the random player's name, day and deposit, saves, rolls a different life over it, then
 * reopens the file and expects the recorded values back.
 */
using Xunit;

public class SaveTests : GameStart
{
    [Fact]
    public void SavedLifeOpensAgain()
    {
        Load();
        Game.Instance.RandomPlayerInfo();
        PeopleInfo player = Game.GameDataManager.GetSelfInfo();
        string name = player.GetName();
        int day = Game.GameDataManager.Day;
        string deposit = player.Deposit.ToString();
        Assert.True(Game.Instance.SaveGame());

        // Rolling again replaces the life in memory, so matching values can only come from the
        // reopened file.
        Game.Instance.RandomPlayerInfo();
        Assert.True(Game.GameDataManager.OpenFile());
        PeopleInfo opened = Game.GameDataManager.GetSelfInfo();
        Assert.Equal(name, opened.GetName());
        Assert.Equal(day, Game.GameDataManager.Day);
        Assert.Equal(deposit, opened.Deposit.ToString());
        NoErrors();
    }
}
