// Does the Unity editor's part for the game: makes its four scenes in build order, with objects
// and fields wired as the editor would, and runs the frames on typed input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class play
{
    public static void Main()
    {
        start();
        string line;
        // Reading stops at end of input or once Application.Quit has set Application.ended, and
        // the screen text after each line is printed.
        while (!Application.ended && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(type(line.Trim()));
        }
    }

    public static void start()
    {
        // A scene's place in this list is its build index, so LoadScene(0) opens the menu. Loading
        // clears the object list first, so each entry rebuilds all of its objects on every load.
        SceneManager.scenes = [
            ("menu", () => new GameObject().AddComponent<newmenu>().hs = new GameObject().AddComponent<Text>()),
            ("game", game),
            ("howtoplay", () => new GameObject().AddComponent<back>()),
            ("exit", () => new GameObject().AddComponent<exitoption>())];
        SceneManager.LoadScene(0);
    }

    static void game()
    {
        GameObject player = new GameObject();
        movement move = player.AddComponent<movement>();
        move.rb = player.AddComponent<Rigidbody>();
        move.move = 500f;
        player.AddComponent<collision>().move = move;
        cameraposition cam = new GameObject().AddComponent<cameraposition>();
        cam.player = player.transform;
        cam.offset = new Vector3(0, 2, -5);
        GameObject scripts = new GameObject();
        scripts.AddComponent<manager>();
        clear score = scripts.AddComponent<clear>();
        score.scoretext = new GameObject().AddComponent<Text>();
        score.stopgame = panel(out score.scr, out score.hsc);
        score.pict = new GameObject();
        scripts.AddComponent<groundspawn>().alas = prefab("ground");
        obstaclespawner spawner = new GameObject().AddComponent<obstaclespawner>();
        spawner.transform.position = new Vector3(0, 0, 30);
        spawner.obj = [prefab("obstacle"), prefab("obstacle"), prefab("obstacle"), prefab("obstacle")];
        pausenow pause = scripts.AddComponent<pausenow>();
        pause.pauseui = panel(out pause.sc, out pause.hs);
        pause.pict = score.pict;
    }

    /// <summary>
    /// The panel starts inactive, so scene&lt;Text&gt; skips both of its texts and they are not
    /// printed until a script activates the panel.
    /// </summary>
    static GameObject panel(out Text first, out Text second)
    {
        GameObject g = new GameObject();
        first = g.AddComponent<Text>();
        second = g.AddComponent<Text>();
        g.SetActive(false);
        return g;
    }

    static GameObject prefab(string tag)
    {
        // The template is left inactive so that it is neither printed nor hit, because collisions
        // only look at colliders on active objects. Copies keep the tag, which the tests use to
        // select them.
        GameObject g = new GameObject { tag = tag };
        g.AddComponent<Collider>();
        g.SetActive(false);
        return g;
    }

    // Runs one typed line and tells what is on screen after it.
    public static string type(string line)
    {
        // "left", "ahead" and "right" give index 0, 1 and 2, so the axis becomes -1, 0 or 1. Any
        // other line gives -1 here.
        int axis = Array.IndexOf(new[] { "left", "ahead", "right" }, line);
        // A number runs that many frames and leaves the input as it is. Any other line runs
        // exactly one frame.
        if (!int.TryParse(line, out int frames))
        {
            frames = 1;
            if (axis >= 0)
            {
                Input.horizontal = axis - 1;
            }
            else if (line == "Escape")
            {
                // Engine.frame clears this at its end, so the key counts as pressed for one frame
                // only.
                Input.pressed = KeyCode.Escape;
            }
            else
            {
                // Any other word is called like a button click. The target is the first enabled
                // script, on an active object, whose own type declares a public method of that
                // name. If nothing matches, the frame still runs.
                MonoBehaviour button = Engine.scripts().Find(s => s.GetType().GetMethod(line)?.DeclaringType == s.GetType());
                button?.GetType().GetMethod(line).Invoke(button, null);
            }
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.frame();
        }
        // For example, with a high score of 12, one frame in the menu gives "menu: HIGH SCORE:
        // 12".
        return SceneManager.GetActiveScene().name + ": " + string.Join(" | ", Engine.scene<Text>().Select(t => t.text));
    }
}
