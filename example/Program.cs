// Host example: dotnet run --project example -- PROGRAMFILE, then typed commands, one a line.
using System;
using System.IO;
using LivePremierExample;

Host host = new Host();
foreach (string line in File.ReadAllLines(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "program.txt")))
    if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) host.Load(line);
string command;
while ((command = Console.ReadLine()) != null)
{
    if (command.Trim().Length == 0) continue;
    try { host.Execute(command); }
    catch (Exception e) { Console.WriteLine("error: " + e.Message); }
}
