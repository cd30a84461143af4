using UnityEngine;
using Xunit;

public class DecorTests
{
	[Fact]
	public void Job21_SceneDecor_StarSpinsAboutY()
	{
		Engine.Reset();
		var star = new GameObject("star_x2");
		star.AddComponent<star_x2>();
		for (int i = 0; i < 30; i++) Engine.Step();
		Assert.Equal(50, star.transform.eulerAngles.y, 1);
	}
}
