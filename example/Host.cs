// The SIMPL program's part, as a Crestron processor would play it: creates the module instances with their
// parameters, drives their inputs from typed commands, and prints each output change. Signal names are the modules'
// own, read from their signal constants (NAME__DigitalInput__ and so on).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Crestron.Logos.SplusObjects;

namespace LivePremierExample
{
    public class Module
    {
        public readonly string Instance;
        public readonly SplusObject Object;
        // signal kind ("DigitalInput", "AnalogSerialInput", "DigitalOutput", "AnalogSerialOutput", "Parameter")
        // -> signal name -> first number
        private readonly Dictionary<string, Dictionary<string, uint>> signals = new Dictionary<string, Dictionary<string, uint>>();
        private readonly HashSet<string> arrays = new HashSet<string>();

        public Module(string instance, SplusObject module)
        {
            Instance = instance;
            Object = module;
            foreach (FieldInfo f in module.GetType().GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                string[] parts = f.Name.Split(new[] { "__" }, StringSplitOptions.None);
                if (!f.IsLiteral || parts.Length != 3 || parts[2] != "") continue;
                if (!signals.ContainsKey(parts[1])) signals[parts[1]] = new Dictionary<string, uint>();
                signals[parts[1]][parts[0]] = (uint)f.GetValue(null);
                FieldInfo field = module.GetType().GetField(parts[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                    arrays.Add(parts[0]);
            }
        }

        /// <summary>The number of SIGNAL or SIGNAL[i] among the signals of that kind.</summary>
        public uint Number(string kind, string signal)
        {
            string asked = signal;
            int index = 1, open = signal.IndexOf('[');
            if (open > 0)
            {
                index = int.Parse(signal.Substring(open + 1).TrimEnd(']'));
                signal = signal.Substring(0, open);
            }
            uint first;
            if (!signals.TryGetValue(kind, out Dictionary<string, uint> names) || !names.TryGetValue(signal, out first)
                || index < 1 || Name(kind, (uint)(first + index - 1)) != (open > 0 || arrays.Contains(signal) ? signal + "[" + index + "]" : signal))
                throw new ArgumentException("no " + kind + " " + asked + " in " + Instance);
            return (uint)(first + index - 1);
        }

        /// <summary>The name (SIGNAL or SIGNAL[i]) of an output number.</summary>
        public string Name(string kind, uint number)
        {
            KeyValuePair<string, uint> s = signals[kind].Where(p => p.Value <= number).OrderBy(p => p.Value).Last();
            return arrays.Contains(s.Key) ? s.Key + "[" + (number - s.Value + 1) + "]" : s.Key;
        }
    }

    public class Host
    {
        public readonly Dictionary<string, Module> Modules = new Dictionary<string, Module>();
        private readonly object printLock = new object();

        /// <summary>Told of each output change as ("INSTANCE.SIGNAL[i]", value).</summary>
        public event Action<string, string> OutputChanged;

        public Host() { OutputChanged += (name, value) => { lock (printLock) Console.WriteLine(name + " = " + value); }; }

        /// <summary>One line of a program file: INSTANCE CLASS [PARAM=VALUE ...].</summary>
        public Module Load(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Type type = typeof(libEvnenix.EvnenixInterface).Assembly.GetTypes().Single(t => t.Name == words[1]);
            SplusObject obj = (SplusObject)Activator.CreateInstance(type, words[0], words[0], CrestronStringEncoding.eEncodingASCII);
            Module module = new Module(words[0], obj);
            obj.OnOutputChange = (digital, number, value) =>
            {
                string name = module.Name(digital ? "DigitalOutput" : "AnalogSerialOutput", number);
                OutputChanged(module.Instance + "." + name, value);
            };
            obj.LogosSplusInitialize();
            foreach (string parameter in words.Skip(2))
            {
                int eq = parameter.IndexOf('=');
                obj.SetParameter(module.Number("Parameter", parameter.Substring(0, eq)), parameter.Substring(eq + 1));
            }
            obj.FunctionMain(null);
            Modules[words[0]] = module;
            return module;
        }

        /// <summary>A program file: one instance a line; blank lines and # comments are skipped.</summary>
        public void LoadProgram(string file)
        {
            foreach (string line in File.ReadAllLines(file))
                if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) Load(line);
        }

        /// <summary>One typed command: push|release|pulse INSTANCE SIGNAL[i], analog INSTANCE SIGNAL[i] N, serial INSTANCE SIGNAL[i] TEXT.</summary>
        public void Execute(string command)
        {
            string[] words = command.Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
            Module module = Modules[words[1]];
            switch (words[0])
            {
                case "push": module.Object.DriveDigital(module.Number("DigitalInput", words[2]), 1); break;
                case "release": module.Object.DriveDigital(module.Number("DigitalInput", words[2]), 0); break;
                case "pulse":
                    module.Object.DriveDigital(module.Number("DigitalInput", words[2]), 1);
                    module.Object.DriveDigital(module.Number("DigitalInput", words[2]), 0);
                    break;
                case "analog": module.Object.DriveAnalog(module.Number("AnalogSerialInput", words[2]), ushort.Parse(words[3])); break;
                case "serial": module.Object.DriveSerial(module.Number("AnalogSerialInput", words[2]), words.Length > 3 ? words[3] : ""); break;
                default: throw new ArgumentException("unknown command " + words[0]);
            }
        }
    }
}
