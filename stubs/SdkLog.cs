// Stand-in record shared by the SDK stand-ins: every call the scripts make to an SDK is appended
// here as "Class.method(arg, arg)" and printed. The stand-ins answer their queries from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public static class SdkLog
{
    public static readonly List<string> Calls = new List<string>();

    public static void Add(string call, params object[] args)
    {
        string line = call + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
        Calls.Add(line);
        Console.WriteLine(line);
    }

    /// <summary>True when a call starting with `on` came after every call starting with one of `offs`.</summary>
    public static bool Latest(string on, params string[] offs)
    {
        int last = Calls.FindLastIndex(c => c.StartsWith(on + "("));
        return last >= 0 && offs.All(off => Calls.FindLastIndex(c => c.StartsWith(off + "(")) < last);
    }
}
