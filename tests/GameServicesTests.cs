/*
 * Follows a Play Games sign-in from a silent failure to a signed-in player. The silent attempt in
 * init fails once, tryToLogin does not try again, and showAchievements signs the player in. An
 * unlock sent before sign-in is dropped. Afterwards unlocks, step increments and scores reach
 * PlayGameServices, where increments of 0 or -2 leave no entry.
 */
using Prime31;
using Xunit;

public class GameServicesTests
{
	[Fact]
	public void SilentSignInFailureStopsRetriesAndASignedInPlayerReachesTheService()
	{
		Scene.Create();
		int failures = 0;
		GPGManager.authenticationFailedEvent += error => failures++;
		GameServicesManager services = GameServicesManager.Instance;

		services.init(false);
		Scene.Frames(1);
		Assert.Equal(1, failures);
		services.tryToLogin();
		Scene.Frames(1);
		Assert.Equal(1, failures);

		services.unlockAchievement(Constants.ACHIEVEMENT_BUY_1_CAR);
		Assert.Empty(PlayGameServices.unlockedAchievements);
		services.showAchievements();
		Scene.Frames(1);
		Assert.True(services.isLoggedIn());

		services.unlockAchievement(Constants.ACHIEVEMENT_BUY_1_CAR);
		services.increaseAchievement(Constants.ACHIEVEMENT_DRIVE_10_KM, 0);
		services.increaseAchievement(Constants.ACHIEVEMENT_DRIVE_100_KM, -2);
		services.increaseAchievement(Constants.ACHIEVEMENT_DRIVE_10_KM, 3);
		services.submitScore(Constants.LEADERBOARD_ONE_WAY_CITY, 1200);
		Assert.Contains(Constants.ACHIEVEMENT_BUY_1_CAR, PlayGameServices.unlockedAchievements);
		Assert.Equal(3, PlayGameServices.achievementSteps[Constants.ACHIEVEMENT_DRIVE_10_KM]);
		Assert.Single(PlayGameServices.achievementSteps);
		Assert.Equal(1200, PlayGameServices.bestScores[Constants.LEADERBOARD_ONE_WAY_CITY]);
	}
}
