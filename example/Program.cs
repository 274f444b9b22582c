// The start: plays the round scene, or the runner scene when started with the argument runner,
// from commands typed one a line (wait SECONDS, press NAME, tap N, touch X Y SECONDS).
using System;

var game = new Game(args.Length > 0 ? args[0] : "round");
Console.Write(game.Show());
for (string line; !UnityEngine.Application.quitRequested && (line = Console.ReadLine()) != null;) {
    Console.Write(game.Run(line));
}
