// Does Unity's part. Usage: dotnet run -- SPEED [final]
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// Runs the game scripts without the engine: it builds their objects, sets their private fields by
// reflection, and then calls each script's Update once per tick while the water and player
// positions move. The loop stops only when the scene list holds more than two indices.
const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

var menu = new MainMenu();
menu.PlayGame();

var player = new Transform();
var water = new Transform { position = new Vector2(0, -2) };
var rb = new Rigidbody2D();
MonoBehaviour[] scripts =
{
    Make<Player>(new { groundCheck = player, waterLayer = new LayerMask { water } }),
    Make<WaterLevel>(new { rb, speed = float.Parse(args[0]), waterCheck = water, waterLayer = new LayerMask { player } }),
    Make<NextLevel>(new { playerCheck = new Transform { position = new Vector2(0, 3) }, player = new LayerMask { player }, finalLevel = args.Length > 1 }),
};

while (true)
{
    foreach (var script in scripts)
    {
        // Update is private, so the lookup uses the Private flags.
        script.GetType().GetMethod("Update", Private).Invoke(script, null);
    }
    // The list starts with menu index 0, so this needs two loads after it.
    if (SceneManager.loaded.Count > 2)
    {
        Console.WriteLine(string.Join(" ", SceneManager.loaded));
        menu.QuitGame();
    }
    water.position.y += rb.velocity.y;
    // The player starts at y 0, so three ticks bring it onto NextLevel's check point at y 3.
    player.position.y += 1;
}

// Sets a script's fields, as Unity does when it loads a scene.
static T Make<T>(object fields) where T : new()
{
    var script = new T();
    foreach (var property in fields.GetType().GetProperties())
    {
        // If a property has no private instance field of the same name, GetField returns null and
        // this throws.
        typeof(T).GetField(property.Name, Private).SetValue(script, property.GetValue(fields));
    }
    return script;
}
