// The host: Unity is not here, so this loads the scenes and plays typed commands, one a line.
using System;

Scenes.Register();
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    Console.WriteLine(Host.Run(line));
}
