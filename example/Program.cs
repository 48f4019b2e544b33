// The start: does the engine's part for the shop screen. It builds the objects of the shop's scene,
// wires the scene's buttons, calls Start, then reads one button name a line from standard input,
// clicks it, calls Update and prints the screen, until the input ends or a scene is loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class ShopScene
{
    private record SceneButton(string name, Button button, Canvas canvas, Action click);

    public readonly inappurchase shop;
    private readonly List<SceneButton> buttons = new List<SceneButton>();

    /// <summary>
    /// Builds the screen as the shop's scene holds it and calls Start.
    /// </summary>
    public ShopScene()
    {
        Application.loadedLevelName = null;
        shop = new GameObject().AddComponent<inappurchase>();
        shop.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
        shop.sound_touch = new AudioClip();
        shop.bikes = new GameObject[8];
        for (int i = 0; i < shop.bikes.Length; i++)
            shop.bikes[i] = new GameObject();
        shop.prices = new GameObject();
        shop.score = new GameObject().AddComponent<Text>();
        shop.carprice = new GameObject().AddComponent<Text>();
        shop.maincanvas = new GameObject().AddComponent<Canvas>();
        shop.buycar = new GameObject().AddComponent<Canvas>();
        shop.notEnoughscr = new GameObject().AddComponent<Canvas>();
        shop.buy = new GameObject().AddComponent<Button>();
        shop.play = new GameObject().AddComponent<Button>();

        Wire("next", new GameObject().AddComponent<Button>(), shop.maincanvas, shop.nextteam);
        Wire("back", new GameObject().AddComponent<Button>(), shop.maincanvas, shop.backteam);
        Wire("buy", shop.buy, shop.maincanvas, shop.bikeselect);
        Wire("play", shop.play, shop.maincanvas, shop.playlevel);
        Wire("yes", new GameObject().AddComponent<Button>(), shop.buycar, shop.BUYCAR);
        Wire("no", new GameObject().AddComponent<Button>(), shop.buycar, shop.DNTBUYCAR);
        Wire("ok", new GameObject().AddComponent<Button>(), shop.notEnoughscr, shop.OK);
        Wire("video", new GameObject().AddComponent<Button>(), shop.notEnoughscr, shop.watchVideo);
        Call("Start");
    }

    private void Wire(string name, Button button, Canvas canvas, Action click)
    {
        buttons.Add(new SceneButton(name, button, canvas, click));
    }

    // Start and Update are private: the engine calls them by name.
    private void Call(string method)
    {
        typeof(inappurchase).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(shop, null);
    }

    private static bool Shown(SceneButton button)
    {
        return button.canvas.enabled && button.button.gameObject.activeSelf;
    }

    /// <summary>
    /// One frame: clicks the named button when it is shown ("escape" holds that key instead), calls
    /// Update and returns the screen.
    /// </summary>
    public string Handle(string line)
    {
        SceneButton button = buttons.Find(b => b.name == line);
        if (line == "escape")
            Input.heldKey = line;
        else if (button != null && Shown(button))
            button.click();
        else
            Console.WriteLine("No button '" + line + "' is shown");
        Call("Update");
        Input.heldKey = null;
        return Screen();
    }

    /// <summary>
    /// The screen on one line: the shown vehicle, the score, the price while it is shown, and the
    /// buttons shown.
    /// </summary>
    public string Screen()
    {
        string screen = "vehicle " + inappurchase.count + " | score " + shop.score.text;
        if (shop.prices.activeSelf)
            screen += " | price " + shop.carprice.text;
        return screen + " | buttons: " + string.Join(" ", buttons.Where(Shown).Select(b => b.name));
    }

    public static void Main()
    {
        ShopScene scene = new ShopScene();
        Console.WriteLine(scene.Screen());
        string line;
        while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null)
            Console.WriteLine(scene.Handle(line.Trim()));
    }
}
