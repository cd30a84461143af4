using UnityEngine;
using Xunit;

public class ShopTests
{
	static Game MissionSet(int set)
	{
		var game = new Game();
		game.Run("wait 1", "send Anchor Buy7500Carrots");
		for (int i = 1; i < set; i++) game.Run("send Rabbit Test_Missions");
		return game;
	}

	[Fact]
	public void BuyChest_CompletesATreasureChestMission_NotACharactersOne()
	{
		using (Game game = MissionSet(8))
		{
			Assert.Equal("BTCA", Global.M_Type[3]);
			Assert.Contains("Mission Part Completed:3", game.Run("send Anchor BuyChest", "wait 1"));
			Assert.True(game["Missions_Checkbox_3"].GetComponent<UICheckbox>().isChecked);
		}
		using (Game game = MissionSet(10))
		{
			Assert.Equal("BCHA", Global.M_Type[2]);
			Assert.DoesNotContain("Mission Part Completed", game.Run("send Anchor BuyChest", "wait 1"));
			Assert.False(game["Missions_Checkbox_2"].GetComponent<UICheckbox>().isChecked);
		}
	}
}
