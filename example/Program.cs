// The start: loads the scene named (splash if none), then reads commands from standard input, one a
// line, until the input ends. The README lists the commands.
using System;

Scenes.Start(args.Length > 0 ? args[0] : "splash");
for (string line; (line = Console.ReadLine()) != null;)
{
    Commands.Run(line);
}
