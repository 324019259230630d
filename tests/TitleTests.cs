using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleTests {
	[Fact]
	public void StartHidesJoinAndLeaveAndStartGameRequestsTheGameScene() {
		Engine.Clear();
		Program.Title();
		Engine.Frame();
		Title_Start title = GameObject.Find("Title").GetComponent<Title_Start>();
		Assert.False(title.joinText.enabled);
		Assert.False(title.leaveText.enabled);
		Assert.True(title.startText.enabled);
		title.StartGame();
		Assert.Equal("10_Pongeroids", Engine.requestedScene);
	}
}
