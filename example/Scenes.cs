// Plays the Unity editor's part: builds the objects of each scene, by build index,
// and sets the scripts' public fields as the inspector would.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// This is the build index of the scene built last, which the tests read to see where a click
    /// or key led.
    /// </summary>
    public static int current;

    /// <summary>
    /// LoadScene calls this after the old objects are gone. The pieces of each scene are chosen by
    /// index, so scene 3, for example, gets a canvas with VolverMenu, VolverOpciones and scoreFinal
    /// plus a separate score Text, and an index above 4 gets only the canvas with VolverMenu.
    /// </summary>
    public static void Build(int index)
    {
        current = index;
        GameObject canvas = new GameObject("canvas");
        if (index == 0)
        {
            canvas.AddComponent<Botones>();
        }
        else
        {
            canvas.AddComponent<VolverMenu>();
        }
        if (index == 1)
        {
            Game();
        }
        if (index == 2 || index == 3)
        {
            canvas.AddComponent<VolverOpciones>();
        }
        if (index == 3)
        {
            canvas.AddComponent<scoreFinal>().scorefinal = Add<Text>("score");
        }
        if (index == 4)
        {
            Credits(canvas.AddComponent<Creditos>());
        }
    }

    static void Game()
    {
        GameObject head = new GameObject("head");
        // The head's collider is a 1-unit box at the head's position. With the head at the origin,
        // an obstacle at z = 2 misses it because 2 * 2 = 4 is more than 1 + 1.
        head.AddComponent<Collider>();
        // ControlChange is added before ScoreManager, so within each frame its Start and Update
        // run first.
        ControlChange control = head.AddComponent<ControlChange>();
        control.myHead = head.transform;
        control.izquierda = new Vector3(0, 0, 2);
        control.derecha = new Vector3(0, 0, -2);
        control.anim = head.AddComponent<Animator>();
        control.spr = Add<SpriteRenderer>("warning");
        control.timer = 10;
        ScoreManager score = head.AddComponent<ScoreManager>();
        score.barra1 = Hidden("bar1");
        score.barra2 = Hidden("bar2");
        score.barra3 = Hidden("bar3");
        score.barraFin = Hidden("end");
        score.anim = control.anim;
        // One spawner is made per place in this order, so the tests' lane 0 is izquierda and lane
        // 1 is medio. medio is read here but not set by this method.
        Obstacles(new[] { control.izquierda, control.medio, control.derecha });
        Waves(score, control);
        Parlantes parlantes = Add<Parlantes>("parlantes");
        parlantes.parlante1 = Hidden("speaker1");
        parlantes.parlante2 = Hidden("speaker2");
        parlantes.ondas1 = Hidden("waves1");
        parlantes.ondas2 = Hidden("waves2");
        parlantes.min = 20;
        parlantes.max = 30;
        LightsController lights = Add<LightsController>("lights");
        lights.luzSpot1 = Add<Light>("spot1");
        lights.luzSpot2 = Add<Light>("spot2");
        lights.luzSpot3 = Add<Light>("spot3");
        lights.luzGeneral = Add<Light>("light");
        TileOffset floor = Add<TileOffset>("floor");
        floor.piso = floor.gameObject.AddComponent<MeshRenderer>();
        floor.velocidad = 0.5f;
        floor.scm = score;
    }

    static void Obstacles(Vector3[] places)
    {
        GameObject obstacle = new GameObject("obstacle");
        // The template is taken off the scene list at once, so it is never started, updated,
        // collided or found. The components added to it after this line still belong to it, and
        // the spawners copy it into the scene.
        PlayerLoop.scene.Remove(obstacle);
        obstacle.tag = "Obj";
        obstacle.AddComponent<Collider>();
        obstacle.AddComponent<LookAtCameraScript>().speed = 10;
        foreach (Vector3 place in places)
        {
            generador spawner = Add<generador>("spawner");
            spawner.transform.position = new Vector3(20, 0, place.z);
            spawner.obj = new[] { obstacle };
            spawner.min = 2;
            spawner.max = 6;
        }
        DestructorPointss destructor = Add<DestructorPointss>("destructor");
        // This box is 1 deep in x and 7 wide in z at x = -3. A 1-unit obstacle touches it wherever
        // |z| is at most 4 and x lies between -4 and -2, which covers every lane.
        destructor.transform.position = new Vector3(-3, 0, 0);
        destructor.gameObject.AddComponent<Collider>().size = new Vector3(1, 1, 7);
        destructor.score = Add<Text>("score");
    }

    static void Waves(ScoreManager score, ControlChange control)
    {
        WavesScript left = Add<WavesScript>("left");
        left.parlante = Hidden("speakerL");
        left.sonido = Hidden("wavesL");
        // Only the left side gets an instructions image.
        left.instr = Add<Image>("instructions");
        left.scm = score;
        left.ccs = control;
        left.min = 7;
        WaveScriptR right = Add<WaveScriptR>("right");
        right.parlante = Hidden("speakerR");
        right.sonido = Hidden("wavesR");
        right.scm = score;
        right.ccs = control;
        right.min = 10;
    }

    static void Credits(Creditos creditos)
    {
        creditos.melranor = Hidden("melranor");
        creditos.fenroria = Hidden("fenroria");
        creditos.ralrelix = Hidden("ralrelix");
        creditos.welnolio = Hidden("welnolio");
        creditos.ralmelia = Hidden("ralmelia");
        creditos.galdavel = Hidden("galdavel");
        creditos.lean = Hidden("lean");
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// An inactive object is skipped by updates, collisions, FindObjectOfType and Host's printout
    /// until it is set active.
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }
}
