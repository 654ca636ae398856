/*
 * Launch rebuilds the scene from a cleared Engine with a fresh log, so tests share no objects,
 * prefs or output. Do feeds lines through Program.Handle, where each send also steps one frame and
 * each wait steps frames at 60 a second; Count and With then read the results. The expected
 * numbers follow from the layout in Program.Build: the player at (0, 1, 0) faces the hit spheres
 * ten units ahead, and the camera at (100, 0, 0) faces the rows of models.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test launches the example's scene in the engine stand-in and drives it with the start's own
// input lines, reading what a person would see: the log, positions, clips and saved prefs.
public class GameTests
{
	StringWriter log;

	void Launch(Action beforeFirstFrame = null)
	{
		Engine.Clear();
		// is_touch is static and Engine.Clear leaves it alone, so a test that sets it true would
		// otherwise carry it into the next.
		GameController.is_touch = false;
		Console.SetOut(log = new StringWriter());
		Program.Build();
		// Runs after Build but before the first Frame, so Awake and Start already see the change.
		beforeFirstFrame?.Invoke();
		Engine.Frame();
	}

	static void Do(params string[] lines)
	{
		foreach (string line in lines) Program.Handle(line);
	}

	/// <summary>
	/// A log that holds the text twice splits into three pieces, so subtracting one gives the
	/// count.
	/// </summary>
	int Count(string text) => log.ToString().Split(text).Length - 1;

	static GameObject With<T>() where T : Component => Engine.objects.Find(o => o.GetComponent<T>());

	[Fact]
	public void AdsAtStart_OneBannerOnSceneZero_SplashOnce()
	{
		Launch();
		Do("wait 1");
		Assert.Equal(1, Count("AdMob banner at the Top"));
		Assert.Equal(1, Count("StartApp splash"));
		// Each Launch installs a new log, so these counts see only the relaunch.
		Launch(() => Application.loadedLevel = 1);
		Assert.Equal(0, Count("AdMob banner"));
		Launch(() => With<AdCaller>().GetComponent<AdCaller>().banner_InGame = true);
		Assert.Equal(0, Count("AdMob banner"));
	}

	[Fact]
	public void AdFlags_ShowTheirAdOnNextUpdateAndClear()
	{
		Launch();
		Do("send ButtonAds Btn_Click unityads");
		Assert.Equal(1, Count("AdMob interstitial"));
		Do("send ButtonAds Btn_Click admobsads");
		Assert.Equal(1, Count("StartApp interstitial"));
		Do("send ButtonAds Btn_Click startad", "wait 1");
		Assert.Equal(2, Count("StartApp interstitial"));
		Assert.Equal(1, Count("AdMob interstitial"));
		Assert.All(new[] { "Pause", "GameOverAd", "startappsad" }, flag => Assert.Equal(0, PlayerPrefs.GetInt(flag)));
	}

	[Fact]
	public void AdFlags_UnknownOrMiscasedNameRaisesNothing()
	{
		Launch();
		Do("send ButtonAds Btn_Click UnityAds", "send ButtonAds Btn_Click banner", "wait 1");
		Assert.Equal(0, Count("interstitial"));
	}

	[Fact]
	public void ShowUnityads_RaisesPauseAfterFourTenthsOfASecond()
	{
		Launch();
		// The pause must come after 19 frames (the send's own plus 18, about 0.32 s) and by 28
		// frames (about 0.47 s).
		Do("send AdCaller ShowUnityads", "wait 0.3");
		Assert.Equal(0, Count("AdMob interstitial"));
		Do("wait 0.15");
		Assert.Equal(1, Count("AdMob interstitial"));
	}

	[Fact]
	public void AdCalls_EachShowsItsNetwork()
	{
		Launch();
		Do("send AdCaller HeyzapVdo", "send AdCaller HeyzapInt", "send AdCaller ChartboostAd", "send AdCaller UintyAd",
			"send AdCaller AdmobInt", "send AdCaller ShowStarapp_interstitial", "send AdCaller ShowStarapp_interstitial");
		Assert.Equal(1, Count("Heyzap video"));
		Assert.Equal(1, Count("Heyzap interstitial"));
		Assert.Equal(2, Count("Chartboost interstitial"));
		Assert.Equal(1, Count("Unity Ads video"));
		Assert.Equal(1, Count("AdMob interstitial"));
		Assert.Equal(2, Count("StartApp interstitial"));
	}

	[Fact]
	public void AdCalls_FallBackToHeyzapWhenTheirAdIsUsedUp()
	{
		Launch();
		// The stub's InterstitialAd.Show and Advertisement.Show use their ad up, so the second
		// AdmobInt and the second UintyAd find none ready.
		Do("send AdCaller AdmobInt", "send AdCaller AdmobInt", "send AdCaller UintyAd", "send AdCaller UintyAd", "send AdCaller HeyzapVdo");
		Assert.Equal(1, Count("AdMob interstitial"));
		Assert.Equal(1, Count("Heyzap interstitial"));
		Assert.Equal(1, Count("Unity Ads video"));
		Assert.Equal(1, Count("Heyzap video"));
	}

	[Fact]
	public void EnemyAione_PatrolsWaypoints_ThenAttacksInALoopOnEnemyFiring()
	{
		Launch();
		Transform enemy = With<EnemyAione>().transform;
		Do("wait 6");
		Assert.Equal("Walk_Rifle", enemy.animation.playing);
		Assert.InRange(enemy.position.z, 39f, 41f);
		Assert.True(enemy.forward.z < 0);
		// Find returns the first Terror_L1 created, which is the EnemyAione one at x −20.
		Do("send Terror_L1 EnemyFiring");
		Vector3 stopped = enemy.position;
		Assert.Equal("Shot_Rifle", enemy.animation.playing);
		Assert.NotNull(GameObject.Find("spark"));
		// From about (−20, 0, 40) the player at (0, 1, 0) lies along (20, 1, −40): positive x and
		// negative z.
		Assert.True(enemy.forward.x > 0 && enemy.forward.z < 0);
		Do("wait 12");
		Assert.True(Count("Terror_L1 plays FireSound") >= 7);
		Assert.Equal(stopped, enemy.position);
		// A reload of the level patrols again.
		Launch();
		Do("wait 1");
		Assert.Equal("Walk_Rifle", With<EnemyAione>().animation.playing);
	}

	[Fact]
	public void EnemyAione1_StopsAtEachWaypoint_ResumesAfter13ThenAfter5Seconds()
	{
		Launch();
		Transform enemy = With<EnemyAione1>().transform;
		Do("wait 2");
		Assert.Equal("Shot_Rifle", enemy.animation.playing);
		Do("wait 12");
		// 34 here and 44 later are each one unit, the stop that Enemy<T> sets, short of the
		// waypoints at z 35 and 45.
		Assert.InRange(enemy.position.z, 33.9f, 34.1f);
		Do("wait 1");
		Assert.Equal("Run_Rifle", enemy.animation.playing);
		Do("wait 7.5");
		Assert.Equal("Shot_Rifle", enemy.animation.playing);
		Assert.InRange(enemy.position.z, 43.9f, 44.1f);
		Do("wait 0.5");
		Assert.Equal("Run_Rifle", enemy.animation.playing);
	}

	[Fact]
	public void EnemyAione2_WalksWithIdleClip_StopsToShootAtWaypoint()
	{
		Launch();
		Transform enemy = With<EnemyAione2>().transform;
		Do("wait 1");
		Assert.Equal("Idle_Rifle", enemy.animation.playing);
		Do("wait 1");
		Assert.Equal("Shot_Rifle", enemy.animation.playing);
		Do("wait 13");
		Assert.Equal("Idle_Rifle", enemy.animation.playing);
		Assert.True(enemy.position.z > 34.5f);
	}

	[Fact]
	public void EnemyAnimation_HoldsIdlePose()
	{
		Launch();
		Assert.Equal("Idle_Rifle", With<EnemyAnimation>().animation.playing);
	}

	[Fact]
	public void PlayerInput_DragOnLeftFiveSixthsTurnsAim_ShootingFires()
	{
		Launch();
		GameObject player = GameObject.Find("Player");
		GunHanddle gun = player.GetComponent<GunHanddle>();
		// GunHanddle starts with Ammo 0, so 30 here means a reload ran by the first frame.
		Assert.Equal(30, gun.Ammo);
		// x 1100 lies past 1000, which is five sixths of the 1200-pixel width, so the aim must not
		// turn.
		Do("drag 1100 300 1190 300");
		Assert.Equal(0, player.transform.forward.x);
		Do("drag 100 300 300 300");
		// 200 pixels at Sensitivity 0.1 give 20° of yaw, and sin 20° ≈ 0.342.
		Assert.InRange(player.transform.forward.x, 0.33f, 0.35f);
		Do("send Player Is_shooitng false");
		Assert.Equal(30, gun.Ammo);
		Do("send Player Is_shooitng true");
		Assert.Equal(29, gun.Ammo);
		// Without the drag areas of GameController.is_touch the gun still fires.
		Launch(() => GameController.is_touch = true);
		Do("drag 100 300 300 300", "send Player Is_shooitng true");
		Assert.Equal(29, GameObject.Find("Player").GetComponent<GunHanddle>().Ammo);
	}

	[Fact]
	public void BulletHits_BodyOnceAndHeadThreeTimesDamage_EnemyDiesOnce()
	{
		Launch();
		DamageManager enemy = With<DamageManager>().GetComponent<DamageManager>();
		Do("send Player Is_shooitng true");
		// 100 − 93 = 7, which is the gun's Damage of 7.5 with the fraction dropped.
		Assert.Equal(93, enemy.HP);
		// The ray from (0, 1, 0) along z enters Hit_Body's 0.5 sphere, centred at (0, 1, 10), at z
		// 9.5.
		Assert.Equal(1, Count("HitSound plays at (0.0, 1.0, 9.5)"));
		// A 53-pixel drag pitches the aim up 5.3°, which raises the ray about 0.93 over ten units
		// to y ≈ 1.93. That is inside Hit_Head's 0.3 sphere at y 1.9 and clear of Hit_Body.
		Do("drag 100 300 100 353", "send Player Is_shooitng true");
		// 93 − 71 = 22, which is three times 7.5 with the fraction dropped.
		Assert.Equal(71, enemy.HP);
		// At 22 a shot, HP goes 49, 27, 5 and then −17, so the fifth shot comes after the death
		// and the death must still be logged only once.
		Do(Enumerable.Repeat("send Player Is_shooitng true", 5).ToArray());
		Assert.Equal(1, Count("EnemyAnimation dies"));
		Assert.Null(GameObject.Find("EnemyAnimation"));
	}

	[Fact]
	public void TouchEvent_TapOnModelStoresSlotAndPlaysItsClip()
	{
		Launch();
		// Through the camera's 60° view on 1200x800, tap (461, 677) aims at about (98, 4, 10), the
		// slot 2 model (x 94 + 2·2) of level 1 (y 6 − 2·1).
		Do("pref sound 1", "tap 461 677");
		Assert.Equal(2, PlayerPrefs.GetInt("Obj"));
		Assert.Equal("L1obj2_anim", GameObject.Find("ObjAnimationController").animation.playing);
		Assert.Equal(1, Count("TouchEvent plays click"));
	}

	[Fact]
	public void TouchEvent_OtherLevelsModelOrNothingOrOpenDialogSelectsNothing()
	{
		Launch();
		// (323, 400) aims at (96, 0, 10), the level 3 slot 1 model. (600, 50) aims at about (100,
		// −5.05, 10), more than a unit from the nearest model.
		Do("tap 323 400", "tap 600 50");
		Assert.Equal(0, PlayerPrefs.GetInt("Obj"));
		Assert.Null(GameObject.Find("ObjAnimationController").animation.playing);
		Do("pref Levelup 2", "tap 323 400");
		Assert.Equal("L3obj1_anim", GameObject.Find("ObjAnimationController").animation.playing);
		// A live object named play_dialog now blocks the tap at (461, 400), which aims at the
		// level 3 slot 2 model.
		new GameObject("play_dialog");
		Do("tap 461 400");
		Assert.Equal(1, PlayerPrefs.GetInt("Obj"));
		// The level 3 selection made no click either; unlike the other TouchEvent test, this one
		// never sets the sound pref.
		Assert.Equal(0, Count("plays click"));
	}
}
