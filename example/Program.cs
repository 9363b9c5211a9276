// Starts the game at scene "Loading" and plays one action a line from standard input until it ends
// or "quit"; the game's log is printed as it comes.
using System;

var game = new Game(Console.WriteLine);
string line;
while (!game.Over && (line = Console.ReadLine()) != null)
{
    var reply = game.Do(line);
    if (reply != null)
        Console.WriteLine(reply);
}
