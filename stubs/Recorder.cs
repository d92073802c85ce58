// Stand-in for the update installer, an outside program that the portal stand-in serves for
// download. The plug-in starts the downloaded file, which has no run bit, so it is a managed
// .exe (Mono starts those by shell execute). It appends its name and arguments to the record
// file ($STUB_RECORD, else /tmp/stub-record.log) and ends.
using System;
using System.IO;

class Recorder
{
    static void Main(string[] args)
    {
        var record = Environment.GetEnvironmentVariable("STUB_RECORD") ?? "/tmp/stub-record.log";
        File.AppendAllText(record, AppDomain.CurrentDomain.FriendlyName + " " + string.Join(" ", args) + "\n");
    }
}
