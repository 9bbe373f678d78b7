// The level select, gameplay and Move scenes as code.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the level select screen: one episode of four levels, three reward slots, and the
    /// objective and lock panels, with each level button wired to its own index.
    /// </summary>
    static void LevelSelectScene()
    {
        Common();
        GameObject screen = Obj("LevelSelect");
        // An overlay canvas: its centre stands at the middle of the screen.
        screen.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        LevelSelect select = screen.AddComponent<LevelSelect>();
        select.Locked = true;
        select.levelPanal = Obj("LevelPanel", screen).GetComponent<RectTransform>();
        // The skull bar has a maximum of 1, and the count label starts at "0".
        select.FillImage = Bar("SkullBar", screen, 1);
        select.SkullCount = Label("SkullCount", screen, "0");
        select.GoldGray = Art("GoldGray"); select.GoldColor = Art("GoldColor");
        select.MoneyGray = Art("MoneyGray"); select.MoneyColor = Art("MoneyColor");
        // Three reward slots, each an image with a Check child built inactive. They go to
        // FirstReward, SecondReward and ThirdReward in that order.
        Images[] rewards = new Images[3];
        for (int r = 0; r < 3; r++)
        {
            rewards[r] = new Images { AchiverPoint = Img("Reward" + (r + 1), screen) };
            rewards[r].Check = Img("Reward" + (r + 1) + "Check", rewards[r].AchiverPoint.gameObject, "Check");
            rewards[r].Check.gameObject.SetActive(false);
        }
        select.FirstReward = rewards[0]; select.SecondReward = rewards[1]; select.ThirdReward = rewards[2];
        select.gold = Labels("Gold", screen);
        select.money = Labels("Money", screen);
        select.Load_Screen = Obj("Loading", screen, false);

        // The objective panel starts inactive. It holds rank images in the order bronze, silver,
        // gold, the cash and gold labels, and the mission statement, which also gets a TextTyper.
        GameObject objective = Obj("ObjectivePanel", screen, false);
        select.objectivePanal = new ObjectivePanal
        {
            objectivepanal = objective,
            rank = new[] { Img("RankBronze", objective, "Bronze"), Img("RankSilver", objective, "Silver"), Img("RankGold", objective, "Gold") },
            cash = Label("ObjectiveCash", objective),
            Gold = Label("ObjectiveGold", objective),
            missionStatment = Label("ObjectiveStatement", objective),
        };
        select.objectivePanal.missionStatment.gameObject.AddComponent<TextTyper>();
        Btn("PlayLevelButton", objective, select.PlayLevel);
        // Close hides the objective panel through the transition, and the lock panel's close
        // button below works the same way.
        Btn("ObjectiveClose", objective, () => Hide(objective));
        select.Lockpanal = Obj("LockPanel", screen, false);
        Btn("LockClose", select.Lockpanal, () => Hide(select.Lockpanal));

        // Episode1 starts inactive under the level panel, and the level buttons are built as its
        // children.
        GameObject episode = Obj("Episode1", select.levelPanal.gameObject, false);
        string[] statements = { "Take out the two gangsters before time runs out.", "Stop the gangster who takes aim.",
            "Clear the street of raiders.", "Bring down the boss." };
        Level[] levels = new Level[4];
        for (int j = 0; j < levels.Length; j++)
        {
            // Copying j gives each lambda its own index. Capturing j itself would leave every
            // button calling OnlevelClick(4), the loop variable's final value.
            int index = j;
            Button button = Btn("Level" + (j + 1), episode, () => select.OnlevelClick(index));
            button.gameObject.AddComponent<Animator>();
            // Each level button holds a lock button, which opens the locked panel for that level's
            // button, and three star images built hidden.
            Btn("Level" + (j + 1) + "Lock", button.gameObject, () => select.LevelLockedPanal(button.gameObject));
            for (int star = 1; star <= 3; star++) Img("Level" + (j + 1) + "Star" + star, button.gameObject, "Star", false);
            // Rank is (Rank)(j % 3), so levels 1 to 4 get 0, 1, 2, 0. Cash is 100, 200, 300 and
            // 400, and Gold runs 1 to 4. Every level names the gameplay scene.
            levels[j] = new Level { LevelButton = button, LevelSceneName = "8 - GamePlay", rank = (Rank)(j % 3),
                cash = 100 * (j + 1), Gold = j + 1, missionStatment = statements[j] };
        }
        // A single episode whose TotalLevel of 4 matches the four Level entries built above.
        select.episods = new[] { new Episods { Name = "City", isGold = true, isCash = true, isMissionStatment = true, Episod = episode,
            TotalLevel = 4, FirstReward = RewardType.Gold, SecondReward = RewardType.Money, ThirdReward = RewardType.Gold, levels = levels } };

        Btn("BackButton", screen, select.BackBtn);
        Btn("SoundOff", screen, select.DisableSound);
        Btn("SoundOn", screen, select.EnableSound);
        Btn("QuitButton", screen, select.GameQuit);
        Btn("PrivacyButton", screen, select.PrivacyPolicyBtn);
    }

    /// <summary>
    /// Set at the start of GamePlayScene, before the Enemy calls that copy it into each
    /// CustomDamager. Enemy is only called from there.
    /// </summary>
    static GameObject hitPrefab;

    /// <summary>
    /// Every hit box gets a BoxCollider and a tag. The default "Untagged" is the tag Show leaves
    /// out.
    /// </summary>
    static GameObject Collide(string name, GameObject parent, string tag = "Untagged", bool active = true)
    {
        GameObject go = Obj(name, parent, active);
        go.tag = tag;
        go.AddComponent<BoxCollider>();
        return go;
    }

    static Animator Animated(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, active).AddComponent<Animator>();
    }

    /// <summary>A target: its DamageManager and TargetDeath, and a head and a body part.</summary>
    static GameObject Enemy(string name, GameObject parent, int hp = 100, bool wire = true)
    {
        // A null parent makes the enemy a prefab from Host instead of a child object. wire false
        // leaves damageManage null on both parts, which is how the raider prefab is built.
        GameObject enemy = parent == null ? Host.Prefab(name) : Obj(name, parent);
        enemy.AddComponent<Animator>();
        DamageManager damage = enemy.AddComponent<DamageManager>();
        damage.hp = hp;
        enemy.AddComponent<TargetDeath>().enabled = false;
        // Two hit parts named after the enemy, e.g. "Gangster1Head" and "Gangster1Body". Each gets
        // Suffix "Head" or "Body" and the shared hit particle.
        foreach (string part in new[] { "Head", "Body" })
        {
            CustomDamager damager = Collide(name + part, enemy).AddComponent<CustomDamager>();
            damager.Suffix = part;
            damager.ParticleHit = hitPrefab;
            damager.damageManage = wire ? damage : null;
        }
        return enemy;
    }

    /// <summary>
    /// Gives the object a spline with one waypoint, a sibling at local (x, 0, 10) under the
    /// object's parent, so the object must already have a parent. For example, Runner(m8.gang2_1,
    /// -4) puts "Gang2APoint" at (-4, 0, 10) in Level1.
    /// </summary>
    static SWS.splineMove Runner(GameObject gang, float x)
    {
        SWS.splineMove spline = gang.AddComponent<SWS.splineMove>();
        GameObject point = Obj(gang.name + "Point", gang.transform.parent.gameObject);
        point.transform.localPosition = new Vector3(x, 0, 10);
        spline.waypoints = new[] { point.transform };
        return spline;
    }

    /// <summary>
    /// Players start inactive. The camera is the first child, at (0, 2, -20), which level 4 later
    /// reads back through GetChild(0). The four guns are built inactive.
    /// </summary>
    static GameObject Player(string name, GameObject parent, out Camera camera)
    {
        GameObject player = Obj(name, parent, false);
        camera = Obj(name + "Cam", player).AddComponent<Camera>();
        camera.transform.localPosition = new Vector3(0, 2, -20);
        player.AddComponent<FPSInputController>().playerCamera = camera;
        ActivateGunScipt guns = player.AddComponent<ActivateGunScipt>();
        guns.guns = new[] { Obj(name + "Gun1", player, false), Obj(name + "Gun2", player, false), Obj(name + "Gun3", player, false), Obj(name + "Gun4", player, false) };
        return player;
    }

    static void GamePlayScene()
    {
        Common();
        // The hit particle prefab must exist before the first Enemy call below, because each
        // CustomDamager copies the field when it is built.
        hitPrefab = Host.Prefab("HitParticle");
        hitPrefab.AddComponent<DestroyParticle>();
        // Tagged MainCamera, so Camera.main in Commands.Shoot finds it and shots start at (0, 2,
        // -20).
        Camera main = Obj("Main Camera").AddComponent<Camera>();
        main.tag = "MainCamera";
        main.transform.localPosition = new Vector3(0, 2, -20);
        GameObject manager = Obj("LevelManager");
        LevelManager lm = manager.AddComponent<LevelManager>();
        // Starts at level 1, with zoom_Max_Value 5 and three named rank materials.
        lm.StartLevel = 1;
        lm.zoom_Max_Value = 5;
        lm.goldRank = new Material { name = "GoldRank" };
        lm.silverRank = new Material { name = "SilverRank" };
        lm.brownRank = new Material { name = "BrownRank" };
        SFX_Objects sfx = lm.SFX_Elements = new SFX_Objects();
        // Six sources, each with a CheckSound, assigned to the SFX fields in the order of names.
        // Index 0 feeds Background_SFX and index 5 feeds CoundDownSFX.
        AudioSource[] sources = new AudioSource[6];
        string[] names = { "BackgroundSFX", "LevelCompleteSFX", "LevelFailedSFX", "HeadShootSFX", "ImpactSFX", "CountDownSFX" };
        for (int i = 0; i < names.Length; i++)
        {
            sources[i] = Obj(names[i], manager).AddComponent<AudioSource>();
            sources[i].gameObject.AddComponent<CheckSound>();
        }
        sfx.Background_SFX = sources[0]; sfx.LevelCompleteSFX = sources[1]; sfx.LevelFailedSFX = sources[2];
        sfx.HeadShootSFX = sources[3]; sfx.ImpactSFX = sources[4]; sfx.CoundDownSFX = sources[5];

        GameObject hud = Obj("HUD");
        hud.AddComponent<CanvasGroup>();
        lm.gold = Labels("Gold", hud);
        lm.money = Labels("Money", hud);
        Game_Dialogues ui = lm.Game_Elements = new Game_Dialogues();
        // The HUD is the only input panel.
        ui.InputPanal = new[] { hud };
        ui.Timer_txt = Label("Timer", hud);
        lm.zoomSlider = Bar("ZoomSlider", hud, 1);
        // The listener drops the new value and calls ZoomSlider with no arguments.
        lm.zoomSlider.onValueChanged.AddListener(v => lm.ZoomSlider());
        lm.zoomButton = Btn("ZoomButton", hud, lm.ZoomButton).gameObject;
        lm.ScopImage = Img("Scope", hud, "Scope");
        lm.fireButton = Obj("FireButton", hud);
        lm.reloadButton = Obj("ReloadButton", hud);
        lm.holdButton = Obj("HoldButton", hud);
        lm.cautionImage = Obj("Caution", hud, false);
        lm.HeadShootImage = Img("HeadShotImage", hud, "HeadShot").gameObject;
        lm.MoneyReaward = Label("HeadShotMoney", hud, "+20").gameObject;
        // The head-shot image and money label are built active and switched off right after.
        lm.HeadShootImage.SetActive(false);
        lm.MoneyReaward.SetActive(false);
        // The pause panel is a root object, created active.
        ui.LevelPausePanal = Obj("PausePanel");
        // Pause runs PauseGame and then shows the panel; Resume below runs ResumeGame and then
        // hides it.
        Btn("PauseButton", hud, lm.PauseGame).onClick.AddListener(() => Show(ui.LevelPausePanal));
        Btn("ResumeButton", ui.LevelPausePanal, lm.ResumeGame).onClick.AddListener(() => Hide(ui.LevelPausePanal));
        Btn("PauseMenuButton", ui.LevelPausePanal, lm.MainMenu);
        Btn("InstructionButton", hud, lm.ShowInstruction);
        Btn("InstructionClose", hud, lm.HideInstruction);

        // The complete and failed panels are root objects built inactive, each with its own group
        // of buttons.
        ui.LevelCompleteFirst = Obj("CompleteFirst", null, false);
        ui.LevelCompleteSecond = Obj("CompleteSecond", null, false);
        ui.LevelCompleteButton = Obj("CompleteButtons", null, false);
        Btn("NextButton", ui.LevelCompleteButton, lm.NextLevelNew);
        Btn("CompleteMenuButton", ui.LevelCompleteButton, lm.LevelCompleteMianMenu);
        ui.LevelFailedFirst = Obj("FailedFirst", null, false);
        ui.LevelFailedSecond = Obj("FailedSecond", null, false);
        ui.LevelFailedButton = Obj("FailedButtons", null, false);
        Btn("RetryButton", ui.LevelFailedButton, lm.RetryLevel);
        Btn("FailedMenuButton", ui.LevelFailedButton, lm.MainMenu);
        ui.RankParticleEffetcParrent = Obj("RankParticles");
        ui.RankParticleEffetcParrent.AddComponent<ParticleSystemRenderer>();
        // The result effect object starts inactive with an AudioSource and MissionComplete. Its
        // cameras and background are further inactive root objects.
        ui.LevelCompleteFX = Obj("ResultFX", null, false);
        ui.LevelCompleteFX.AddComponent<AudioSource>();
        MissionComplete result = ui.LevelCompleteFX.AddComponent<MissionComplete>();
        result.goldText = Label("EarnedGold", ui.LevelCompleteFX);
        result.moneyText = Label("EarnedMoney", ui.LevelCompleteFX);
        result.mainCamra = Obj("ResultCamera", null, false);
        result.Fxcamra = Obj("FxCamera", null, false);
        result.CanvasBg = Obj("ResultBg", null, false);
        ui.LoadingScreen = Obj("Loading", null, false);

        GameObject levels = Obj("Levels");
        Camera cam;
        // Four levels, each an inactive level object and an inactive player under Levels. The cam
        // out value is discarded.
        Level_Data[] data = new Level_Data[4];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = new Level_Data { LevelObject = Obj("Level" + (i + 1), levels, false), Player = Player("Player" + (i + 1), levels, out cam) };
        }
        lm.Levels = data;

        // Level 1: two gangsters against the clock, a briefcase handover and a fail zone.
        GameObject level = data[0].LevelObject;
        // Level 1 has Objective 2, is time based with LevelTime 20, and starts with gun number 1.
        data[0].Objective = 2;
        data[0].isTimeBased = true;
        data[0].LevelTime = 20;
        data[0].Player.GetComponent<ActivateGunScipt>().GunNumber = 1;
        // Gangster1 stays at the level origin and gets LockAtPlayer; Gangster2 stands at (5, 0,
        // 30).
        Enemy("Gangster1", level).AddComponent<LockAtPlayer>();
        Enemy("Gangster2", level).transform.localPosition = new Vector3(5, 0, 30);
        // The fail zone and the Car, Civilian and Action boxes are colliders only, told apart by
        // their tags.
        Collide("FailZone", level).AddComponent<GameFailedCaller>();
        Collide("RunningCar", level, "Car");
        Collide("Bystander", level, "Civilian");
        Collide("ActionCar", level, "Action");
        // The trigger's Mission8 holds the first gang with its briefcase and the two runners of
        // the second gang, whose spline points sit at x -4 and 4.
        Mission8 m8 = Collide("BriefcaseTrigger", level).AddComponent<Mission8>();
        m8.gang1 = Obj("Gang1", level);
        m8.gang1_Breafcase = Obj("Gang1Briefcase", m8.gang1);
        m8.gang2_1 = Collide("Gang2A", level);
        m8.gang2_2 = Collide("Gang2B", level);
        Runner(m8.gang2_1, -4); Runner(m8.gang2_2, 4);
        m8.gang2_Breafcase = Obj("Gang2Briefcase", m8.gang2_1);
        ActiveTrafficLines traffic = Obj("Traffic", level).AddComponent<ActiveTrafficLines>();
        traffic.TrafficLines = new[] { Obj("Lane1", traffic.gameObject, false), Obj("Lane2", traffic.gameObject, false) };
        // DisableLine holds the same Lane2 object as TrafficLines[1].
        traffic.DisableLine = new[] { traffic.TrafficLines[1] };

        // Level 2: a gangster shows up when the aim trigger fires; a sniper and a bomber.
        level = data[1].LevelObject;
        // Level 2 has Objective 1, with gold 5 and Money 100.
        data[1].Objective = 1;
        data[1].gold = 5;
        data[1].Money = 100;
        Collide("AimZone", level, "TakeAim");
        Collide("Level2Action", level, "Action");
        // The gangster for the aim trigger is a full enemy with head and body parts.
        Level2Happening happening = Collide("AimTrigger", level).AddComponent<Level2Happening>();
        happening.gangstarPath = Obj("GangsterPath", level);
        happening.gangstar = Enemy("Level2Gangster", level);
        ShootCivilian shooter = Collide("ShootTrigger", level).AddComponent<ShootCivilian>();
        shooter.gangstar = Animated("Shooter", level).gameObject;
        shooter.Particle = Obj("MuzzleFlash", shooter.gangstar);
        shooter.Particle.AddComponent<ParticleSystem>();
        // The sniper is a collider with an Animator and TakeAim.
        Collide("Sniper", level).AddComponent<Animator>().gameObject.AddComponent<TakeAim>();
        Mission9 m9 = Collide("BombTrigger", level).AddComponent<Mission9>();
        m9.Bomb = Obj("Bomb", level);
        m9.Gangster = Animated("Bomber", level).gameObject;
        // The bomber's Run bool is already true when the level is built.
        m9.Gangster.GetComponent<Animator>().SetBool("Run", true);

        // Level 3: raiders, a truck, a brute, a zombie, gangs on the run and civilians.
        level = data[2].LevelObject;
        data[2].Objective = 3;
        Collide("Level3Action", level, "Action");
        GameObject thug = Enemy("Thug", level);
        // The zombie sits at (10, 0, 10) and carries a hand collider tagged OpponentDamage with
        // DamageOpponent.
        GameObject zombie = Collide("Zombie1", level, "Zombie").AddComponent<Animator>().gameObject;
        zombie.transform.localPosition = new Vector3(10, 0, 10);
        Collide("ZombieHand", zombie, "OpponentDamage").AddComponent<DamageOpponent>();
        Obj("ZombieCam", level).AddComponent<LookAtEnemey>();
        GameObject truck = Obj("Truck", level);
        // The truck's hp is 50, and its health bar has a maximum of 50 and starts full at 50. The
        // body's CarHealth points at the same DamageManager.
        truck.AddComponent<DamageManager>().hp = 50;
        CarHealth truckBody = Collide("TruckBody", truck).AddComponent<CarHealth>();
        truckBody.HealthBar = Bar("TruckHealth", truck, 50);
        truckBody.HealthBar.value = 50;
        truckBody.damageManage = truck.GetComponent<DamageManager>();
        // The blood prefab goes to the brute's OpponentHealth, which has maxHp 20, and the brute
        // gets a ragdoll child with a Rigidbody.
        GameObject blood = Host.Prefab("Blood");
        blood.AddComponent<DestroyParticle>();
        GameObject brute = Collide("Brute", level);
        brute.AddComponent<Animator>();
        OpponentHealth bruteHealth = brute.AddComponent<OpponentHealth>();
        bruteHealth.maxHp = 20;
        bruteHealth.Blood = blood;
        Obj("BruteRagdoll", brute).AddComponent<Rigidbody>();
        EnemyManger spawner = Obj("Spawner", level).AddComponent<EnemyManger>();
        // The spawner picks from two prefabs. One is a raider whose parts are not wired to its
        // DamageManager; the other is a chaser with a NavMeshAgent and HumanAiTarget.
        GameObject raider = Enemy("Raider", null, 100, false);
        GameObject chaser = Host.Prefab("Chaser");
        chaser.AddComponent<Animator>();
        chaser.AddComponent<NavMeshAgent>();
        chaser.AddComponent<HumanAiTarget>();
        spawner.enemy = new[] { raider, chaser };
        spawner.Spawnpoint = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            spawner.Spawnpoint[i] = Obj("Spawn" + (i + 1), level).transform;
            // Spawn points sit at z 40 with x = -10 + 10 * i, giving -10, 0 and 10.
            spawner.Spawnpoint[i].localPosition = new Vector3(-10 + 10 * i, 0, 40);
        }
        Mission11 m11 = Collide("Mission11Trigger", level).AddComponent<Mission11>();
        m11.gang1 = Obj("M11Gang1", level);
        // M11Gang2 runs to a point at x 6.
        m11.gang2 = Collide("M11Gang2", level).AddComponent<Animator>().gameObject;
        Runner(m11.gang2, 6);
        Mission12 m12 = Collide("Mission12Trigger", level).AddComponent<Mission12>();
        // Both Mission12 gangsters start inactive. gang1 is created Untagged, retagged target2 and
        // placed at (0, 0, 44) with spline speed 1, while gang2 runs to x 10.
        m12.gang1 = Collide("M12Gang1", level, "Untagged", false).AddComponent<Animator>().gameObject;
        m12.gang1.tag = "target2";
        m12.gang1.transform.localPosition = new Vector3(0, 0, 44);
        m12.gang2 = Collide("M12Gang2", level, "Untagged", false).AddComponent<Animator>().gameObject;
        Runner(m12.gang1, 0).speed = 1; Runner(m12.gang2, 10);
        // The two civilian triggers each hold their own animated civilian.
        level5Mission civilianTrigger = Collide("CivilianTrigger", level).AddComponent<level5Mission>();
        civilianTrigger.Civilian = Animated("Civilian1", level).gameObject;
        DeadTriiger dead = Collide("DeadTrigger", level).AddComponent<DeadTriiger>();
        dead.Civilian = Animated("Civilian2", level).gameObject;

        // Level 4: the cut scenes and the boss.
        level = data[3].LevelObject;
        data[3].Objective = 1;
        // Child 0 of the level 4 player is its camera, as Player builds it.
        GameObject playerCam = data[3].Player.transform.GetChild(0).gameObject;
        // The cut scene gets time 2, the player camera, and an animated companion with a
        // CapsuleCollider. It is also its own mainCutObject.
        Level4CutScene cut = Obj("CutScene4", level).AddComponent<Level4CutScene>();
        cut.time = 2;
        cut.playerCam = playerCam;
        cut.player = Animated("Companion", level).gameObject;
        cut.player.AddComponent<CapsuleCollider>();
        cut.mainCutObject = cut.gameObject;
        cut.compainonFollowObj = Obj("CompanionFollow", level);
        // The intro camera's player is an inactive Sidekick.
        Obj("IntroCam", level).AddComponent<Level5StartCutScene>().player = Obj("Sidekick", level, false);
        GameObject boss = Animated("Boss", level).gameObject;
        Obj("BossMouthFx", boss, false);
        NavMeshAgent agent = boss.AddComponent<NavMeshAgent>();
        GameObject bossCam = Obj("BossCam", level);
        bossCam.AddComponent<Camera>();
        // DestroyMonsterCamera gets time 6 and timeForWalk 1, the player camera, and the crosshair
        // under the player as the object to disable. It also gets the boss with its Animator and
        // NavMeshAgent, and a destination at (0, 0, 7).
        DestroyMonsterCamera monster = bossCam.AddComponent<DestroyMonsterCamera>();
        monster.time = 6;
        monster.timeForWalk = 1;
        monster.camera = playerCam;
        monster.disableObject = Obj("Crosshair", data[3].Player);
        monster.mianObject = Obj("BossIntro", level);
        monster.anim = boss.GetComponent<Animator>();
        monster.agent = agent;
        monster.destination = Obj("BossMark", level).transform;
        monster.destination.localPosition = new Vector3(0, 0, 7);
        monster.boss = boss;
        // Boss2 is a 300 hp enemy built inactive, next to an inactive second camera.
        monster.boss2 = Enemy("Boss2", level, 300);
        monster.boss2.SetActive(false);
        monster.cam2 = Obj("Cam2", level, false);
        Obj("Cam2Fx", monster.cam2, false);
        // The HUD's CanvasGroup, added at the start of this scene.
        monster.PlayerUi = hud.GetComponent<CanvasGroup>();
    }

    /// <summary>
    /// Move gets only a tagged main camera and the mover, without Common.
    /// </summary>
    static void MoveScene()
    {
        Obj("Main Camera").AddComponent<Camera>().tag = "MainCamera";
        Obj("Mover").AddComponent<Move>();
    }
}
