// Stand-in for the Evnenix LivePremier video processor (TCP JSON protocol), not the real device.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LivePremierDevice
{
    class Client
    {
        public Socket Socket;
        public readonly object SendLock = new object();
        public readonly List<string[]> Patterns = new List<string[]>();
    }

    static class Program
    {
        const char EndOfFrame = (char)4;
        static readonly JsonSerializerOptions Compact = new JsonSerializerOptions
        {
            WriteIndented = false,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };
        static readonly object StateLock = new object();
        static readonly List<string> Order = new List<string>();
        static readonly Dictionary<string, JsonNode> State = new Dictionary<string, JsonNode>();
        static readonly List<Client> Clients = new List<Client>();

        static int Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : "state.json";
            int port = args.Length > 1 ? int.Parse(args[1]) : 10606;
            if (!File.Exists(file) && !Path.IsPathRooted(file))
                file = Path.Combine(AppContext.BaseDirectory, file);
            if (!File.Exists(file))
            {
                Console.Error.WriteLine("state file not found: " + file);
                return 1;
            }
            var root = JsonNode.Parse(File.ReadAllText(file)).AsObject();
            foreach (var pair in root)
                Store(pair.Key, pair.Value?.DeepClone(), null);

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Say("listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = new Client { Socket = listener.AcceptSocket() };
                lock (StateLock) Clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Say(string line)
        {
            lock (Console.Out) { Console.WriteLine(line); Console.Out.Flush(); }
        }

        static void Serve(Client client)
        {
            var buffer = new StringBuilder();
            var bytes = new byte[8192];
            var decoder = Encoding.UTF8.GetDecoder();
            var chars = new char[8192];
            try
            {
                int n;
                while ((n = client.Socket.Receive(bytes)) > 0)
                {
                    int c = decoder.GetChars(bytes, 0, n, chars, 0);
                    buffer.Append(chars, 0, c);
                    string text = buffer.ToString();
                    int end;
                    while ((end = text.IndexOf(EndOfFrame)) >= 0)
                    {
                        string frame = text.Substring(0, end);
                        text = text.Substring(end + 1);
                        if (!string.IsNullOrWhiteSpace(frame))
                        {
                            Say("<- " + frame.Trim().Replace("\r", " ").Replace("\n", " "));
                            Handle(client, frame);
                        }
                    }
                    buffer.Clear().Append(text);
                }
            }
            catch (Exception) { }
            lock (StateLock) Clients.Remove(client);
            try { client.Socket.Close(); } catch (Exception) { }
        }

        static void Handle(Client client, string frame)
        {
            JsonObject request;
            try { request = JsonNode.Parse(frame) as JsonObject; }
            catch (Exception) { request = null; }
            if (request == null) { SendError(client, "BAD_REQUEST", "Not a JSON object"); return; }

            string op = (request["op"] as JsonValue)?.TryGetValue(out string o) == true ? o : null;
            string path = (request["path"] as JsonValue)?.TryGetValue(out string p) == true ? p : null;
            if (op != "get" && op != "replace") { SendError(client, "BAD_REQUEST", "Missing or unknown op"); return; }
            if (string.IsNullOrEmpty(path)) { SendError(client, "BAD_REQUEST", "Missing path"); return; }

            if (op == "get")
            {
                JsonNode value;
                bool found;
                lock (StateLock) found = Lookup(path, out value);
                if (found) SendReplace(client, path, value);
                else SendError(client, "NOT_FOUND", "Path not found: " + path);
            }
            else if (path == "Subscriptions/add")
            {
                lock (StateLock)
                {
                    if (request["value"] is JsonArray list)
                        foreach (var item in list)
                            if (item is JsonValue v && v.TryGetValue(out string pattern))
                                client.Patterns.Add(pattern.Split('/'));
                }
                SendReplace(client, path, JsonValue.Create(true));
            }
            else
            {
                var changes = new List<KeyValuePair<string, JsonNode>>();
                List<Client> targets;
                lock (StateLock)
                {
                    Store(path, request["value"]?.DeepClone(), changes);
                    targets = new List<Client>(Clients);
                }
                foreach (var change in changes)
                    foreach (var target in targets)
                    {
                        bool subscribed;
                        lock (StateLock) subscribed = target.Patterns.Any(pt => Matches(pt, change.Key));
                        if (subscribed) SendReplace(target, change.Key, change.Value);
                    }
            }
        }

        // Stores a value at path (an object becomes leaves under path); records changed leaves.
        static void Store(string path, JsonNode value, List<KeyValuePair<string, JsonNode>> changes)
        {
            if (value is JsonObject obj)
            {
                foreach (var pair in obj)
                    Store(path + "/" + pair.Key, pair.Value?.DeepClone(), changes);
                return;
            }
            if (State.TryGetValue(path, out var old) && JsonNode.DeepEquals(old, value))
                return;
            if (!State.ContainsKey(path)) Order.Add(path);
            State[path] = value;
            changes?.Add(new KeyValuePair<string, JsonNode>(path, value));
        }

        // A leaf gives its value; a node gives the object built from the leaves under it.
        static bool Lookup(string path, out JsonNode value)
        {
            if (State.TryGetValue(path, out value))
            {
                value = value?.DeepClone();
                return true;
            }
            var result = new JsonObject();
            bool any = false;
            string prefix = path + "/";
            foreach (string leaf in Order)
            {
                if (!leaf.StartsWith(prefix, StringComparison.Ordinal)) continue;
                string[] parts = leaf.Substring(prefix.Length).Split('/');
                JsonObject node = result;
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    if (node[parts[i]] is not JsonObject next)
                    {
                        next = new JsonObject();
                        node[parts[i]] = next;
                    }
                    node = next;
                }
                node[parts[^1]] = State[leaf]?.DeepClone();
                any = true;
            }
            value = result;
            return any;
        }

        static bool Matches(string[] pattern, string leaf)
        {
            string[] parts = leaf.Split('/');
            if (parts.Length < pattern.Length) return false; // a pattern covers its leaf and the leaves under it
            for (int i = 0; i < pattern.Length; i++)
                if (pattern[i] != "*" && pattern[i] != parts[i]) return false;
            return true;
        }

        static void SendReplace(Client client, string path, JsonNode value)
        {
            string json = value == null ? "null" : value.ToJsonString(Compact);
            Send(client, "{\"op\":\"replace\",\"path\":\"" + path + "\",\"value\":" + json + "}");
        }

        static void SendError(Client client, string code, string message)
        {
            var error = new JsonObject
            {
                ["error"] = new JsonObject { ["code"] = code, ["message"] = message.Replace(EndOfFrame, ' ') }
            };
            Send(client, error.ToJsonString(Compact));
        }

        static void Send(Client client, string frame)
        {
            byte[] data = Encoding.UTF8.GetBytes(frame + EndOfFrame);
            lock (client.SendLock)
            {
                try { client.Socket.Send(data); }
                catch (Exception) { }
            }
        }
    }
}
