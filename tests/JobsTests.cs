// One test a job of the game's scripts, run as the engine stand-in runs them,
// then the rules that those jobs rest on. The scene is shared state: one test at a time.
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobsTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with an empty scene, no
    /// coroutines and the clock at 0; Time.frameCount and static script flags are not reset.
    /// </summary>
    public JobsTests() => Host.Run();

    /// <summary>The bullet prefab, kept inactive as in a scene.</summary>
    static GameObject Bala(string name = "tongy2")
    {
        // Scripts on an inactive object get Awake and Main when added, but no Start or Update, and
        // Bullets does not count the object.
        var bala = new GameObject(name) { tag = "bala" };
        bala.AddComponent<balaCurva>().velocidade = 4;
        bala.AddComponent<Animator>();
        bala.AddComponent<Collider>();
        bala.SetActive(false);
        return bala;
    }

    static GameObject Fire(GameObject prefab) => Object.Instantiate(prefab, new Vector3(), Quaternion.identity);

    static GameObject Solid(string name, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        // Click, Collide and Trigger all return early unless each object involved has an enabled
        // Collider.
        gameObject.AddComponent<Collider>();
        return gameObject;
    }

    static void Frames(int count, float deltaTime)
    {
        for (int i = 0; i < count; i++) Host.Frame(deltaTime);
    }

    static int Bullets() => GameObject.FindGameObjectsWithTag("bala").Length;

    static GameObject Menu()
    {
        var menu = Solid("menu", "menu");
        menu.AddComponent<Retry>();
        menu.SetActive(false);
        new GameObject("instanciarMenu").AddComponent<instanciarMenu>().prefabMenu = menu;
        return menu;
    }

    [Fact]
    public void StageButtonLoadsLevel1()
    {
        // Run builds only scene 0; the click loads level 1, which removes the unkept EstagioUm and
        // builds level1 object.
        Host.Run(("inicio", () => Solid("EstagioUm").AddComponent<EstagioUm>()), ("level1", () => new GameObject("level1 object")));
        Host.Click(GameObject.Find("EstagioUm"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("level1 object"));
        Assert.Null(GameObject.Find("EstagioUm"));
    }

    [Fact]
    public void RetryStartsTheLoadedStageAgain()
    {
        // The rebuilt menu is left active so Find can see it after the reload; raising the static
        // flag and running one frame makes instanciarMenu clone it.
        Host.Run(("inicio", () => { }), ("level1", () => Menu().SetActive(true)));
        Application.LoadLevel(1);
        instanciarMenu.menu = true;
        Host.Frame(0.5f);
        // Retry reloads the loaded stage, so the level stays 1 and the clone goes with the reload.
        Host.Click(GameObject.Find("menu(Clone)"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Null(GameObject.Find("menu(Clone)"));
        Assert.NotNull(GameObject.Find("menu"));
    }

    [Fact]
    public void MusicIsKeptUntilItsSceneLoads()
    {
        // LoadLevel removes every unkept object, so surviving level 2 shows both are kept; with
        // empty scenes, their later removal can come only from OnLevelWasLoaded, the one message
        // sent at load.
        Host.Run(("inicio", () => { }), ("level1", () => { }), ("level2", () => { }));
        new GameObject("audioinicio").AddComponent<audioinicio>();
        new GameObject("audioJogo").AddComponent<audioJogo>();
        Application.LoadLevel(2);
        Assert.NotNull(GameObject.Find("audioinicio"));
        Assert.NotNull(GameObject.Find("audioJogo"));
        Application.LoadLevel(1);
        Assert.NotNull(GameObject.Find("audioinicio"));
        Assert.Null(GameObject.Find("audioJogo"));
        Application.LoadLevel(0);
        Assert.Null(GameObject.Find("audioinicio"));
    }

    [Fact]
    public void StartBarrelTurnsAfterWaitingAndFiresOnce()
    {
        var inicio = Solid("e");
        // AddComponent sends Awake and Main before bala and rotacao are set, so the script sees
        // these values only from Start on.
        var script = inicio.AddComponent<e>();
        script.bala = Bala();
        script.rotacao = 90;
        var anim = inicio.AddComponent<Animator>();
        // One second in, the barrel has not turned; after two, it stands at minus rotacao.
        Host.Frame(1);
        Assert.Equal(0, inicio.transform.rotation.z);
        Host.Frame(1);
        Assert.Equal(-90, inicio.transform.rotation.z);

        Host.Click(inicio);
        var bala = GameObject.Find("tongy2(Clone)");
        // The clone takes the barrel's turn, and the Animator flags switch from normal to cospe.
        Assert.Equal(-90, bala.transform.rotation.z);
        Assert.False(anim.GetBool("normal"));
        Assert.True(anim.GetBool("cospe"));
        Assert.Equal("barril", inicio.name);
        Host.Frame(1);
        Assert.NotEqual("barril", inicio.tag);
        Host.Frame(1);
        Assert.Equal("barril", inicio.tag);
        Host.Click(inicio);
        Assert.Equal(1, Bullets());
    }

    [Theory]
    [InlineData(typeof(barril))]
    [InlineData(typeof(barril2))]
    public void ClickedCannonFiresWhileArmedAndABalaArmsIt(System.Type cannonType)
    {
        var cannon = Solid("cannon");
        dynamic script = cannonType == typeof(barril) ? cannon.AddComponent<barril>() : cannon.AddComponent<barril2>();
        script.bala = Bala();
        Host.Frame(0.5f);
        // One half-second frame turns either cannon to -50 degrees, checked to 3 decimals.
        Assert.Equal(-50, cannon.transform.rotation.z, 3);

        Host.Click(cannon);
        Host.Click(cannon);
        Assert.Equal(1, Bullets());
        Host.Frame(1);
        Assert.Equal("barril", cannon.tag);
        // The hit bullet leaves, as in the curve test, and rearms the cannon; the click then fires
        // one new bullet, so the count stays at 1.
        Host.Collide(GameObject.Find("tongy2(Clone)"), cannon);
        Host.Click(cannon);
        Assert.Equal(1, Bullets());
    }

    [Fact]
    public void BulletCurvesAndHandsThePlayerToTheBarrelItHits()
    {
        var prefab = Bala();
        ((balaCurva) prefab.GetComponent(typeof(balaCurva))).rotacao = 90;
        var bala = Fire(prefab);
        Frames(2, 0.5f);
        Assert.Equal("tongy2(Clone)", bala.name);
        // The figures fit a move of velocidade × 0.5 = 2 along the bullet's own x axis before each
        // 45° turn: (2, 0) at 0°, then 2 more at 45° adds 1.414 to both x and y, ending at 90°.
        Assert.Equal(2 + 2 * 0.7071f, bala.transform.position.x, 3);
        Assert.Equal(2 * 0.7071f, bala.transform.position.y, 3);
        Assert.Equal(90, bala.transform.rotation.z);

        var barrel = Solid("barril", "barril");
        // The hit hands the player's name to the barrel, empties its tag and takes the bullet out
        // of the active bala count.
        Host.Collide(bala, barrel);
        Assert.Equal("tongy2(Clone)", barrel.name);
        Assert.Equal("", barrel.tag);
        Assert.Equal(0, Bullets());
    }

    [Fact]
    public void MovingBarrelsTurnBackOnTheirClocks()
    {
        var lado = new GameObject("lado").AddComponent<BarrilLado>();
        var lado2 = new GameObject("lado2").AddComponent<BarrilLado2>();
        var sobe = new GameObject("sobe").AddComponent<BarrilSobeDesce>();
        var contrario = new GameObject("contrario").AddComponent<BarrilSobeDesceContrario>();
        // A second barrel on each shared clock: the clock still runs at one second a second.
        var lado2b = new GameObject("lado2b").AddComponent<BarrilLado2>();
        var contrariob = new GameObject("contrariob").AddComponent<BarrilSobeDesceContrario>();
        lado.velocidade = lado2.velocidade = sobe.velocidade = contrario.velocidade = lado2b.velocidade = contrariob.velocidade = 1;
        // Four half-second frames give two seconds at velocidade 1, putting each barrel 2 from the
        // origin, the Contrario ones downward.
        Frames(4, 0.5f);
        Assert.Equal(new[] { 2f, 2f, 2f, -2f, 2f, -2f }, new[] { lado.transform.position.x, lado2.transform.position.x, sobe.transform.position.y, contrario.transform.position.y, lado2b.transform.position.x, contrariob.transform.position.y });
        Frames(6, 0.5f);
        Assert.Equal(new[] { 0f, 2f, -0.5f, 0f, 2f, 0f }, new[] { lado.transform.position.x, lado2.transform.position.x, sobe.transform.position.y, contrario.transform.position.y, lado2b.transform.position.x, contrariob.transform.position.y });
        Frames(12, 0.5f);
        Assert.Equal(lado2.transform.position.x, lado2b.transform.position.x);
        Assert.Equal(contrario.transform.position.y, contrariob.transform.position.y);
    }

    [Fact]
    public void HitBarrelsCarryThePlayerAwayAndStop()
    {
        var sobe = Solid("sobe").AddComponent<barrilQueAnda>();
        var direita = Solid("direita").AddComponent<barrilQueAndaDireita>();
        var muito = Solid("muito").AddComponent<barrilQueAndaDireitaMuito>();
        sobe.velocidade = direita.velocidade = muito.velocidade = 1;
        Host.Frame(1);
        Assert.Equal(0, sobe.transform.position.y);
        var bala = Fire(Bala());
        foreach (var barrel in new Component[] { sobe, direita, muito })
        {
            // One bullet hits all three in turn; each hit passes the player's name on.
            Host.Collide(bala, barrel.gameObject);
            Assert.Equal("tongy2(Clone)", barrel.gameObject.name);
        }

        // Fifty seconds at velocidade 1 leave them at 21.5, 6 and 45, so each stops after its own
        // distance.
        Frames(100, 0.5f);
        Assert.Equal(21.5f, sobe.transform.position.y);
        Assert.Equal(6f, direita.transform.position.x);
        Assert.Equal(45f, muito.transform.position.x);
    }

    [Fact]
    public void ABeeEndsTheRunOnlyForThePlayersBarrel()
    {
        Menu();
        var abelha = Solid("abelha", "abelha");
        var colisor = Solid("barril");
        colisor.AddComponent<barrilColisor>();
        // While named barril, the barrel is not the player, so the bee neither removes it nor
        // raises the menu.
        Host.Trigger(colisor, abelha);
        Host.Frame(0.5f);
        Assert.NotNull(GameObject.Find("barril"));
        Assert.Null(GameObject.Find("menu(Clone)"));
        // A disabled collider is enabled again within one second of frame time.
        colisor.collider.enabled = false;
        Host.Frame(0.5f);
        Host.Frame(0.5f);
        Assert.True(colisor.collider.enabled);

        // Under the player's name, the same trigger removes the barrel, and a menu(Clone) appears
        // after one frame.
        colisor.name = "tongy2(Clone)";
        Host.Trigger(colisor, abelha);
        Host.Frame(0.1f);
        Assert.Null(GameObject.Find("tongy2(Clone)"));
        Assert.NotNull(GameObject.Find("menu(Clone)"));

        Object.Destroy(GameObject.Find("menu(Clone)"));
        var colisor2 = Solid("tongy2(Clone)");
        colisor2.AddComponent<barrilColisor2>();
        // barrilColisor2 answers a collision instead of a trigger; the menu comes one frame after,
        // and the barrel leaves one frame later.
        Host.Collide(colisor2, abelha);
        Host.Frame(0.1f);
        Assert.NotNull(GameObject.Find("menu(Clone)"));
        Assert.NotNull(GameObject.Find("tongy2(Clone)"));
        Host.Frame(0.1f);
        Assert.Null(GameObject.Find("tongy2(Clone)"));
    }

    [Fact]
    public void FirstBalaHitRemovesTheColliderSoLaterHitsPassThrough()
    {
        var barrel = Solid("semCollider");
        barrel.AddComponent<barrilSemCollider>();
        // The first bala hit leaves no Collider on the barrel, so collider returns null.
        Host.Collide(Fire(Bala()), barrel);
        Assert.Null(barrel.collider);
        barrel.tag = "barril";
        // Collide now returns at once for lack of a collider: no name changes hands and the bullet
        // stays.
        Host.Collide(GameObject.Find("tongy2(Clone)"), barrel);
        Assert.Equal("semCollider", barrel.name);
        Assert.Equal(1, Bullets());
    }

    [Fact]
    public void ExplodingBarrelLaunchesThePlayerOnce()
    {
        var barrel = Solid("explode", "barril");
        // The turn of 30 shows, by the 0 asserted below, that the dynamite clone does not take the
        // barrel's turn.
        barrel.transform.rotation.z = 30;
        barrel.AddComponent<barrilComum>().bala = Bala();
        var explode = barrel.AddComponent<barrilExplode>();
        // The barrel is its own player; dinamite is an inactive prefab, so only its clone is
        // found.
        explode.player = barrel;
        explode.dinamite = new GameObject("dinamite");
        explode.dinamite.SetActive(false);
        Host.Collide(Fire(Bala()), barrel);
        Assert.Equal(0, GameObject.Find("dinamite(Clone)").transform.rotation.z);
        // Eight frames are 4 s, before the launch; four more reach 6 s, past it.
        Frames(8, 0.5f);
        Assert.Equal(0, Bullets());
        Frames(4, 0.5f);
        Assert.Equal(1, Bullets());

        // The count ended with the launch: a second hit counts 4.5 s again.
        Host.Collide(GameObject.Find("tongy2(Clone)"), barrel);
        Frames(8, 0.5f);
        Assert.Equal(0, Bullets());
        Frames(2, 0.5f);
        Assert.Equal(1, Bullets());
    }

    [Fact]
    public void TapHereMovesOnWhenABalaHitsBarril3()
    {
        var tap = new GameObject("TapHere").AddComponent<tapHere2>();
        tap.novaposicao = new GameObject("next").transform;
        tap.novaposicao.position = new Vector3(3, 4, 0);
        var barrel = Solid("barril3");
        barrel.AddComponent<barril3>();
        Host.Collide(Fire(Bala()), barrel);
        // The hit on barril3 raises mudaPosicao; the next Update moves the hint to (3, 4) and
        // lowers the flag.
        Host.Frame(0.5f);
        Assert.Equal(3, tap.transform.position.x);
        Assert.Equal(4, tap.transform.position.y);
        Assert.False(tap.mudaPosicao);
    }

    [Fact]
    public void ShootButtonsLaunchThePlayerAndADoublePressFiresOnce()
    {
        var barrel = Solid("comum", "barril");
        var comum = barrel.AddComponent<barrilComum>();
        comum.bala = Bala();
        comum.bala2 = Bala("tongy3");
        var botao = new GameObject("botao").AddComponent<botao>();
        var botao2 = new GameObject("botao2").AddComponent<botao2>();
        // Send catches what messages throw and writes it to Console.Error, so the first frame's
        // Start and Update of both buttons are checked through the captured text.
        var stderr = System.Console.Error;
        var erros = new System.IO.StringWriter();
        System.Console.SetError(erros);
        Host.Frame(0.5f);
        System.Console.SetError(stderr);
        Assert.Equal("", erros.ToString());
        // The hit arms barrilComum, whose OnCollisionEnter sets tiro on the bala tag.
        Host.Collide(Fire(comum.bala), barrel);
        Host.Frame(0.5f);
        botao.Shoot();
        // Atira clears tiro before its first yield, so the second press fires nothing.
        botao.Shoot();
        Assert.Equal("barril", barrel.name);
        Assert.Equal(1, Bullets());
        // One second lets Atira's WaitForSeconds(1) end and the tag be set.
        Host.Frame(1);
        Assert.NotEqual(barrel, GameObject.Find("tongy2(Clone)"));

        Host.Collide(GameObject.Find("tongy2(Clone)"), barrel);
        Host.Frame(0.5f);
        botao2.Shoot2();
        Assert.NotNull(GameObject.Find("tongy3(Clone)"));
    }

    [Fact]
    public void ABeeKillsTheBulletAndTheMenuAppearsHalfASecondLater()
    {
        Menu();
        var bala = Fire(Bala());
        Host.Frame(0.25f);
        Host.Collide(bala, Solid("abelha", "abelha"));
        // The bee sets morreu on the bullet's Animator and removes its collider at once.
        Assert.True(((Animator) bala.GetComponent(typeof(Animator))).GetBool("morreu"));
        Assert.Null(bala.collider);
        // Timing from the hit at 0.25 s: no menu at 0.75 s, one menu by 1.5 s, and the bullet gone
        // at 1.75 s.
        Frames(2, 0.25f);
        Assert.Null(GameObject.Find("menu(Clone)"));
        Frames(3, 0.25f);
        Assert.Single(GameObject.FindGameObjectsWithTag("menu"));
        Assert.NotNull(GameObject.Find("tongy2(Clone)"));
        Host.Frame(0.25f);
        Assert.Null(GameObject.Find("tongy2(Clone)"));
    }

    [Fact]
    public void CanvasIsActivatedEachTimeOneAndAHalfSecondsGather()
    {
        var canvas = new GameObject("canvas");
        canvas.SetActive(false);
        new GameObject("ativaCanvas").AddComponent<ativaCanvas>().canvas = canvas;
        // Activation waits until 1.5 s of frame time gather: not after 1 s, but after 1.5 s.
        Host.Frame(1);
        Assert.False(canvas.activeSelf);
        Host.Frame(0.5f);
        Assert.True(canvas.activeSelf);
        canvas.SetActive(false);
        Host.Frame(1);
        Assert.False(canvas.activeSelf);
        Host.Frame(0.5f);
        Assert.True(canvas.activeSelf);
    }
}
