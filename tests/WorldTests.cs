/*
 * Drives gameplay scripts through frames, trigger contacts and collisions, then checks the
 * animator triggers, sounds, points, spawned copies and destruction that result. Each test builds
 * its objects with the Host helpers and runs one frame before firing any event. Where the outcome
 * is deferred, such as destruction or a delayed game over, the test runs more frames before it
 * checks. Button, Switch, Copy and Obstacle hold setup shared by several tests. Repeated contacts
 * check that one-shot scripts react only once.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class WorldTests : Scene
{
    /// <summary>
    /// A switch's button: its animation and the przycisk that makes it one-shot.
    /// </summary>
    static GameObject Button()
    {
        GameObject button = Animated("guzik").gameObject;
        button.AddComponent<przycisk>();
        return button;
    }

    /// <summary>
    /// Adds T to a new "Switch" collider and assigns the button through reflection, so T must
    /// declare a public instance field named guzik. Otherwise GetField returns null and SetValue
    /// throws. This lets one helper build every switch script that has such a field, with no shared
    /// base type.
    /// </summary>
    static T Switch<T>(GameObject button) where T : MonoBehaviour
    {
        Collider2D zone = Body("Switch");
        T script = zone.gameObject.AddComponent<T>();
        typeof(T).GetField("guzik").SetValue(script, button);
        Engine.Wire(script);
        return script;
    }

    static GameObject Copy(string name)
    {
        // Unity names instantiated copies with a "(Clone)" suffix, and Single throws when there is
        // no match or more than one, so each Copy call also asserts that exactly one copy of that
        // name exists.
        return Engine.Objects.Single(o => o.name == name + "(Clone)");
    }

    [Fact]
    public void InstructionsShowForThePlayerOnly()
    {
        Instrukcje zone = Body("Zone").gameObject.AddComponent<Instrukcje>();
        zone.Instrukcja = Animated("Instrukcja").gameObject;
        Collider2D player = Body("Player");
        Engine.RunFrame();

        // The Box enters first and must add nothing; only the player's enter and exit add "on" and
        // then "znikanie", in that order.
        Enter(Body("Box"), zone.GetComponent<Collider2D>());
        Enter(player, zone.GetComponent<Collider2D>());
        Engine.Trigger("OnTriggerExit2D", player, zone.GetComponent<Collider2D>());

        Assert.Equal(new[] { "on", "znikanie" }, zone.Instrukcja.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void PlayerButtonOpensTheGateOnce()
    {
        GameObject button = Button();
        PrzyciskTrigger trigger = Switch<PrzyciskTrigger>(button);
        trigger.obiekt = Animated("Brama").gameObject;
        Collider2D player = Body("Player");
        Engine.RunFrame();

        // The Box contact is checked before the player arrives, so the empty trigger list shows
        // that non-player contacts are ignored.
        Enter(Body("Box"), trigger.GetComponent<Collider2D>());
        Assert.Empty(button.GetComponent<Animator>().triggers);
        Enter(player, trigger.GetComponent<Collider2D>());
        // A second player entry must not press again: exactly one "On", one "Open" and the two
        // sounds, button before gate, are expected.
        Enter(player, trigger.GetComponent<Collider2D>());

        Assert.Equal(new[] { "On" }, button.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { "Open" }, trigger.obiekt.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { trigger.przyciskDzwiek, trigger.bramaDzwiek }, trigger.zrodloDzwiekuPrzycisk.played);
    }

    [Fact]
    public void SwitchesStartMotorsStopTheLaserAndFireTheDynamiteOnce()
    {
        // Motor, laser and detonator sounds are expected on this shared source, while the belt
        // plays through its own zrodloDzwiekuPrzycisk.
        AudioSource sound = Make("Sound", "Sound").AddComponent<AudioSource>();
        Wlacznik_silnika motor = Switch<Wlacznik_silnika>(Button());
        Wlacznik_tasmociagu belt = Switch<Wlacznik_tasmociagu>(Button());
        wylacznik_lasera laser = Switch<wylacznik_lasera>(Button());
        laser.laser = Animated("Laser").gameObject;
        detonator detonator = Body("Detonator").gameObject.AddComponent<detonator>();
        detonator.dzwignia = Button();
        // The lever is given a trigger collider; it must stay a trigger after an Energy contact
        // and stop being one once the detonator fires.
        Collider2D lever = detonator.dzwignia.AddComponent<Collider2D>();
        lever.isTrigger = true;
        detonator.dynamit = Make("Dynamit");
        // The spawned Wybuch copy is expected at this dynamite position, (7, 2, 0).
        detonator.dynamit.transform.position = new Vector3(7, 2, 0);
        detonator.wybuch = Make("Wybuch");
        Engine.Wire(detonator);
        Engine.RunFrame();

        Enter(Body("Energy"), detonator.GetComponent<Collider2D>());
        Assert.True(lever.isTrigger);
        foreach (MonoBehaviour script in new MonoBehaviour[] { motor, belt, laser, detonator })
        {
            // Every switch gets the Box contact twice; the single "ON" per button and the single
            // sounds show that each fires only once.
            Enter(Body("Box"), script.GetComponent<Collider2D>());
            Enter(Body("Box"), script.GetComponent<Collider2D>());
        }
        // This extra frame runs before the dynamite is compared with null, since Unity applies
        // Destroy at the end of a frame.
        Engine.RunFrame();

        Assert.Equal(new[] { "ON" }, motor.guzik.GetComponent<Animator>().triggers);
        Assert.True(motor.wheel.useMotor);
        Assert.Equal(new[] { "ON" }, belt.guzik.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { belt.przyciskDzwiek }, belt.zrodloDzwiekuPrzycisk.played);
        // The belt exposes ten joints as fields wheel_1 to wheel_10, read here by name; all ten
        // must have their motors on.
        Assert.All(Enumerable.Range(1, 10), i => Assert.True(((WheelJoint2D)typeof(Wlacznik_tasmociagu).GetField("wheel_" + i).GetValue(belt)).useMotor));
        Assert.Equal(new[] { "ON" }, laser.guzik.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { "OFF" }, laser.laser.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { "On" }, detonator.dzwignia.GetComponent<Animator>().triggers);
        Assert.Equal(new Vector3(7, 2, 0), Copy("Wybuch").transform.position);
        Assert.True(detonator.dynamit == null);
        Assert.False(lever.isTrigger);
        // The order follows the loop, motor, laser, then detonator; the belt's sound is missing
        // because it went to the belt's own source.
        Assert.Equal(new[] { motor.przyciskDzwiek, laser.przyciskDzwiek, detonator.dynamitDzwiek }, sound.played);
    }

    [Fact]
    public void LiftRunsWhileThePlayerStaysOnItsButton()
    {
        // The button body starts kinematic. It stays kinematic while a Box stays on the zone. It
        // is released, with the wheel motor on, while the player stays. When the player leaves, it
        // turns kinematic again and the motor stops.
        Collider2D zone = Body("Lift");
        Rigidbody2D button = zone.gameObject.AddComponent<Rigidbody2D>();
        button.isKinematic = true;
        wlacznik_windy lift = zone.gameObject.AddComponent<wlacznik_windy>();
        Engine.Wire(lift);
        Collider2D player = Body("Player");
        Engine.RunFrame();

        Engine.Trigger("OnTriggerStay2D", Body("Box"), zone);
        Assert.True(button.isKinematic);
        Engine.Trigger("OnTriggerStay2D", player, zone);
        Assert.False(button.isKinematic);
        Assert.True(lift.wheel.useMotor);
        Engine.Trigger("OnTriggerExit2D", player, zone);
        Assert.True(button.isKinematic);
        Assert.False(lift.wheel.useMotor);
    }

    /// <summary>
    /// An obstacle that breaks after durability 10 of hits, for 500 points.
    /// </summary>
    static przeszkodaAnim Obstacle()
    {
        Collider2D collider = Body("Obstacle");
        collider.gameObject.AddComponent<Animator>();
        przeszkodaAnim obstacle = collider.gameObject.AddComponent<przeszkodaAnim>();
        obstacle.przeszkoda = obstacle.gameObject;
        // The level's points must reach these 500 when the obstacle breaks, whether it cracks
        // through its stages or takes an Energy contact.
        obstacle.DoZniszczenia = 10;
        obstacle.pointsQuantity = 500;
        obstacle.pointsAnim = Make("Points");
        obstacle.wybuch = Make("Wybuch");
        Engine.Wire(obstacle);
        return obstacle;
    }

    [Fact]
    public void ObstacleCracksInStagesThenBreaksForItsPoints()
    {
        var level = new Level();
        przeszkodaAnim obstacle = Obstacle();
        Collider2D collider = obstacle.GetComponent<Collider2D>();
        Animator animator = obstacle.GetComponent<Animator>();
        Engine.RunFrame();

        // Four collisions with different vectors. The first leaves the animator untouched, the
        // second adds "Stan2" and the third adds "Stan3". The fourth breaks the obstacle. Points
        // stay at 0 until that break.
        Engine.Collide("OnCollisionEnter2D", collider, Body("Box"), new Vector2(0, 2));
        Assert.Empty(animator.triggers);
        Engine.Collide("OnCollisionEnter2D", collider, Body("Box"), new Vector2(0, 1));
        Assert.Equal(new[] { "Stan2" }, animator.triggers);
        Engine.Collide("OnCollisionEnter2D", collider, Body("Box"), new Vector2(3, 4));
        Assert.Equal(new[] { "Stan2", "Stan3" }, animator.triggers);
        Assert.Equal(0, level.gm.points);
        Engine.Collide("OnCollisionEnter2D", collider, Body("Box"), new Vector2(0, 2));
        Engine.RunFrame();

        Assert.Equal(500, level.gm.points);
        // Unity objects compare equal to null once destroyed. The fields of the destroyed script
        // can still be read, so the next line can still use its clips.
        Assert.True(obstacle == null);
        Assert.Equal(new[] { obstacle.uderzeniePrzeszkody, obstacle.AudioWybuch }, level.sound.played);
        // These calls throw unless exactly one Points copy and one Wybuch copy were spawned.
        Copy("Points");
        Copy("Wybuch");
    }

    [Fact]
    public void EnergyBreaksAnObstacleAtOnceForTheSamePoints()
    {
        var level = new Level();
        przeszkodaAnim obstacle = Obstacle();
        Engine.RunFrame();

        // A single Energy contact skips the crack stages and still yields the full 500 points.
        Enter(Body("Energy"), obstacle.GetComponent<Collider2D>());
        Engine.RunFrame();

        Assert.Equal(500, level.gm.points);
        Assert.True(obstacle == null);
    }

    [Fact]
    public void EnemiesLavaAndTreasuresReactToTheirContacts()
    {
        var level = new Level();
        // The two enemies are built alike and differ only in the tag that touches them, Dead or
        // Energy. Both must die, which gives 2 × 300 = 600 points and two Wybuch copies at x = 4.
        var enemies = new[] { "Dead", "Energy" }.Select(tag =>
        {
            Zdrowie enemy = Body("Enemy").gameObject.AddComponent<Zdrowie>();
            enemy.przeciwnik = enemy.gameObject;
            enemy.transform.position = new Vector3(4, 4, 0);
            enemy.pointsQuantity = 300;
            enemy.pointsAnim = Make("Points");
            enemy.wybuch = Make("Wybuch");
            Engine.Wire(enemy);
            return (tag, enemy);
        }).ToArray();
        przeszkodaMetalowa metal = Body("Metal").gameObject.AddComponent<przeszkodaMetalowa>();
        Engine.Wire(metal);
        ZdobyciePunktow treasure = Body("Treasure").gameObject.AddComponent<ZdobyciePunktow>();
        treasure.skarb = Make("Skarb");
        treasure.skarb.transform.position = new Vector3(1, 9, 0);
        treasure.pointsAnimation = Make("TreasurePoints");
        Angry_Ed ed = Body("Ed").gameObject.AddComponent<Angry_Ed>();
        ed.ED = Animated("ED").gameObject;
        ed.wybuchOpozniony = Animated("WybuchOpozniony").gameObject;
        Engine.Wire(ed);
        Collider2D player = Body("Player");
        Engine.RunFrame();

        foreach ((string tag, Zdrowie enemy) in enemies)
        {
            Enter(Body(tag), enemy.GetComponent<Collider2D>());
        }
        Enter(Body("Lava"), metal.GetComponent<Collider2D>());
        Enter(player, treasure.GetComponent<Collider2D>());
        Enter(player, ed.GetComponent<Collider2D>());
        // Ed is entered twice, yet one "Burned", one "Active" and one Ed sound are expected.
        Enter(player, ed.GetComponent<Collider2D>());
        Engine.RunFrame();

        Assert.Equal(600, level.gm.points);
        Assert.All(enemies, e => Assert.True(e.enemy == null));
        Assert.Equal(2, Engine.Objects.Count(o => o.name == "Wybuch(Clone)" && o.transform.position.x == 4));
        Assert.True(metal == null);
        Assert.Equal(new Vector3(1, 9, 0), Copy("TreasurePoints").transform.position);
        Assert.Equal(new[] { "Burned" }, ed.ED.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { "Active" }, ed.wybuchOpozniony.GetComponent<Animator>().triggers);
        // The sounds follow the contact order: the Dead enemy, the Energy enemy, the lava splash,
        // then Ed.
        Assert.Equal(new[] { enemies[0].enemy.AudioWybuch, enemies[1].enemy.AudioWybuch, metal.pluskLavy, ed.AudioWybuch }, level.sound.played);
        // The treasure survives 140 further frames and is gone within 15 more, so its removal
        // falls in that window.
        Engine.RunFrames(140);
        Assert.True(treasure != null);
        Engine.RunFrames(15);
        Assert.True(treasure == null);
    }

    [Fact]
    public void DestroyedReactorScoresThenEndsTheGame150FramesLater()
    {
        var level = new Level(27);
        GameOver reactor = Body("Reactor").gameObject.AddComponent<GameOver>();
        reactor.reactor = reactor.gameObject;
        reactor.transform.position = new Vector3(5, 1, 0);
        reactor.pointsAnimation = Make("Points");
        reactor.energia = Make("Energia");
        reactor.eksplozja = Make("Eksplozja");
        Engine.Wire(reactor);
        Engine.RunFrame();

        Enter(Body("ExplosionForce"), reactor.GetComponent<Collider2D>());
        // A second ExplosionForce contact must not score again, so points stay at 5000.
        Enter(Body("ExplosionForce"), reactor.GetComponent<Collider2D>());

        Assert.Equal(5000, level.gm.points);
        Assert.Same(reactor.reactorDestroyed, reactor.reactorImage.sprite);
        // Points, Energia and Eksplozja copies must each appear at the reactor's position (5, 1,
        // 0).
        Assert.All(new[] { "Points", "Energia", "Eksplozja" }, name => Assert.Equal(new Vector3(5, 1, 0), Copy(name).transform.position));
        // Game over stays false after 149 frames and is set on the 150th, so the delay counts
        // exactly 150 frames after the hit.
        Engine.RunFrames(149);
        Assert.False(level.gm.gameover);
        Engine.RunFrame();
        Assert.True(level.gm.gameover);
    }

    [Fact]
    public void ExplosionPushesAwayFallingOffToTheRadius()
    {
        Collider2D barrel = Body("Barrel");
        barrel.transform.position = new Vector3(0, 5, 0);
        Rigidbody2D body = barrel.gameObject.AddComponent<Rigidbody2D>();
        barrel.gameObject.AddComponent<ExplosionForce2D>();
        Engine.RunFrame();

        Enter(Body("ExplosionForce"), barrel);
        // Only the ExplosionForce contact pushes; the Box adds nothing. The expected (0, 750) has
        // the size of a 1500 push at distance 5 with radius 10, as traced in the next test.
        Enter(Body("Box"), barrel);

        Assert.Equal(new Vector2(0, 750), body.totalForce);
    }

    [Fact]
    public void ExplosionGivesNoForceAtOrBeyondItsRadius()
    {
        Rigidbody2D body = Make("Body").AddComponent<Rigidbody2D>();
        // A distance of exactly 10 gives no force, just as 12 does, so the radius bound is
        // exclusive.
        foreach (float distance in new[] { 10f, 12f })
        {
            body.transform.position = new Vector3(distance, 0, 0);
            ExplosionForce2D.AddExplosionForce(body, 1500, new Vector3(0, 0, 0), 10);
        }
        Assert.Equal(new Vector2(0, 0), body.totalForce);

        body.transform.position = new Vector3(3, 4, 0);
        // Distance to (3, 4) is 5, so the push is 1500 × (1 − 5/10) = 750 along (0.6, 0.8), giving
        // 450 and 600. totalForce accumulates, and the earlier calls added zero.
        ExplosionForce2D.AddExplosionForce(body, 1500, new Vector3(0, 0, 0), 10);
        Assert.Equal(450, body.totalForce.x, 3);
        Assert.Equal(600, body.totalForce.y, 3);
    }

    [Fact]
    public void CameraKeepsItsWidthAcrossScreenChanges()
    {
        Screen.SetResolution(1280, 720, true);
        GameObject camera = Make("Camera");
        Camera lens = camera.AddComponent<Camera>();
        camera.AddComponent<FixedWidthCamera>();

        Engine.RunFrame();
        // At 1280×720 the size is 3 × 720/1280 = 1.6875, and at 1024×768 it is 3 × 768/1024 =
        // 2.25. Size × width/height stays 3, so the visible width is fixed. The size is refreshed
        // on the frame after the change.
        Assert.Equal(1.6875f, lens.orthographicSize, 4);
        Screen.SetResolution(1024, 768, true);
        Engine.RunFrame();
        Assert.Equal(2.25f, lens.orthographicSize, 4);
    }

    [Fact]
    public void LightningShowsOnlyWhenSaved()
    {
        Piorun off = Script<Piorun>();
        off.piorun = Make("Piorun");
        Engine.RunFrame();
        // The key is saved only after the first Piorun's frame, so that one stays hidden while the
        // one created afterwards stays active.
        PlayerPrefs.SetInt("PiorunActive", 1);
        Piorun on = Script<Piorun>();
        on.piorun = Make("Piorun");
        Engine.RunFrame();

        Assert.False(off.piorun.activeSelf);
        Assert.True(on.piorun.activeSelf);
    }
}
