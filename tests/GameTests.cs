using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the engine's state is static, so the tests run one after another.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test and lets LoadScene
    /// build through Scenes.
    /// </summary>
    public GameTests()
    {
        PlayerLoop.buildScene = Scenes.Build;
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndSalirQuits()
    {
        // Button names are case-sensitive: the menu uses Onclick, while the button in scene 2 is
        // OnClick.
        Assert.Equal(1, Clicked(0, "Onclick"));
        Assert.Equal(2, Clicked(0, "Opciones"));
        Assert.Equal(4, Clicked(0, "Credits"));
        Clicked(0, "Salir");
        Assert.True(PlayerLoop.quit);
    }

    [Fact]
    public void BackGoesToTheMenuAndRestartToTheGame()
    {
        Assert.Equal(0, Clicked(2, "OnClick"));
        Assert.Equal(1, Clicked(3, "ClickRestart"));
    }

    [Fact]
    public void EscapeGoesToTheMenu()
    {
        Load(4);
        // One 0.02 s frame with Escape held is enough.
        Host.Run(0.02f, KeyCode.Escape);
        Assert.Equal(0, Scenes.current);
    }

    [Fact]
    public void EachCreditShowsAndHidesItsPanel()
    {
        Load(4);
        Creditos creditos = Find<Creditos>();
        foreach (string name in new[] { "melranor", "fenroria", "ralrelix", "welnolio", "ralmelia", "galdavel", "lean" })
        {
            GameObject panel = (GameObject)typeof(Creditos).GetField(name).GetValue(creditos);
            Host.Click(name + "Creditos");
            Assert.True(panel.activeSelf);
            Host.Click(name + "CreditosAtras");
            Assert.False(panel.activeSelf);
        }
    }

    [Fact]
    public void AAndDBlockTheEarsAndTheArrowsDoWhenSwapped()
    {
        ControlChange control = Game();
        Host.Run(0.1f, KeyCode.A);
        Assert.True(control.bd && control.anim.GetBool("BD"));
        Host.Run(0.1f, KeyCode.D);
        Assert.True(!control.anim.GetBool("BD") && control.bi && control.anim.GetBool("BI"));
        Host.Run(0.1f);
        control.cambio = true;
        Host.Run(0.1f, KeyCode.LeftArrow, KeyCode.RightArrow);
        Assert.True(control.bd && control.bi);
    }

    [Fact]
    public void ArrowsMoveTheHeadBetweenThePlaces()
    {
        ControlChange control = Game();
        Host.Run(0.1f, KeyCode.LeftArrow);
        Assert.True(control.myHead.position == control.izquierda && control.anim.GetBool("PI"));
        Host.Run(0.1f, KeyCode.RightArrow);
        Assert.True(control.myHead.position == control.medio && control.anim.GetBool("PD"));
    }

    [Fact]
    public void HeadGoesNoFurtherThanTheEndsAndMovesWithAAndDWhenSwapped()
    {
        ControlChange control = Game();
        Press(control, KeyCode.LeftArrow);
        Assert.Equal(control.izquierda, Press(control, KeyCode.LeftArrow));
        Press(control, KeyCode.RightArrow);
        Press(control, KeyCode.RightArrow);
        Assert.Equal(control.derecha, Press(control, KeyCode.RightArrow));
        control.cambio = true;
        Assert.Equal(control.medio, Press(control, KeyCode.A));
        Assert.Equal(control.derecha, Press(control, KeyCode.D));
    }

    [Fact]
    public void ControlsSwapWhenTheTimerRunsOutAndTheWarningShows()
    {
        ControlChange control = Game();
        control.timer = 2;
        Host.Run(1.6f);
        // At 1.6 s of a 2 s timer nothing has swapped yet. After 0.5 s more, the test expects the
        // swap, the warning sprite enabled and a new timer between 2.8 and 10.
        Assert.False(control.cambio || control.spr.enabled);
        Host.Run(0.5f, KeyCode.A);
        Assert.True(control.cambio && control.spr.enabled);
        Assert.InRange(control.timer, 2.8f, 10f);
        Host.Run(1.5f);
        Assert.False(control.spr.enabled || control.bd || control.anim.GetBool("BD"));
    }

    [Fact]
    public void SpawnerPutsACopyOfItsObstacleAtItsPlace()
    {
        Game();
        generador spawner = Spawning(0);
        // obj[0] is the template outside the scene. Copies clone its field values, so speed 0
        // keeps each copy at the spawner's place, and Single checks that exactly one copy exists.
        spawner.obj[0].GetComponent<LookAtCameraScript>().speed = 0;
        Host.Run(0.6f);
        Assert.Equal(spawner.transform.position, All<LookAtCameraScript>().Single().transform.position);
    }

    [Fact]
    public void ObstacleFliesAtThePlayerAndVanishesOnACollider()
    {
        Game();
        Spawning(0);
        Host.Run(0.6f);
        LookAtCameraScript obstacle = Find<LookAtCameraScript>();
        float x = obstacle.transform.position.x;
        Host.Run(0.5f);
        // These are 25 frames of 0.02 s, so the expected drop is 0.5 * speed, compared to 3
        // decimal places.
        Assert.Equal(x - 0.5f * obstacle.speed, obstacle.transform.position.x, 3);
        Host.Run(1.7f);
        Assert.False(obstacle);
    }

    [Fact]
    public void ObstaclesThatHitThePlayerTakeItsLivesUntilTheGameIsOver()
    {
        ControlChange control = Game();
        ScoreManager score = Find<ScoreManager>();
        // Lane 1 lies on medio, where the head stays, so its obstacles reach the head's collider.
        Spawning(1);
        Host.Run(2.65f);
        Assert.True(score.vida == 2 && score.barra1.activeSelf && !score.barra2.activeSelf);
        Host.Run(0.5f);
        Assert.True(score.barra2.activeSelf && !score.barra3.activeSelf);
        Host.Run(0.5f);
        Assert.True(score.barra3.activeSelf && score.barraFin.activeSelf && control.anim.GetBool("Dead"));
        // Counted from the load, the game is still in scene 1 at 6.25 s and in scene 3 by 6.55 s.
        Host.Run(2.6f);
        Assert.Equal(1, Scenes.current);
        Host.Run(0.3f);
        Assert.Equal(3, Scenes.current);
    }

    [Fact]
    public void ObstacleThatGetsPastThePlayerScores()
    {
        Game();
        // Lane 0 at z = 2 passes the head and reaches the destructor. The test expects the score
        // text and the PlayerPrefs key puntaje to show 100.
        Spawning(0);
        Host.Run(2.9f);
        Assert.Equal("SCORE: 100", Find<DestructorPointss>().score.text);
        Assert.Equal(100, PlayerPrefs.GetInt("puntaje"));
    }

    [Fact]
    public void GameOverShowsTheSavedScore()
    {
        Game();
        Find<DestructorPointss>().puntos = 300;
        Find<ScoreManager>().vida = 0;
        Host.Run(3.1f);
        // The final text has a space before the colon, unlike the in-game "SCORE: 100".
        Assert.Equal("SCORE : 300", Find<scoreFinal>().scorefinal.text);
    }

    [Fact]
    public void SpeakerWavesTakeALifeFromEachEar()
    {
        Game();
        WavesScript left = Find<WavesScript>();
        WaveScriptR right = Find<WaveScriptR>();
        left.min = right.min = 5;
        // With both min values at 5, the instructions still show at 4.9 s, and by 5.1 s they are
        // hidden and both speakers shown. After 7.2 s the test expects one life left.
        Host.Run(4.9f);
        Assert.True(left.instr.enabled);
        Host.Run(0.2f);
        Assert.True(!left.instr.enabled && left.parlante.activeSelf && right.parlante.activeSelf && !left.sonido.activeSelf);
        Host.Run(2.1f);
        Assert.True(left.sonido.activeSelf && right.sonido.activeSelf);
        Assert.Equal(1, Find<ScoreManager>().vida);
        Host.Run(0.5f);
        Assert.False(left.parlante.activeSelf || left.sonido.activeSelf || right.sonido.activeSelf);
    }

    [Fact]
    public void WavesTakeNoLifeInTheFirstSixSecondsNorFromTheBlockedEar()
    {
        Game();
        // With min at 1 the waves are showing by 3.2 s yet cost no life. The second game, with D
        // held for 9.2 s, expects exactly one life lost.
        Find<WavesScript>().min = Find<WaveScriptR>().min = 1;
        Host.Run(3.2f);
        Assert.True(Find<WavesScript>().sonido.activeSelf && Find<WaveScriptR>().sonido.activeSelf);
        Assert.Equal(3, Find<ScoreManager>().vida);
        Game();
        Find<WavesScript>().min = Find<WaveScriptR>().min = 7;
        Host.Run(9.2f, KeyCode.D);
        Assert.True(Find<WavesScript>().sonido.activeSelf && Find<WaveScriptR>().sonido.activeSelf);
        Assert.Equal(2, Find<ScoreManager>().vida);
    }

    [Fact]
    public void ParlantesShowTheirSpeakersAndWavesUntilSixteenSeconds()
    {
        Game();
        Parlantes parlantes = Find<Parlantes>();
        Host.Run(1.1f);
        Assert.True(parlantes.parlante2.activeSelf && !parlantes.ondas2.activeSelf);
        Host.Run(2f);
        Assert.True(parlantes.ondas2.activeSelf && parlantes.parlante1.activeSelf);
        Host.Run(14f);
        Assert.False(parlantes.parlante2.activeSelf || parlantes.ondas2.activeSelf);
        Assert.True(parlantes.parlante1.activeSelf && parlantes.ondas1.activeSelf);
    }

    [Fact]
    public void EachLightSwitchesOnItsOwnTimer()
    {
        Game();
        LightsController lights = Find<LightsController>();
        Light[] all = { lights.luzSpot1, lights.luzSpot2, lights.luzSpot3, lights.luzGeneral };
        Host.Run(0.02f);
        Assert.DoesNotContain(all, l => l.enabled);
        // Only timer2 falls due within the next 0.12 s, which is six frames.
        lights.timer2 = 0.1f;
        lights.timer = lights.timer3 = lights.timer4 = 100;
        Host.Run(0.12f);
        Assert.Equal(new[] { false, true, false, false }, all.Select(l => l.enabled));
    }

    [Fact]
    public void FloorScrollsByItsSpeed()
    {
        Game();
        TileOffset floor = Find<TileOffset>();
        Host.Run(1f);
        // After 50 frames of 0.02 s, the offset's x is expected to have grown by velocidad, which
        // is the rate per second.
        Assert.Equal(floor.velocidad, floor.piso.material.mainTextureOffset.x, 3);
    }

    [Fact]
    public void ObstaclesAndFloorStopWhenTheLivesAreGone()
    {
        Game();
        Spawning(0);
        Host.Run(0.6f);
        Find<ScoreManager>().vida = 0;
        Host.Run(0.02f);
        Transform obstacle = Find<LookAtCameraScript>().transform;
        Material floor = Find<TileOffset>().piso.material;
        // One sum checks both at once: neither the obstacle nor the floor may move in the 0.3 s
        // that follow.
        float x = obstacle.position.x + floor.mainTextureOffset.x;
        Host.Run(0.3f);
        Assert.Equal(x, obstacle.position.x + floor.mainTextureOffset.x);
    }

    // The game with nothing left to chance: no swap, obstacle or speaker until a test sets one.
    static ControlChange Game()
    {
        Load(1);
        foreach (generador spawner in All<generador>())
        {
            // 100 s delays keep obstacles out of every test window unless Spawning lowers them.
            spawner.min = spawner.max = 100;
        }
        Find<WavesScript>().min = Find<WaveScriptR>().min = 100;
        Find<ControlChange>().timer = 100;
        return Find<ControlChange>();
    }

    static generador Spawning(int lane)
    {
        // Spawners come in the order Scenes created them: izquierda, medio, derecha.
        generador spawner = All<generador>()[lane];
        spawner.min = spawner.max = 0.5f;
        return spawner;
    }

    static void Load(int scene)
    {
        // This first runs one 0.02 s frame of whatever scene is loaded. LoadScene then drops any
        // pending Destroy and Invoke calls.
        Host.Run(0.02f);
        SceneManager.LoadScene(scene);
    }

    static int Clicked(int scene, string button)
    {
        Load(scene);
        Assert.True(Host.Click(button));
        return Scenes.current;
    }

    static Vector3 Press(ControlChange control, KeyCode key)
    {
        Host.Run(0.1f, key);
        // Releasing the key for five frames makes the next Press a fresh GetKeyDown, because Input
        // compares this frame's keys with the last frame's.
        Host.Run(0.1f);
        return control.myHead.position;
    }

    static T Find<T>() where T : Component
    {
        return Object.FindObjectOfType<T>();
    }

    static T[] All<T>() where T : Component
    {
        // Unlike Find, which sees only active objects, this returns inactive ones too, in scene
        // order.
        return PlayerLoop.scene.SelectMany(o => o.GetComponents<T>()).ToArray();
    }
}
