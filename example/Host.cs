/*
 * Reads standard input line by line and turns the first space-separated word into the matching
 * plug-in call, printing panel slot 22 and sound slot 113 after each elapse.
 */
#:project ../src/AtsPlugin.csproj
// Stands in for the train simulator: hands the plug-in one call a line of standard input.
using System;
using BlocklyAts;

var plugin = new AtsPlugin();
// The panel and sound arrays are shared by every elapse call, so a slot keeps its last value.
var panel = new int[256];
var sound = new int[256];
string? line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    // A word that matches no case, including an empty line, is skipped.
    switch (words[0])
    {
        case "load":
            plugin.Load();
            break;
        case "beacon":
            plugin.SetBeaconData(int.Parse(words[1]), 0, 0, 0);
            break;
        case "elapse":
            // For example, "elapse 1000 42.5" passes 1000 and 42.5.
            plugin.Elapse(int.Parse(words[1]), double.Parse(words[2]), panel, sound);
            Console.WriteLine($"lamp {panel[22]} sound {sound[113]}");
            break;
        case "dooropen":
            plugin.DoorOpen();
            break;
        case "doorclose":
            plugin.DoorClose();
            break;
    }
}
