// The example app: it does the host app's part, reading one command a line and making the one call that the command names.
using System;
using System.Linq;
using BraveVio;
using GalriNixRuntimeComponent;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            string line;
            // The loop runs until end of input, when ReadLine returns null.
            while ((line = Console.ReadLine()) != null)
            {
                // Runs of spaces count as one separator, so a blank or all-space line gives no
                // words and is skipped.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                GalriNixTracker tracker = GalriNixTracker.GetGalriNixTracker();
                switch (words[0])
                {
                    case "init":
                        // Commands index their arguments directly, so a command with too few words
                        // throws IndexOutOfRangeException, which nothing here catches, and the
                        // program ends.
                        GalriNixRC.init(words[1], words[2]);
                        break;
                    case "start":
                        GalriNixRC.onStartSession(words[1]);
                        break;
                    case "event":
                        // A missing third or fourth word is passed as an empty string, because
                        // ElementAtOrDefault returns null past the end.
                        GalriNixRC.sendTrackingWithEvent(words[1], words.ElementAtOrDefault(2) ?? "", words.ElementAtOrDefault(3) ?? "");
                        break;
                    case "props":
                        // Each word after the event name splits at its first '=' only, so "props
                        // buy item=7 note=a=b" sends item as 7 and note as a=b; a word without '='
                        // or a repeated key throws.
                        GalriNixRC.sendTrackingWithEvent(words[1], words.Skip(2).Select(pair => pair.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]));
                        break;
                    case "purchase":
                        // Only three arguments come from the line; the last three are always
                        // empty.
                        GalriNixRC.validateAndTrackInApp(words[1], words[2], words[3], "", "", "");
                        break;
                    case "conversion":
                        Console.WriteLine(GalriNixRC.getConversionDataSync());
                        break;
                    case "launch":
                        tracker.TrackAppLaunchAsync(status => Console.WriteLine(status));
                        break;
                    case "stop":
                        // With an argument the flag is set, and bool.Parse accepts true or false
                        // in any case and throws on anything else; without one the current value
                        // is printed.
                        if (words.Length > 1)
                        {
                            tracker.isStopTracking(bool.Parse(words[1]));
                        }
                        else
                        {
                            Console.WriteLine(tracker.isStopTracking());
                        }
                        break;
                    case "uid":
                        Console.WriteLine(tracker.GetGalriNixUID());
                        break;
                    case "campaign":
                        // Blocks the loop until the campaign id is ready.
                        Console.WriteLine(tracker.GetCampaignId().GetAwaiter().GetResult());
                        break;
                    default:
                        Console.WriteLine("unknown command: " + words[0]);
                        break;
                }
            }
        }
    }
}
