// The device's console: launches the app on a data folder and loops over standard input.
using System;

var device = new Android.Device(Console.Out);
device.Launch(args.Length > 0 ? args[0] : "data");
string line;
while (device.Running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
	device.Input(line);
