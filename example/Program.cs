// Host example: dotnet run --project example -- PROGRAMFILE, then typed commands, one a line.
using System;
using System.IO;
using LivePremierExample;

Host host = new Host();
host.LoadProgram(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "program.txt"));
string command;
while ((command = Console.ReadLine()) != null)
{
    if (command.Trim().Length == 0) continue;
    try { host.Execute(command); }
    catch (Exception e) { Console.WriteLine("error: " + command.Trim() + ": " + e.Message); }
}
