using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The rules that play rests on, related cases grouped.</summary>
	public class RuleTests
	{
		const string NextTruck = "tap 1155,288";

		[Fact]
		public void LevelCompleteScoresByTimeAndUnlocksTrucksByLevel()
		{
			// seconds taken, level, score, trucks unlocked (2 to 5)
			var cases = new[]
			{
				(100f, 1, 5000, 0),
				(-100f, 2, 5000, 1),
				(200f, 4, 3000, 2),
				(249f, 6, 3000, 3),
				(300f, 8, 1000, 4),
				(400f, 10, 1000, 4),
			};
			foreach (var (seconds, level, score, trucks) in cases)
			{
				var s = new Session().Do("pref Score 100");
				JControlledCar.timeseconds = seconds;
				JControlledCar.currentlevel = level;
				s.Do("load Levelcomplete", "frames 1");
				Assert.Equal(100 + score, PlayerPrefs.GetInt(gameEnum.Score));
				Assert.Equal(level + 1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
				string[] keys = { gameEnum.Truck2UnLocked, gameEnum.Truck3UnLocked, gameEnum.Truck4UnLocked, gameEnum.Truck5UnLocked };
				for (int i = 0; i < 4; i++) Assert.Equal(i < trucks ? "true" : "", PlayerPrefs.GetString(keys[i]));
			}
			var replay = new Session().Do("pref TotalUnlockedLevs 9");
			JControlledCar.currentlevel = 2;
			replay.Do("load Levelcomplete", "frames 1");
			Assert.Equal(9, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}

		[Fact]
		public void LevelSelectOpensLevelsTwoToTenOnlyOnceUnlocked()
		{
			for (int n = 2; n <= 10; n++)
			{
				var s = new Session().Do("pref TotalUnlockedLevs " + (n - 1), "load world1", "tap level" + n);
				Assert.Equal("world1", s.Scene);
				Assert.Equal("level" + n, Session.Find("level" + n).guiTexture.texture.name);
				s.Do("pref TotalUnlockedLevs " + n, "load world1", "frames 1");
				Assert.Equal("levelUnlocked" + n, Session.Find("level" + n).guiTexture.texture.name);
				s.Do("tap level" + n);
				Assert.Equal("Loading", s.Scene);
				Assert.Equal("level" + n, Loading.levelName);
			}
		}

		[Fact]
		public void TruckSelectionShowsEachLockedTrucksLockAndClearsUnlockedOnes()
		{
			var s = new Session().ToMenu().Do("load TruckSelection", "frames 80");
			for (int n = 2; n <= 5; n++)
			{
				s.Do(NextTruck, "frames 160");
				Assert.Equal(0.5f, Session.Find("lock" + n).transform.position.y, 3);
				if (n > 2) Assert.Equal(1.5f, Session.Find("lock" + (n - 1)).transform.position.y, 3);
			}
			s = new Session().ToMenu().Do("pref Truck2unlocked true", "pref TotalUnlockedLevs 8", "load TruckSelection", "frames 80");
			for (int n = 2; n <= 5; n++)
			{
				s.Do(NextTruck, "frames 60");
				Assert.Null(Session.Find("lock" + n));
			}
		}

		[Fact]
		public void AdMobWaitsForItsTimerAndHandsOverToChartboostPastItsCap()
		{
			var s = new Session().Do("frames 1");
			int mark = s.Lines.Length;
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			Assert.Single(s.Since(mark), "AdMobAndroid.displayInterstital()");
			Assert.Contains("----------- ad display timeer is low so dont display", s.Since(mark));
			gameConfigs.adshowenAt = -120;
			gameConfigs.adMobsCount = LoadXML.AdmobMaxReq;
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			Assert.Equal(2, s.Since(mark).Count(l => l == "AdMobAndroid.displayInterstital()"));
			gameConfigs.adshowenAt = -120;
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			Assert.Equal(2, s.Since(mark).Count(l => l == "ChartboostAndroid.showInterstitial(splash-screen)"));
			Assert.Equal(2, s.Since(mark).Count(l => l == "AdMobAndroid.displayInterstital()"));
			s.Do("pref NoAdsDone true");
			mark = s.Lines.Length;
			gameConfigs.adshowenAt = -120;
			gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
			Assert.DoesNotContain(s.Since(mark), l => l.StartsWith("ChartboostAndroid.show") || l.StartsWith("AdMobAndroid.display"));
		}

		[Fact]
		public void MenuChartboostWaitsForTheThirdVisitAndStopsForNoAdsOrOffMobile()
		{
			var s = new Session().ToMenu().Do("load Menu", "frames 1");
			Assert.DoesNotContain("ChartboostAndroid.showInterstitial(splash-screen)", s.Lines);
			s.Do("load Menu", "frames 1");
			Assert.Single(s.Lines, "ChartboostAndroid.showInterstitial(splash-screen)");
			s.Do("pref NoAdsDone true", "load Menu", "frames 1");
			Assert.Single(s.Lines, "ChartboostAndroid.showInterstitial(splash-screen)");
			LoadXML.ForMobile = false;
			int mark = s.Lines.Length;
			s.Do("pref NoAdsDone false", "load Menu", "frames 1");
			Assert.Contains("runActions..You Don't Have Mobile..?menu", s.Since(mark));
			Assert.DoesNotContain(s.Since(mark), l => l.StartsWith("FlurryAndroid") || l.StartsWith("ChartboostAndroid"));
		}

		[Fact]
		public void AchievementsUnlockAtTwoFourSixEightAndTenLevels()
		{
			var s = new Session();
			foreach (var (levels, count) in new[] { (1, 0), (2, 1), (3, 1), (4, 2), (7, 3), (8, 4), (10, 5) })
			{
				PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, levels);
				int mark = s.Lines.Length;
				GSConfig.checkAchievments();
				string[] unlocked = s.Since(mark);
				Assert.Equal(count, unlocked.Length);
				if (count > 0) Assert.Equal("PlayGameServices.unlockAchievement(YOUR_ACHIEVEMENT_ID_" + count + ", True)", unlocked.Last());
			}
			LoadXML.ForMobile = false;
			int before = s.Lines.Length;
			GSConfig.checkAchievments();
			Assert.Equal(before, s.Lines.Length);
		}

		[Fact]
		public void TriggersRaiseTheirFlagOnlyForTheTrucksColliderAndALevelStartClearsThem()
		{
			var s = new Session().ToLevel().Do("trigger trigger3 cargo");
			Assert.False(moveCarNow.startnow3);
			Assert.NotNull(Session.Find("trigger3"));
			s.Do("trigger trigger1 COLLIDER");
			Assert.Null(Session.Find("trigger1"));
			Assert.False(moveCarNow.startnow1);
			s.Do("trigger trigger10 COLLIDER");
			Assert.True(moveCarNow.startnow10);
			Assert.False(moveCarNow.startnow6);
			s.Do("trigger trigger3 COLLIDER", "trigger trigger4 COLLIDER", "trigger trigger5 COLLIDER", "trigger trigger6 COLLIDER");
			Assert.True(moveCarNow.startnow3 && moveCarNow.startnow4 && moveCarNow.startnow5 && moveCarNow.startnow6);
			s.Do("load LEVEL1", "frames 1");
			Assert.False(moveCarNow.startnow3 || moveCarNow.startnow4 || moveCarNow.startnow5 || moveCarNow.startnow6 || moveCarNow.startnow10);
		}

		[Fact]
		public void WebViewLinksOpenStorePagesForLongIdsAndTheExitPageHandlesItsChoices()
		{
			var s = new Session().ToMenu().Do("tap mgames");
			int mark = s.Lines.Length;
			s.Do("link http://host/page?id=com.some.game=more", "link page?id=12345678", "link http://host/page");
			Assert.Equal(new[] { "Application.OpenURL(market://details?id=com.some.game)" }, s.Since(mark).Where(l => l.StartsWith("Application.")));
			s.Do("key Escape 1", "key Escape 1");
			Assert.Same(Session.Find("Services").GetComponent<WebViewBehavior2>(), WebViewBase.Shown);
			mark = s.Lines.Length;
			s.Do("link exit?choice=rateit");
			Assert.Null(WebViewBase.Shown);
			s.Do("key Escape 1", "link exit?choice=com.other.game", "link exit", "link exit?choice=short");
			Assert.Equal(new[] { "Application.OpenURL(market://details?id=" + gameConfigs.APP_ID + ")", "Application.OpenURL(market://details?id=com.other.game)" },
				s.Since(mark).Where(l => l.StartsWith("Application.")));
		}

		[Fact]
		public void LoadXmlReadsTheShippedConfig()
		{
			new Session();
			Assert.True(LoadXML.ForMobile);
			Assert.Equal("YOUR_CHARTBOOST_APP_ID", LoadXML.CHARTBOOST_ID);
			Assert.Equal("YOUR_CHARTBOOST_APP_SIGNATURE", LoadXML.CHARTBOOST_ID2);
			Assert.Equal(30, LoadXML.AdmobTimer);
			Assert.Equal(3, LoadXML.AdmobMaxReq);
			Assert.Equal("YOUR_MORE_GAMES_PAGE_URL", LoadXML.moregameLinkNormal);
			Assert.Equal("YOUR_EXIT_PAGE_URL", LoadXML.moregamelinkExit);
			Assert.Equal("promo", LoadXML.promoImage.name);
			Assert.Equal(new[] { "chartboost" }, LoadXML.MENUfs);
			Assert.Equal(new[] { "admob" }, LoadXML.INGAMEfs);
			Assert.Equal(new[] { "admob", "rate" }, LoadXML.LEVELCOMPLETEfs);
			Assert.Equal(new[] { "admob", "promo" }, LoadXML.LEVELFAILfs);
		}
	}
}
