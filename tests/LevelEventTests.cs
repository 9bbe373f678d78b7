/*
 * Drives mission scenes through typed commands and asserts that triggers, shots and bumps start
 * the expected events, damage and results. The asserts read what show prints and components found
 * by name. Each test loads a scene or plays a level through FromMenu, then alternates commands
 * with waits. The waits, often just past a whole second such as 2.1 or 3.1, decide what each
 * following assert can already see.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// FromMenu counts from 0, so FromMenu(1) clicks Level2.
/// </summary>
public class LevelEventTests : MissionHarness
{
    [Fact]
    public void BriefcasePassesToGangTwoWhichRuns()
    {
        Do("load 8 - GamePlay", "wait 0.1");
        // Line gives null when show lists no active object of that name; Lane1 must print with
        // nothing after its name.
        Assert.Null(Line("Gang2Briefcase"));
        Assert.Equal("Lane1", Line("Lane1"));
        Assert.Null(Line("Lane2"));
        Assert.Contains("rot=(-5.71, 180, 0)", Line("Gangster1"));
        // After 3.1 s the briefcase has passed from gang one to gang two.
        Do("enter BriefcaseTrigger ActionCar", "wait 3.1");
        Assert.Null(Line("Gang1Briefcase"));
        Assert.Equal("Gang2Briefcase", Line("Gang2Briefcase"));
        Assert.StartsWith("Gang2A #Enemy pos=", Line("Gang2A"));
    }

    [Fact]
    public void AimTriggersShowTheGangsterAndShoot()
    {
        FromMenu(1);
        Assert.Null(Line("GangsterPath"));
        // The four entries run with no wait between them; Level2Gangster appears only after the 2
        // s wait.
        Do("enter AimTrigger AimZone", "enter ShootTrigger AimZone", "enter Sniper AimZone", "enter Sniper Level2Action");
        Assert.NotNull(Line("GangsterPath"));
        Assert.Null(Line("Level2Gangster"));
        Assert.Contains("anim{Shoot}", Line("Shooter"));
        Assert.True(Get<ParticleSystem>("MuzzleFlash").isPlaying);
        Assert.Contains("anim{TakeAim}", Line("Sniper"));
        Do("wait 2");
        Assert.NotNull(Line("Level2Gangster"));
    }

    [Fact]
    public void BomberStopsAndTheBombLosesTheMission()
    {
        FromMenu(1);
        Assert.Null(Line("Bomb"));
        // The bomber stops at once; after 2.1 s the bomb shows and the status is already "Loose",
        // with FailedFirst a second later.
        Do("enter BombTrigger Level2Action");
        Assert.Contains("Run=False", Line("Bomber"));
        Do("wait 2.1");
        Assert.NotNull(Line("Bomb"));
        Assert.Equal("Loose", GameManager.Instance.GameStatus);
        Do("wait 1");
        Assert.NotNull(Line("FailedFirst"));
    }

    [Fact]
    public void GangsRunAlongTheirSplines()
    {
        FromMenu(2);
        Assert.Null(Line("M12Gang1"));
        // After 3.1 s gang 11 runs, while M12Gang2 prints anim{} with no position until 3.5 s more
        // pass.
        Do("enter Mission11Trigger Level3Action", "enter Mission12Trigger Level3Action", "enter Mission11Trigger Bystander", "wait 3.1");
        Assert.StartsWith("M11Gang2 #Enemy pos=", Line("M11Gang2"));
        Assert.Contains("Run=True", Line("M11Gang2"));
        Assert.Equal("M12Gang2 anim{}", Line("M12Gang2"));
        Do("wait 3.5");
        Assert.Contains("Run=True", Line("M12Gang2"));
        Assert.Contains("pos=", Line("M12Gang2"));
    }

    [Fact]
    public void CiviliansDieThenTheMissionIsLost()
    {
        FromMenu(2);
        // The loss comes one second after the second civilian dies, not with the first death.
        Do("enter CivilianTrigger Level3Action", "enter DeadTrigger Level3Action", "wait 1.1");
        Assert.Contains("Idle=True Dead", Line("Civilian1"));
        Assert.Null(GameManager.Instance.GameStatus);
        Do("wait 1");
        Assert.Contains("Dead", Line("Civilian2"));
        Do("wait 1");
        Assert.Equal("Loose", GameManager.Instance.GameStatus);
    }

    [Fact]
    public void BossCutSceneHidesThePlayerThenGivesControlBack()
    {
        FromMenu(3);
        Assert.Null(Line("Player4Cam"));
        Assert.Null(Line("Crosshair"));
        Assert.Equal("HUD alpha=0", Line("HUD"));
        Assert.Contains("pos=(0, 0, 492)", Line("CompanionFollow"));
        // The boss must not jump by 0.7 s but must by 3.0 s, and by then it has a Rigidbody and no
        // NavMeshAgent.
        Do("wait 0.7");
        Assert.DoesNotContain("IsJump", Line("Boss"));
        Do("wait 2.3");
        Assert.Contains("IsWalk=True IsJump=True", Line("Boss"));
        Assert.NotNull(Get<Rigidbody>("Boss"));
        Assert.Null(Get<UnityEngine.AI.NavMeshAgent>("Boss"));
        Assert.Null(Line("CutScene4"));
        Assert.False(Get<CapsuleCollider>("Companion").enabled);
        Assert.Equal("Player4Cam pos=(0, 2, -20) camera off", Line("Player4Cam"));
        Do("wait 3");
        Assert.Contains("camera fov=60", Line("Player4Cam"));
        Assert.NotNull(Line("Crosshair"));
        Assert.Null(Line("BossIntro"));
        Assert.False(Get<Animator>("Boss").applyRootMotion);

        // Animation events are raised by name in this order, then 0.6 s gives the HUD back at
        // alpha 1 and swaps Boss for Boss2.
        foreach (string animationEvent in new[] { "EnableUi", "EnableBoss2", "EnableSecondCam", "EnableParticalmouth", "DisableThisCam" })
            Do("event BossCam " + animationEvent);
        Do("event IntroCam DisableCam");
        Do("wait 0.6");
        Assert.Equal("HUD alpha=1", Line("HUD"));
        Assert.Equal("BossCam camera off", Line("BossCam"));
        Assert.Null(Line("Boss"));
        Assert.NotNull(Line("Boss2"));
        Assert.NotNull(Line("Cam2Fx"));
        Assert.NotNull(Line("Sidekick"));
        Assert.Null(Line("IntroCam"));

        // Host.Errors, cleared in the Harness constructor, must still be empty after the whole
        // run.
        Do("shoot Boss2Body 150", "shoot Boss2Head 150", "wait 3.5");
        Assert.Equal("Win", GameManager.Instance.GameStatus);
        Assert.NotNull(Line("CompleteSecond"));
        Assert.Empty(Host.Errors);
    }
}

public class EnemyTests : MissionHarness
{
    [Fact]
    public void PartsPassBulletAndContactDamageToTheirManager()
    {
        FromMenu(2);
        DamageManager thug = Get<DamageManager>("Thug");
        Get<CustomDamager>("ThugHead").DamageMult = 1.5f;
        // Body and head shots of 30, the head at multiplier 1.5, leave 25 hp; the bump then takes
        // 20 more, down to 5.
        Do("shoot ThugBody 30", "shoot ThugHead 30");
        Assert.Equal(25, thug.hp);
        Do("bump ThugBody ZombieHand");
        Assert.Equal(5, thug.hp);
        Assert.NotNull(GameObject.Find("ThugBody").transform.Find("HitParticle(Clone)"));
        // The particle goes after 2.1 s and SoundHit after one more second, matching the 3 s
        // Destroy in the stub AddAudio.
        Do("wait 2.1");
        Assert.Null(GameObject.Find("ThugBody").transform.Find("HitParticle(Clone)"));
        Do("wait 1");
        Assert.Null(GameObject.Find("SoundHit"));
        Assert.Equal(3, LevelManager._instance.Objectives);

        Get<Animator>("Zombie1").SetBool("IsAttack", true);
        Do("bump ZombieHand ThugBody");
        Assert.Contains("IsAttack=True", Line("Zombie1"));
        // After the 10-point shot kills the thug, the bump clears IsAttack and Objectives falls to
        // 2; a further shot leaves it at 2, so a death counts once.
        Do("shoot ThugBody 10", "bump ZombieHand ThugBody");
        Assert.Contains("IsAttack=False", Line("Zombie1"));
        Assert.Equal(2, LevelManager._instance.Objectives);
        Assert.Contains("Death", Line("Thug"));
        Do("shoot ThugBody 10");
        Assert.Equal(2, LevelManager._instance.Objectives);
    }

    [Fact]
    public void CarSliderShowsItsHp()
    {
        FromMenu(2);
        Do("shoot TruckBody 20", "bump TruckBody ZombieHand");
        Assert.Equal("TruckHealth slider=30/50", Line("TruckHealth"));
        Do("wait 3.1");
        Assert.Null(GameObject.Find("SoundHit"));
    }

    [Fact]
    public void BruteBleedsThenDiesOnTheHitThatEmptiesHp()
    {
        FromMenu(2);
        Do("enter Brute ZombieHand");
        Assert.NotNull(Line("Blood(Clone)"));
        Do("wait 3.1");
        Assert.Null(Line("Blood(Clone)"));
        // The second entry kills Brute: its animator stops and BruteRagdoll's Rigidbody turns
        // non-kinematic.
        Do("enter Brute ZombieHand");
        Assert.Contains("IsDie", Line("Brute"));
        Assert.False(Get<Animator>("Brute").enabled);
        Assert.False(Get<Rigidbody>("BruteRagdoll").isKinematic);
        Do("wait 5.1");
        Assert.Null(Line("Brute"));
    }

    [Fact]
    public void DeathPicksAnyOfTheSevenTriggers()
    {
        Do("load 9 - Move");
        // Single throws unless a death sets exactly one trigger; if the seven were even choices,
        // missing one in 300 would have odds near 7 × (6/7)^300, about 6 in 10^20.
        var picked = Enumerable.Range(0, 300).Select(i =>
        {
            GameObject target = new GameObject("Target");
            Animator anim = target.AddComponent<Animator>();
            target.AddComponent<TargetDeath>();
            return anim.triggers.Single();
        }).Distinct().ToList();
        Assert.Equal(7, picked.Count);
    }

    [Fact]
    public void SpawnedEnemiesTakeTurnsAndTheChaserFollowsItsTarget()
    {
        FromMenu(2);
        // Spawns are found by the (Clone) suffix that instantiated copies get.
        var spawned = UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("(Clone)")).ToList();
        Assert.Equal(new[] { "Raider(Clone)", "Chaser(Clone)", "Raider(Clone)" }, spawned.Select(t => t.name));
        Assert.Equal(new Vector3(10, 0, 40), spawned[2].position);
        Assert.Equal("ZombieCam pos=(12, 2, 12) rot=(35.26, -135, 0)", Line("ZombieCam"));
        Do("shoot RaiderHead 100");
        Assert.Equal(2, LevelManager._instance.Objectives);

        Do("wait 2.5");
        Assert.Contains("Zombie_Idle", Line("Chaser(Clone)"));
        Do("enter Mission12Trigger Level3Action", "wait 3.5");
        Assert.Contains("IsMove=True", Line("Chaser(Clone)"));
        Do("wait 2");
        Assert.Contains("IsMove=False", Line("Chaser(Clone)"));
    }

    [Fact]
    public void MoverGoesBackAndForth()
    {
        Do("load 9 - Move", "wait 2");
        // The pattern accepts -0 as well as 0, since a tiny negative float rounded to zero may
        // print as -0.
        Assert.Matches(@"Cylinder pos=\(-0.8, -?0, -0.8\)", Line("Cylinder"));
        Do("wait 1");
        Assert.StartsWith("Mover pos=(-0.52", Line("Mover"));
        Assert.Contains("rot=(15, -20, -0.5)", Line("Main Camera"));
    }
}
