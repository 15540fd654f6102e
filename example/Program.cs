// The start: dotnet run --project example -- SCENE, then commands on standard input (see README).
using System;
using System.Linq;
using UnityEngine;

if (args.Length != 1 || !Scenes.Names.Contains(args[0])) {
	Console.WriteLine("usage: dotnet run --project example -- SCENE, SCENE one of " + string.Join(", ", Scenes.Names));
	return 1;
}
Scenes.Register();
Commands.Load(args[0]);
string line;
while ((line = Console.ReadLine()) != null) {
	Commands.Run(line);
}
PlayerPrefs.Save();
return 0;
