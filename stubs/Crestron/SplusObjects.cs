// Stand-in for the Crestron SIMPL+ runtime (Crestron.Logos.SplusObjects): not Crestron's code, only the members the
// compiled modules call, written from their callers. The SIMPL program's part (parameters, inputs, output changes)
// is the small host-facing surface at the end of SplusObject, shared by the host example and the tests.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusLibrary { internal class Namespace { } }

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    /// <summary>A mutable string holding at most the length given to its constructor; compared by value.</summary>
    public class CrestronString
    {
        protected string text = "";
        protected readonly int maxLength;

        public CrestronString(int maxLength, SplusObject owner) { this.maxLength = maxLength; }
        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) : this(maxLength, owner) { }
        public CrestronString(string value) : this(ushort.MaxValue, null) { UpdateValue(value); }

        public virtual void UpdateValue(string value)
        {
            value = value ?? "";
            text = value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        public override string ToString() { return text; }
        public static implicit operator string(CrestronString s) { return (object)s == null ? "" : s.text; }
        public static implicit operator CrestronString(string s) { return new CrestronString(s); }
        public static CrestronString operator +(CrestronString a, CrestronString b) { return new CrestronString((string)a + (string)b); }
        public static bool operator ==(CrestronString a, CrestronString b) { return (string)a == (string)b; }
        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CrestronString && this == (CrestronString)obj; }
        public override int GetHashCode() { return text.GetHashCode(); }
    }

    public delegate object InputChangeHandler(object EventInfo);

    public class InputChangeHandlerWrapper
    {
        public readonly InputChangeHandler Handler;
        public InputChangeHandlerWrapper(InputChangeHandler handler, bool isSynchronous) { Handler = handler; }
    }

    /// <summary>The handlers of one input event; each runs on a background thread of its own.</summary>
    public class InputEventList : List<InputChangeHandlerWrapper>
    {
        internal void Fire(SignalEventArgs args)
        {
            foreach (InputChangeHandlerWrapper w in ToArray())
                new Thread(() => w.Handler(args)) { IsBackground = true }.Start();
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly uint Number, ArrayStart;
        public SignalEventArgs(uint number, uint arrayStart) { Number = number; ArrayStart = arrayStart; }
    }

    public class DigitalInput
    {
        public readonly uint Number, ArrayStart;
        public ushort Value { get; private set; }
        public readonly InputEventList OnDigitalPush = new InputEventList(), OnDigitalRelease = new InputEventList(), OnDigitalChange = new InputEventList();
        public DigitalInput(uint number, SplusObject owner) : this(number, number, owner) { }
        public DigitalInput(uint number, uint arrayStart, SplusObject owner) { Number = number; ArrayStart = arrayStart; }

        internal void Drive(ushort value)
        {
            value = (ushort)(value != 0 ? 1 : 0);
            if (value == Value) return;
            Value = value;
            SignalEventArgs args = new SignalEventArgs(Number, ArrayStart);
            (value == 1 ? OnDigitalPush : OnDigitalRelease).Fire(args);
            OnDigitalChange.Fire(args);
        }
    }

    public class AnalogInput
    {
        public readonly uint Number, ArrayStart;
        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }
        public readonly InputEventList OnAnalogChange = new InputEventList();
        public AnalogInput(uint number, SplusObject owner) : this(number, number, owner) { }
        public AnalogInput(uint number, uint arrayStart, SplusObject owner) { Number = number; ArrayStart = arrayStart; }

        internal void Drive(ushort value)
        {
            UshortValue = value;
            OnAnalogChange.Fire(new SignalEventArgs(Number, ArrayStart));
        }
    }

    public class StringInput : CrestronString
    {
        public readonly uint Number, ArrayStart;
        public readonly InputEventList OnSerialChange = new InputEventList();
        public StringInput(uint number, int maxLength, SplusObject owner) : this(number, number, maxLength, owner) { }
        public StringInput(uint number, uint arrayStart, int maxLength, SplusObject owner) : base(maxLength, owner) { Number = number; ArrayStart = arrayStart; }

        internal void Drive(string value)
        {
            UpdateValue(value);
            OnSerialChange.Fire(new SignalEventArgs(Number, ArrayStart));
        }
    }

    public class DigitalOutput
    {
        private readonly SplusObject owner;
        private ushort value;
        public readonly uint Number;
        public DigitalOutput(uint number, SplusObject owner) { Number = number; this.owner = owner; }
        public ushort Value
        {
            get { return value; }
            set
            {
                ushort v = (ushort)(value != 0 ? 1 : 0);
                if (v == this.value) return;
                this.value = v;
                owner.OutputChanged(true, Number, v.ToString());
            }
        }
    }

    public class AnalogOutput
    {
        private readonly SplusObject owner;
        private ushort value;
        public readonly uint Number;
        public AnalogOutput(uint number, SplusObject owner) { Number = number; this.owner = owner; }
        public ushort UshortValue { get { return Value; } }
        public ushort Value
        {
            get { return value; }
            set
            {
                if (value == this.value) return;
                this.value = value;
                owner.OutputChanged(false, Number, value.ToString());
            }
        }
    }

    public class StringOutput : CrestronString
    {
        private readonly SplusObject owner;
        public readonly uint Number;
        public StringOutput(uint number, SplusObject owner) : base(ushort.MaxValue, owner) { Number = number; this.owner = owner; }
        public override void UpdateValue(string value)
        {
            base.UpdateValue(value);
            owner.OutputChanged(false, Number, text);
        }
    }

    public class UShortParameter
    {
        public readonly uint Number;
        public ushort Value { get; set; }
        public UShortParameter(uint number, SplusObject owner) { Number = number; }
    }

    public class StringParameter : CrestronString
    {
        public readonly uint Number;
        public StringParameter(uint number, SplusObject owner) : base(255, owner) { Number = number; }
    }

    /// <summary>An array of signals, indexed from 1 as in SIMPL+.</summary>
    public class InOutArray<T>
    {
        private readonly T[] items;
        public InOutArray(int size, SplusObject owner) { items = new T[size + 1]; }
        public T this[long index] { get { return items[index]; } set { items[index] = value; } }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        public SplusObject Owner { get; private set; }
        public SplusStructureBase(SplusObject caller) { Owner = caller; }
        public SplusStructureBase(SplusObject caller, bool isStructureVolatile) : this(caller) { }
        public void PopulateCustomAttributeList(bool isNVRAM) { }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    /// <summary>A pending named wait: runs its function once, later, on a thread of its own, unless cancelled.</summary>
    public class Wait
    {
        internal readonly ManualResetEvent cancelled = new ManualResetEvent(false);
        internal readonly string name;
        internal readonly SplusObject owner;
        internal Wait(string name, SplusObject owner) { this.name = name; this.owner = owner; }
        public void RemoveFromList() { owner.removeWait(this); }
    }

    /// <summary>The processor's host-name resolution; the modules only hand it on.</summary>
    public class SocketInfo
    {
        public SocketInfo(int id, SplusObject owner) { }
        public bool ResolveHostName { get { return true; } }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    public static class Functions
    {
        private static readonly System.Random random = new System.Random();

        public static int Atoi(CrestronString source)
        {
            string s = source, digits = "";
            int i = 0;
            while (i < s.Length && !char.IsDigit(s[i])) i++;
            while (i < s.Length && char.IsDigit(s[i]) && digits.Length < 9) digits += s[i++];
            return digits.Length == 0 ? 0 : int.Parse(digits);
        }
        public static int Find(CrestronString toFind, CrestronString source) { return ((string)source).IndexOf(toFind, StringComparison.Ordinal) + 1; }
        public static int FindNoCase(CrestronString toFind, CrestronString source) { return ((string)source).IndexOf(toFind, StringComparison.OrdinalIgnoreCase) + 1; }
        public static CrestronString Mid(CrestronString source, int start, int length)
        {
            string s = source;
            if (start < 1 || start > s.Length) return "";
            return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
        }
        public static string ItoA(int value) { return value.ToString(); }
        public static int Length(CrestronString s) { return ((string)s).Length; }
        public static ushort LowWord(uint value) { return (ushort)(value & 0xFFFF); }
        public static ushort Not(long value) { return (ushort)(value == 0 ? 1 : 0); }
        public static ushort BoolToInt(bool value) { return (ushort)(value ? 1 : 0); }
        public static bool TestForTrue(long value) { return value != 0; }
        public static ushort Random(int low, int high) { lock (random) return (ushort)random.Next(low, high + 1); }
        public static void Delay(int hundredths) { Thread.Sleep(hundredths * 10); }
        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return (int)(args.Number - args.ArrayStart + 1); }
    }

    /// <summary>The base of every compiled SIMPL+ module.</summary>
    public abstract class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        private readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        public SplusStructureBase NVRAM { get; set; }
        public CrestronStringEncoding Encoding { get; private set; }
        public string InstanceName { get; private set; }

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) { this.InstanceName = InstanceName; Encoding = nEncodingType; }

        public abstract object FunctionMain(object obj);
        public abstract void LogosSplusInitialize();
        public virtual void LogosSimplSharpInitialize() { }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }
        /// <summary>
        /// This returns at once in this stub, so a module never waits here. In SIMPL+,
        /// WaitForInitializationComplete suspends the caller until the program's initialization is
        /// complete.
        /// </summary>
        protected void WaitForInitializationComplete() { }
        protected void ObjectFinallyHandler() { }
        protected void ObjectFinallyHandler(SignalEventArgs args) { }
        protected void ObjectCatchHandler(Exception e) { CrestronConsole.PrintLine("{0}: exception: {1}", InstanceName, e); }

        protected void CreateWait(string name, int hundredths, WaitFunction fn)
        {
            Wait wait = new Wait(name, this);
            lock (waits)
            {
                if (waits.ContainsKey(name)) return;
                waits[name] = wait;
            }
            new Thread(() => { if (!wait.cancelled.WaitOne(hundredths * 10)) fn(wait); }) { IsBackground = true }.Start();
        }

        protected void CancelWait(string name)
        {
            Wait wait;
            lock (waits)
            {
                if (!waits.TryGetValue(name, out wait)) return;
                waits.Remove(name);
            }
            wait.cancelled.Set();
        }

        internal void removeWait(Wait wait)
        {
            lock (waits) if (waits.TryGetValue(wait.name, out Wait w) && w == wait) waits.Remove(wait.name);
        }

        protected void MakeString(CrestronString dest, string format, params object[] args) { dest.UpdateValue(string.Format(format, args)); }
        protected void Trace(string format, params object[] args) { CrestronConsole.PrintLine(string.Format(format, args).TrimEnd('\r', '\n')); }
        public static int Mod(int a, int b) { return a % b; }

        // ---- host-facing surface: what the SIMPL program does with a module ----

        /// <summary>Told of every output change: digital (true) or analog/serial (false) output number, new value.</summary>
        public Action<bool, uint, string> OnOutputChange { get; set; }

        internal void OutputChanged(bool digital, uint number, string value)
        {
            if (OnOutputChange != null) OnOutputChange(digital, number, value);
        }

        public void SetParameter(uint number, string value)
        {
            object p = m_ParameterList[number];
            if (p is UShortParameter) ((UShortParameter)p).Value = ushort.Parse(value);
            else ((StringParameter)p).UpdateValue(value);
        }

        public void DriveDigital(uint number, ushort value) { m_DigitalInputList[number].Drive(value); }

        public void DriveAnalog(uint number, ushort value) { m_AnalogInputList[number].Drive(value); }

        public void DriveSerial(uint number, string value) { m_StringInputList[number].Drive(value); }
    }
}
