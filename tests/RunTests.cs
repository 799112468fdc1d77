/*
 * Exercises a run's gameplay scripts by building the player as the Game scene wires it, then
 * driving contacts, input axes and frames through Host. Most checks compare the player's
 * currenthealth before and after a touch, so the numbers trace back to saved flags. Base health is
 * 100 plus 40 per health flag, each resistance multiplies hazard hits by 0.8, and damage is 4 per
 * damage flag. Trigger and AddEnemy build the other side of each contact, and a plain "Rock"
 * collider shows that scripts ignore anything that is not the player.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The run, with the player, enemies, hazards, level flow, music, sounds and pause.
    /// </summary>
    public class RunTests : SceneTest
    {
        /// <summary>
        /// Set by AddPlayer and shared by the tests that read the player's health and fields.
        /// </summary>
        private Damage player;
        /// <summary>
        /// The player's collider, passed to Host.Touch as the player's side of a contact.
        /// </summary>
        private Collider2D playerBody;

        /// <summary>
        /// The player as the Game scene wires it, with its health bar and the game-over objects.
        /// </summary>
        private Damage AddPlayer()
        {
            // Tagged "Player"; the grasshopper gets a collider and a rigidbody beside Damage so
            // contacts with it can be simulated.
            GameObject grasshopper = new GameObject("Grasshopper") { tag = "Player" };
            playerBody = grasshopper.AddComponent<BoxCollider2D>();
            grasshopper.AddComponent<Rigidbody2D>();
            player = grasshopper.AddComponent<Damage>();
            player.healthBar1 = new GameObject("HealthBar");
            player.healthFill = NewSlider();
            player.Grasshopper = grasshopper;
            player.GameOver = new GameObject("GameOver");
            // GameOver starts hidden so the tests can see a death or a finished level reveal it.
            player.GameOver.SetActive(false);
            player.pause = new GameObject("Pause");
            player.distance = new GameObject("Distance");
            player.coins = new GameObject("Coins");
            return player;
        }

        /// <summary>
        /// Reads the currenthealth field by name, so it works for Damage, GrDamage and any other
        /// script holding that field.
        /// </summary>
        private float Health(object script)
        {
            return Get<float>(script, "currenthealth");
        }

        /// <summary>
        /// Adds script T to a new object with a trigger collider and returns the collider to pass
        /// to Host.Touch.
        /// </summary>
        private static Collider2D Trigger<T>(string name, params (string field, object value)[] fields) where T : Component, new()
        {
            T script = Add<T>(name, fields);
            Collider2D trigger = script.gameObject.AddComponent<BoxCollider2D>();
            trigger.isTrigger = true;
            return trigger;
        }

        /// <summary>
        /// An Enemy1 with 60 health; the returned body is a solid collider so contacts with it can
        /// be simulated.
        /// </summary>
        private static Enemy1 AddEnemy(Transform target, out Collider2D body)
        {
            Enemy1 enemy = Add<Enemy1>("Enemy", ("target", target), ("healthBar1", new GameObject("Bar")), ("healthFill", NewSlider()),
                ("maxhealth", 60f), ("currenthealth", 60f));
            body = enemy.gameObject.AddComponent<BoxCollider2D>();
            return enemy;
        }

        [Fact]
        public void PlayerHealthComesFromUpgradesRegeneratesAndEndsTheGameAtZero()
        {
            // hp1 lifts health from 100 to 140, and hpr1 sets the regeneration rate.
            Save("hp1", "hpr1");
            AddPlayer();
            Host.Step(0.02f);
            Assert.Equal(140, Health(player));
            Assert.False(player.healthBar1.activeSelf);

            // 140 − 112 = 28, and 28 / 140 = 0.2 fills the slider; the bar, hidden at full health,
            // appears after the next frame.
            player.ChangeHealth(-112);
            Assert.Equal(0.2f, player.healthFill.value, 4);
            Host.Step(0.02f);
            Assert.True(player.healthBar1.activeSelf);

            // A 0.1 s frame regenerates 0.42, that is 4.2 per second: 28 + 0.42 = 28.42.
            Host.Step(0.1f);
            Assert.Equal(28.42f, Health(player), 4);

            // Far more than the remaining health, yet health stops at 0. Two frames later the
            // game-over screen is up, and the grasshopper, coins, distance and pause objects are
            // hidden.
            player.ChangeHealth(-1000);
            Host.Step(0.1f);
            Host.Step(0.1f);

            Assert.Equal(0, Health(player));
            Assert.True(player.GameOver.activeSelf);
            Assert.False(player.Grasshopper.activeSelf);
            Assert.False(player.coins.activeSelf);
            Assert.False(player.distance.activeSelf);
            Assert.False(player.pause.activeSelf);
        }

        [Fact]
        public void PlayerHealthNeverHealsPastItsMaximum()
        {
            AddPlayer();
            Host.Step(0.02f);

            // Healing 50 at full health is clamped to the maximum of 100, and the fill stays at 1.
            player.ChangeHealth(50);
            Assert.Equal(100, Health(player));
            Assert.Equal(1, player.healthFill.value);
        }

        [Fact]
        public void PlayerHitsAnEnemyFourForEachDamageUpgrade()
        {
            // Three damage flags make the player hit for 3 × 4 = 12.
            Save("d1", "d2", "d3");
            AddPlayer();
            Enemy1 enemy = AddEnemy(new GameObject("Far").transform, out Collider2D enemyBody);
            // The enemy's target is moved 500 away so it has nothing in range to chase.
            enemy.target.position = new Vector3(500, 0);
            Host.Step(0.02f);

            Host.Touch(playerBody, enemyBody);

            // 60 − 12 = 48, and 48 / 60 = 0.8 on the enemy's slider.
            Assert.Equal(48, enemy.currenthealth);
            Assert.Equal(0.8f, enemy.healthFill.value, 4);
        }

        [Fact]
        public void CopyFightShowsTheCopyTradesHitsAndHidesIt()
        {
            // Two damage flags: the player deals 2 × 4 = 8.
            Save("d1", "d2");
            AddPlayer();
            player.gameObject.AddComponent<CopyDamage>();
            GameObject copy = new GameObject("Gr"), wallTrue = new GameObject("WallTrue"), wallFalse = new GameObject("WallFalse");
            // The copy and WallTrue start hidden; the entry trigger reveals both and hides
            // WallFalse.
            copy.SetActive(false);
            wallTrue.SetActive(false);
            GrDamage copyHealth = copy.AddComponent<GrDamage>();
            copyHealth.healthBar1 = new GameObject("CopyBar");
            copyHealth.healthFill = NewSlider();
            copyHealth.Grasshopper = copy;
            Collider2D copyBody = copy.AddComponent<BoxCollider2D>();
            Collider2D entry = Trigger<CopyAppear>("Entry", ("Gr", copy), ("WallTrue", wallTrue), ("WallFalse", wallFalse));
            // box is set to the entry's own collider, which the entry turns off after its first
            // use.
            entry.GetComponent<CopyAppear>().box = (BoxCollider2D)entry;
            GameObject falseCopy = new GameObject("FalseGr");
            Collider2D exit = Trigger<CopyDissappear>("Exit", ("FalseGr", falseCopy));
            Host.Step(0.02f);

            Host.Touch(playerBody, entry);
            Assert.True(copy.activeSelf);
            Assert.True(wallTrue.activeSelf);
            Assert.False(wallFalse.activeSelf);
            Assert.False(entry.enabled);

            Host.Step(0.02f);
            // One contact costs each side 8: both go from 100 to 92.
            Host.Touch(playerBody, copyBody);
            Assert.Equal(92, Health(player));
            Assert.Equal(92, Health(copyHealth));

            // With 8 health left, the copy drops to 0 on the next hit and is hidden after the
            // following frame.
            Set(copyHealth, "currenthealth", 8f);
            Host.Touch(playerBody, copyBody);
            Host.Step(0.02f);
            Assert.False(copy.activeSelf);

            // The exit trigger hides the FalseGr object.
            Host.Touch(playerBody, exit);
            Assert.False(falseCopy.activeSelf);
        }

        [Fact]
        public void PlayerMovesByTheInputAxes()
        {
            AddPlayer().gameObject.AddComponent<Grass>();
            // With the horizontal axis at 1, the half-second step leaves the player at x 5 and y
            // unchanged.
            Host.SetAxis("Horizontal", 1);
            Host.Step(0.02f);
            Host.Step(0.5f);
            Assert.Equal(5, player.transform.position.x, 4);
            Assert.Equal(0, player.transform.position.y);

            GameObject enemy = new GameObject("GrasshopperENEMY");
            enemy.AddComponent<Rigidbody2D>();
            enemy.AddComponent<GrasshopperENEMY>();
            // Horizontal is still 1 and vertical is −0.5; over one 0.1 s frame with space pressed,
            // GrasshopperENEMY moves 1 right and −0.5 + 26 up.
            Host.SetAxis("Vertical", -0.5f);
            Host.Step(0.1f);
            Vector3 before = enemy.transform.position;
            Host.PressKey("space");
            Host.Step(0.1f);

            Assert.Equal(before.x + 1, enemy.transform.position.x, 4);
            Assert.Equal(before.y - 0.5f + 26, enemy.transform.position.y, 4);
        }

        [Fact]
        public void Enemy1ChasesInRangeRegeneratesAndHitsFor15()
        {
            AddPlayer();
            // Player at x 10, enemy at the origin: in range, so the enemy closes in.
            player.transform.position = new Vector3(10, 0);
            Enemy1 enemy = AddEnemy(player.transform, out Collider2D enemyBody);
            Host.Step(0.02f);
            Host.Step(0.5f);

            // After 0.02 s and 0.5 s the enemy is at 1.56 = 3 × 0.52, three units per second along
            // x.
            Assert.Equal(1.56f, enemy.transform.position.x, 4);
            Assert.Equal(0, enemy.transform.position.y, 4);
            Assert.False(enemy.healthBar1.activeSelf);

            // At x 100 the player is out of range, so the enemy holds its position. Meanwhile its
            // health bar appears and it regenerates 0.33 per 0.1 s.
            player.transform.position = new Vector3(100, 0);
            enemy.ChangeHealth(-10);
            float hurt = enemy.currenthealth;
            Host.Step(0.1f);
            Assert.Equal(1.56f, enemy.transform.position.x, 4);
            Assert.True(enemy.healthBar1.activeSelf);
            Assert.Equal(hurt + 0.33f, enemy.currenthealth, 4);

            float health = Health(player);
            // Enemy1's own body touching the player costs the player 15.
            Host.Touch(enemyBody, playerBody);
            Assert.Equal(health - 15, Health(player));
        }

        [Fact]
        public void OtherEnemiesChaseInRangeAndHitOnContact()
        {
            AddPlayer();
            player.transform.position = new Vector3(10, 0);
            // Enemy2 starts at the origin and closes 0.3 in 0.1 s, 3 units per second.
            Enemy2 enemy2 = Add<Enemy2>("Enemy2", ("target", player.transform));
            Collider2D enemy2Body = enemy2.gameObject.AddComponent<BoxCollider2D>();
            Transform fly = new GameObject("Fly").transform;
            fly.position = new Vector3(0, -20);
            // The flies start 1 unit from the player and end 0.7 away, 0.3 closer.
            FliesCloud flies = Add<FliesCloud>("Flies", ("target", player.transform), ("fly", fly));
            flies.transform.position = new Vector3(9, 0);
            Collider2D fliesBody = flies.gameObject.AddComponent<BoxCollider2D>();
            GameObject[] clouds = new GameObject[6];
            CloudFollow cloud = Add<CloudFollow>("Cloud", ("target", player.transform));
            cloud.transform.position = new Vector3(0, 20);
            for (int i = 0; i < 6; i++)
            {
                // CloudFollow's six cloud objects, set as Cloud1 to Cloud6, are all shown while
                // the player is in range and all hidden once it is not.
                Set(cloud, "Cloud" + (i + 1), clouds[i] = new GameObject("Cloud"));
            }
            Host.Step(0.1f);

            Assert.Equal(0.3f, enemy2.transform.position.x, 4);
            Assert.Equal(0.7f, Vector3.Distance(flies.transform.position, player.transform.position), 4);
            Assert.Equal(Vector3.Distance(new Vector3(0, 20), player.transform.position) - 0.3f, Vector3.Distance(cloud.transform.position, player.transform.position), 4);
            Assert.All(clouds, c => Assert.True(c.activeSelf));

            // At (0, 500) the player is out of every range, and the flies move 0.5 nearer the fly
            // point in 0.1 s.
            player.transform.position = new Vector3(0, 500);
            float toFly = Vector3.Distance(flies.transform.position, fly.position);
            Host.Step(0.1f);
            Assert.Equal(toFly - 0.5f, Vector3.Distance(flies.transform.position, fly.position), 4);
            Assert.All(clouds, c => Assert.False(c.activeSelf));

            float health = Health(player);
            // The player touching Enemy2 and the flies touching the player together cost 25.
            Host.Touch(playerBody, enemy2Body);
            Host.Touch(fliesBody, playerBody);
            Assert.Equal(health - 25, Health(player), 4);
        }

        [Fact]
        public void BouncesOffPlatformsAndRisesAtJumpVelocity()
        {
            Rigidbody2D body = new GameObject("Bouncer").AddComponent<Rigidbody2D>();
            body.gameObject.AddComponent<EnemyJump>();
            Collider2D bouncer = body.gameObject.AddComponent<BoxCollider2D>();
            Collider2D platform = new GameObject("Platform") { tag = "Platform" }.AddComponent<BoxCollider2D>();
            platform.isTrigger = true;
            Collider2D wall = new GameObject("Wall").AddComponent<BoxCollider2D>();
            wall.isTrigger = true;
            // Falling fast and drifting sideways, so the bounce must visibly change both
            // components.
            body.velocity = new Vector2(3, -40);
            Host.Step(0.02f);

            // A trigger without the "Platform" tag leaves the velocity alone; the tagged platform
            // zeroes x and sets y to 1522.
            Host.Touch(bouncer, wall);
            Assert.Equal(-40, body.velocity.y);
            Host.Touch(bouncer, platform);
            Assert.Equal(0, body.velocity.x);
            Assert.Equal(1522, body.velocity.y);

            // Jump with jumpVelocity 5 ends 5 units higher after a one-second frame.
            Jump jump = Add<Jump>("Jumper", ("jumpVelocity", 5f));
            jump.gameObject.AddComponent<Rigidbody2D>();
            Host.Step(0.02f);
            Host.Step(1);
            Assert.Equal(5, jump.transform.position.y, 4);
        }

        [Theory]
        [InlineData(typeof(CloudDamage), 165)]
        [InlineData(typeof(CloudDamage10dmg), 110)]
        [InlineData(typeof(CloudDamagelvl2), 440)]
        [InlineData(typeof(CloudDamagelvl3), 1100)]
        [InlineData(typeof(MudTouchDamage), 1089)]
        public void HazardHitGrowsWithEveryHealthUpgradeAndShrinksWithResistance(Type hazard, float fullHit)
        {
            // All 25 health flags: player health is 100 + 25 × 40 = 1100.
            for (int i = 1; i <= 25; i++)
            {
                Save("hp" + i);
            }
            // Two resistances scale every hazard hit by 0.8 × 0.8 = 0.64.
            Save("r1", "r2");
            AddPlayer();
            GameObject zone = new GameObject("Hazard");
            AddScript(zone, hazard);
            Collider2D trigger = zone.AddComponent<BoxCollider2D>();
            trigger.isTrigger = true;
            Host.Step(0.02f);

            Host.Touch(playerBody, trigger);

            // CloudDamage hits for 15 plus 6 per health flag, 15 + 6 × 25 = 165, so health ends at
            // 1100 − 165 × 0.64 = 994.4.
            Assert.Equal(1100 - fullHit * 0.64f, Health(player), 2);
        }

        [Fact]
        public void CloudHitCountsTheThirteenthHealthUpgrade()
        {
            // A single health flag, hp13, and one resistance.
            Save("hp13", "r1");
            AddPlayer();
            Collider2D trigger = Trigger<CloudDamage>("Cloud");
            Host.Step(0.02f);

            Host.Touch(playerBody, trigger);

            // hp13 also raises the player's own health to 140.
            Assert.Equal(140 - 16.8f, Health(player), 3);
        }

        [Theory]
        [InlineData(typeof(SkyCloudDamage), 1500, true)]
        [InlineData(typeof(MudDamage), 5, false)]
        [InlineData(typeof(KnifeDamage), 10, true)]
        [InlineData(typeof(KnifeDamageStable), 40, true)]
        [InlineData(typeof(ForkDamageStable), 30, true)]
        public void FixedHazardsTakeTheirHitOnlyFromThePlayer(Type hazard, float hit, bool trigger)
        {
            // Again 1100 health, but no resistance flags, so each hit is taken whole.
            for (int i = 1; i <= 25; i++)
            {
                Save("hp" + i);
            }
            AddPlayer();
            GameObject zone = new GameObject("Hazard");
            AddScript(zone, hazard);
            Collider2D collider = zone.AddComponent<BoxCollider2D>();
            // MudDamage reacts to a solid collision, the others to triggers.
            collider.isTrigger = trigger;
            Collider2D rock = new GameObject("Rock").AddComponent<BoxCollider2D>();
            Host.Step(0.02f);

            // The Rock contact comes first and must leave health untouched. SkyCloudDamage's 1500
            // takes health to 0, not below.
            Host.Touch(rock, collider);
            Host.Touch(playerBody, collider);

            Assert.Equal(Math.Max(0, 1100 - hit), Health(player));
        }

        [Fact]
        public void LevelFlowEndsRespawnsSwapsWallsAndPicksTheShopObject()
        {
            AddPlayer();
            GameObject gameOver = new GameObject("GameOver"), pause = new GameObject("Pause"), distance = new GameObject("Distance"), coins = new GameObject("Coins");
            gameOver.SetActive(false);
            // NewLevel ends the run and NewStart respawns; Resisit and Flies start hidden so the
            // restart can reveal them.
            Collider2D end = Trigger<NewLevel>("End", ("Grasshopper", player.gameObject), ("GameOver", gameOver), ("pause", pause), ("distance", distance), ("coins", coins));
            GameObject respawn = new GameObject("Respawn"), wall = new GameObject("Wall"), resist = new GameObject("Resisit"), flies = new GameObject("Flies");
            respawn.transform.position = new Vector3(-5, 2);
            resist.SetActive(false);
            flies.SetActive(false);
            Collider2D restart = Trigger<NewStart>("Restart", ("respawn", respawn), ("Wall", wall), ("Resisit", resist), ("Flies", flies));
            Collider2D rock = new GameObject("Rock").AddComponent<BoxCollider2D>();
            Host.Step(0.02f);

            // Rock contacts trigger neither: the wall stays up and GameOver stays hidden.
            Host.Touch(rock, restart);
            Host.Touch(rock, end);
            Assert.True(wall.activeSelf);
            Assert.False(gameOver.activeSelf);

            // The player is moved to the respawn point (−5, 2), the wall is hidden, and Resisit
            // and Flies are shown.
            Host.Touch(playerBody, restart);
            Assert.Equal(-5, player.transform.position.x);
            Assert.Equal(2, player.transform.position.y);
            Assert.False(wall.activeSelf);
            Assert.True(resist.activeSelf);
            Assert.True(flies.activeSelf);

            GameObject toSpawn = new GameObject("FliesToSpawn"), wall1 = new GameObject("Wall1"), wall2 = new GameObject("Wall2"), wallToSpawn = new GameObject("WalltoSpawn");
            toSpawn.SetActive(false);
            wallToSpawn.SetActive(false);
            // IfFalse watches the flies object: while it is active nothing changes. Once it is
            // hidden, the next frame shows FliesToSpawn and WalltoSpawn and hides both walls.
            Add<IfFalse>("IfFalse", ("flies", flies), ("FliesToSpawn", toSpawn), ("Wall", wall1), ("Wall1", wall2), ("WalltoSpawn", wallToSpawn));
            Host.Step(0.02f);
            Assert.False(toSpawn.activeSelf);
            Assert.True(wall1.activeSelf);
            flies.SetActive(false);
            Host.Step(0.02f);
            Assert.True(toSpawn.activeSelf);
            Assert.True(wallToSpawn.activeSelf);
            Assert.False(wall1.activeSelf);
            Assert.False(wall2.activeSelf);

            // Finishing the level saves Lvl2 as 1 and shows the same game-over state as a death.
            Host.Touch(playerBody, end);
            Assert.Equal(1, PlayerPrefs.GetFloat("Lvl2"));
            Assert.True(gameOver.activeSelf);
            Assert.False(player.gameObject.activeSelf);
            Assert.False(pause.activeSelf);
            Assert.False(distance.activeSelf);
            Assert.False(coins.activeSelf);

            // GrassSHOPP shows enc1 only when issold is exactly 1 and enc0 otherwise; both values
            // are checked.
            foreach (float sold in new[] { 0f, 1f })
            {
                PlayerPrefs.SetFloat("issold", sold);
                GameObject enc1 = new GameObject("enc1"), enc0 = new GameObject("enc0");
                Add<GrassSHOPP>("Shop", ("enc1", enc1), ("enc0", enc0));
                Host.Step(0.02f);
                Assert.Equal(sold == 1, enc1.activeSelf);
                Assert.Equal(sold != 1, enc0.activeSelf);
            }
        }

        [Fact]
        public void MusicSwitchesOnceAndIsDestroyed()
        {
            AddPlayer();
            GameObject music = new GameObject("Music"), old = new GameObject("Old"), old2 = new GameObject("Old2");
            music.SetActive(false);
            // The zone switches tracks once: music shown, oldmusic hidden, and its own collider,
            // set as box, disabled.
            Collider2D box = Trigger<MusicChange>("MusicZone", ("music", music), ("oldmusic", old), ("oldmusic2", old2));
            box.GetComponent<MusicChange>().box = (BoxCollider2D)box;

            Host.Touch(playerBody, box);
            Assert.True(music.activeSelf);
            Assert.False(old.activeSelf);
            Assert.False(box.enabled);
            // Hidden by hand, the music stays hidden after a second contact because the zone's
            // collider is off.
            music.SetActive(false);
            Host.Touch(playerBody, box);
            Assert.False(music.activeSelf);

            // MusicDestroy destroys the object tagged "MenuMusic", and MusicDestroy2 destroys its
            // four tracks; Unity's overloaded bool reports destroyed objects as false.
            GameObject menuMusic = new GameObject("MenuMusic") { tag = "MenuMusic" };
            new GameObject("Game").AddComponent<MusicDestroy>();
            GameObject[] tracks = { new GameObject("1"), new GameObject("2"), new GameObject("3"), new GameObject("4") };
            Add<MusicDestroy2>("Tracks", ("Music1", tracks[0]), ("Music2", tracks[1]), ("Music3", tracks[2]), ("Music4", tracks[3]));
            Host.Step(0.02f);

            Assert.False(menuMusic);
            Assert.Null(GameObject.Find("MenuMusic"));
            Assert.All(tracks, t => Assert.False(t));
        }

        [Theory]
        [InlineData(typeof(WoodSound))]
        [InlineData(typeof(KnifeSound))]
        public void SoundPlaysOnACollisionWithThePlayerOnly(Type sound)
        {
            AddPlayer();
            GameObject prop = new GameObject("Prop");
            AudioSource source = prop.AddComponent<AudioSource>();
            AddScript(prop, sound);
            Collider2D propBody = prop.AddComponent<BoxCollider2D>();
            Collider2D rock = new GameObject("Rock").AddComponent<BoxCollider2D>();
            Host.Step(0.02f);

            // A Rock contact leaves the source silent; only the player's contact starts it.
            Host.Touch(rock, propBody);
            Assert.False(source.isPlaying);
            Host.Touch(playerBody, propBody);
            Assert.True(source.isPlaying);
        }

        [Fact]
        public void PauseStopsTimeAndEveryWayOutRestoresIt()
        {
            Pause pause = Add<Pause>("Pause", ("pausepanel", new GameObject("Panel")), ("pausebutton", new GameObject("PauseButton")),
                ("distance", new GameObject("Distance")), ("coins", new GameObject("Coins")));
            pause.pausepanel.SetActive(false);

            // Each way out is tried after a fresh pause, so each must restore timeScale 1, hide
            // the panel and show the pause button.
            foreach (Action leave in new Action[] { pause.UNPause1, pause.Refresh, pause.Menu })
            {
                // Pausing freezes time and hides the pause button, coins and distance while the
                // panel is shown.
                Host.Click(NewButton(), pause.Pause1);
                Assert.Equal(0, Time.timeScale);
                Assert.True(pause.pausepanel.activeSelf);
                Assert.False(pause.pausebutton.activeSelf);
                Assert.False(pause.coins.activeSelf);
                Assert.False(pause.distance.activeSelf);

                Host.Click(NewButton(), leave);
                Assert.Equal(1, Time.timeScale);
                Assert.False(pause.pausepanel.activeSelf);
                Assert.True(pause.pausebutton.activeSelf);
            }
        }
    }
}
