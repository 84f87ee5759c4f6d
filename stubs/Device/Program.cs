// The start: the stand-in device, on this machine's console.
// dotnet run --project stubs/Device [-- WIDTHxHEIGHT [DENSITY]]
using System;
using System.Globalization;

var size = (args.Length > 0 ? args[0] : "800x1280").Split ('x');
var density = args.Length > 1 ? float.Parse (args[1], CultureInfo.InvariantCulture) : 1;
var device = new StandIn.Device (Console.Out, int.Parse (size[0]), int.Parse (size[1]), density);
device.Launch ();
device.Run (Console.In);
