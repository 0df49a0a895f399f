// The start: does the host's part on the engine stand-in (stubs/UnityEngine). It gives the scenes
// in build order, built in code with the game's scripts, and plays one run, a line a step.
using System;
using System.Globalization;
using UnityEngine;

// Makes floats print with a point as the decimal separator under any machine locale.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;

// Run builds only inicio now; level1, build index 1, is built when a script loads it.
Host.Run(
    ("inicio", () =>
    {
        // Host.Click ignores any object without an enabled Collider.
        new GameObject("EstagioUm").AddComponent<EstagioUm>().gameObject.AddComponent<Collider>();
        new GameObject("audioinicio").AddComponent<audioinicio>();
    }),
    ("level1", () =>
    {
        var bala = new GameObject("tongy2") { tag = "bala" };
        var curva = bala.AddComponent<balaCurva>();
        curva.velocidade = 4;
        curva.rotacao = 30;
        // Each clone's Animator gets its own copy of the flags.
        bala.AddComponent<Animator>();
        bala.AddComponent<Collider>();
        bala.SetActive(false);

        var inicio = new GameObject("e");
        var barrilInicial = inicio.AddComponent<e>();
        barrilInicial.bala = bala;
        barrilInicial.rotacao = 90;
        inicio.AddComponent<Animator>();
        inicio.AddComponent<Collider>();

        var barril = new GameObject("barrilComum") { tag = "barril" };
        // Atira clones the bullet at this position, so the button's bullet starts here.
        barril.transform.position = new Vector3(5, 2, 0);
        barril.AddComponent<barrilComum>().bala = bala;
        barril.AddComponent<Collider>();

        var abelha = new GameObject("abelha") { tag = "abelha" };
        abelha.transform.position = new Vector3(9, 4, 0);
        abelha.AddComponent<Collider>();

        new GameObject("botao").AddComponent<botao>();

        var menu = new GameObject("menu");
        menu.AddComponent<Retry>();
        menu.AddComponent<Collider>();
        // instanciarMenu clones this inactive prefab as an active menu(Clone) once its static flag
        // is raised.
        menu.SetActive(false);
        new GameObject("instanciarMenu").AddComponent<instanciarMenu>().prefabMenu = menu;
    }));

Console.WriteLine($"start: level {Application.loadedLevel}, music playing: {Shown("audioinicio")}");
Host.Click(GameObject.Find("EstagioUm"));
Console.WriteLine($"stage button clicked: level {Application.loadedLevel}, music playing: {Shown("audioinicio")}");
var inicial = GameObject.Find("e");
// Two seconds of frame time, with Start sent before the first Update.
Frames(4);
Console.WriteLine($"2 s later the start barrel has turned to {inicial.transform.rotation.z} degrees");
Host.Click(inicial);
Frames(2);
var primeira = GameObject.Find("tongy2(Clone)");
Console.WriteLine($"start barrel clicked: now named {inicial.name}; the bullet flies to {Place(primeira)}, turned {primeira.transform.rotation.z} degrees");
Frames(2);
Console.WriteLine($"and curves on to {Place(primeira)}, turned {primeira.transform.rotation.z} degrees");
var barrilComum = GameObject.Find("barrilComum");
// As the tests show, the barrel arms itself and takes the player's name tongy2(Clone), while the
// first bullet leaves.
Host.Collide(primeira, barrilComum);
Console.WriteLine($"the bullet reaches the barrel: the barrel is now {barrilComum.name}, the player");
Frames(1);
((botao) GameObject.Find("botao").GetComponent(typeof(botao))).Shoot();
Frames(1);
// Atira renamed the barrel to barril after cloning, so this name finds the new bullet.
var segunda = GameObject.Find("tongy2(Clone)");
Console.WriteLine($"button pressed: the barrel is now {barrilComum.name}; a new bullet flies to {Place(segunda)}");
Host.Collide(segunda, GameObject.Find("abelha"));
var morreu = ((Animator) segunda.GetComponent(typeof(Animator))).GetBool("morreu");
Console.WriteLine($"the bullet meets the bee: morreu {morreu}, menu shown: {Shown("menu(Clone)")}");
Frames(2);
Console.WriteLine($"1 s later: menu shown: {Shown("menu(Clone)")}");
Frames(1);
Console.WriteLine($"0.5 s later: bullet still there: {Shown("tongy2(Clone)")}");
Host.Click(GameObject.Find("menu(Clone)"));
// The reload replaced every unkept object, so the old reference no longer points into the scene.
inicial = GameObject.Find("e");
Console.WriteLine($"Retry clicked: level {Application.loadedLevel} again, start barrel {inicial.name} unfired: {((e) inicial.GetComponent(typeof(e))).tiro}, menu shown: {Shown("menu(Clone)")}");

static void Frames(int count)
{
    // Half-second frames: the printed delays are count / 2 seconds.
    for (int i = 0; i < count; i++) Host.Frame(0.5f);
}

// Find skips inactive objects, so prefabs never count as shown.
static string Shown(string name) => GameObject.Find(name) != null ? "yes" : "no";

static string Place(GameObject gameObject) => $"({gameObject.transform.position.x:0.00}, {gameObject.transform.position.y:0.00})";
