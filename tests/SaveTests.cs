using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void SaveThenLoadGivesBackTheValuesAndHandEditsLoadAsDefaults()
    {
        GameVar.Money = 2500000000L;
        GameVar.ME_LEVEL = 12;
        GameVar.ground_x = -154.25f;
        GameVar.HOUSE01 = true;
        GameVar.GROUP_NAME = "ground_water";
        GameVar.Save();
        Restart();
        GameVar.Load();
        Assert.Equal(2500000000L, GameVar.Money);
        Assert.Equal(12, GameVar.ME_LEVEL);
        Assert.Equal(-154.25f, GameVar.ground_x);
        Assert.True(GameVar.HOUSE01);
        Assert.Equal("ground_water", GameVar.GROUP_NAME);

        File.WriteAllText(PrefsPath, File.ReadAllText(PrefsPath).Replace("int\tME_LEVEL\t12", "int\tME_LEVEL\t99"));
        Restart();
        GameVar.Load();
        Assert.Equal(1, GameVar.ME_LEVEL);
        Assert.Equal(2500000000L, GameVar.Money);
    }

}
