// Stand-in for Unity's Debug/ILogger, Application, PlayerPrefs (kept for real in a JSON file
// under Application.persistentDataPath), JsonUtility (serialized fields, via System.Text.Json
// nodes) and UnityEngine.SceneManagement (the active scene's name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public enum LogType
    {
        /// <summary>
        /// Unity's LogType also has Assert = 1 between Error and Warning; this stub leaves it out,
        /// so the values jump from 0 to 2.
        /// </summary>
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public interface ILogger
    {
        LogType filterLogType { get; set; }
        bool IsLogTypeAllowed(LogType logType);
    }

    public class Logger : ILogger
    {
        public LogType filterLogType { get; set; } = LogType.Log;

        public bool IsLogTypeAllowed(LogType logType)
        {
            if (logType == LogType.Exception)
            {
                return true;
            }
            if (filterLogType == LogType.Exception)
            {
                return true;
            }
            return logType <= filterLogType;
        }
    }

    /// <summary>Prints to the console when unityLogger.filterLogType allows the message's type.</summary>
    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();

        private static void Write(LogType type, object message)
        {
            if (!unityLogger.IsLogTypeAllowed(type))
            {
                return;
            }
            string text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log)
            {
                Console.WriteLine(text);
            }
            else
            {
                Console.Error.WriteLine(type + ": " + text);
            }
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        /// <summary>
        /// LogError and LogException are internal in this stub, whereas Unity's Debug exposes both
        /// as public methods.
        /// </summary>
        internal static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        internal static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }
    }

    public static class Application
    {
        private static string dataPath;

        /// <summary>
        /// Host may set it. Default: the FARMMERGE_DATA environment variable, else
        /// Path.GetTempPath()/FarmMerge.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                if (string.IsNullOrEmpty(dataPath))
                {
                    string env = Environment.GetEnvironmentVariable("FARMMERGE_DATA");
                    dataPath = string.IsNullOrEmpty(env) ? Path.Combine(Path.GetTempPath(), "FarmMerge") : env;
                }
                return dataPath;
            }
            // The setter exists only in this stub; in Unity persistentDataPath is read-only and
            // chosen by the platform.
            set { dataPath = value; }
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.json under Application.persistentDataPath: read on first use (and again
    /// when that path changes), written by Save; DeleteAll clears memory and the file.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private static string loadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static void EnsureLoaded()
        {
            string path = FilePath;
            if (loadedFrom == path)
            {
                return;
            }
            loadedFrom = path;
            values.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                JsonObject root = JsonNode.Parse(File.ReadAllText(path)) as JsonObject;
                if (root == null)
                {
                    return;
                }
                if (root["ints"] is JsonObject ints)
                {
                    foreach (KeyValuePair<string, JsonNode> pair in ints)
                    {
                        values[pair.Key] = pair.Value.GetValue<int>();
                    }
                }
                if (root["floats"] is JsonObject floats)
                {
                    foreach (KeyValuePair<string, JsonNode> pair in floats)
                    {
                        values[pair.Key] = pair.Value.GetValue<float>();
                    }
                }
                if (root["strings"] is JsonObject strings)
                {
                    foreach (KeyValuePair<string, JsonNode> pair in strings)
                    {
                        values[pair.Key] = pair.Value.GetValue<string>();
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("PlayerPrefs file unreadable: " + e.Message);
            }
        }

        public static void SetInt(string key, int value)
        {
            EnsureLoaded();
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            EnsureLoaded();
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            EnsureLoaded();
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            EnsureLoaded();
            values[key] = value ?? "";
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        /// <summary>
        /// This overload is internal here, while Unity's GetString(key, defaultValue) is public.
        /// </summary>
        internal static string GetString(string key, string defaultValue)
        {
            EnsureLoaded();
            return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            EnsureLoaded();
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            EnsureLoaded();
            values.Clear();
            try
            {
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Only this call writes the file here; Unity also writes PlayerPrefs to disk on its own
        /// when the application quits.
        /// </summary>
        public static void Save()
        {
            EnsureLoaded();
            JsonObject ints = new JsonObject();
            JsonObject floats = new JsonObject();
            JsonObject strings = new JsonObject();
            foreach (KeyValuePair<string, object> pair in values)
            {
                switch (pair.Value)
                {
                    case int i:
                        ints[pair.Key] = i;
                        break;
                    case float f:
                        floats[pair.Key] = f;
                        break;
                    case string s:
                        strings[pair.Key] = s;
                        break;
                }
            }
            JsonObject root = new JsonObject { ["ints"] = ints, ["floats"] = floats, ["strings"] = strings };
            Directory.CreateDirectory(Application.persistentDataPath);
            string tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, FilePath, true);
        }
    }

    /// <summary>Public and [SerializeField] fields; nested [Serializable] classes, arrays and lists.</summary>
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        internal static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            JsonNode node = JsonNode.Parse(json);
            if (!(node is JsonObject o))
            {
                throw new ArgumentException("JSON must represent an object type.");
            }
            object target = Activator.CreateInstance(type, true);
            return ReadInto(target, o, 0);
        }

        private static FieldInfo[] Fields(Type t)
        {
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type cur = t; cur != null && cur != typeof(object) && cur != typeof(ValueType); cur = cur.BaseType)
            {
                int insertAt = 0;
                foreach (FieldInfo f in cur.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly)
                    {
                        continue;
                    }
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                    {
                        list.Insert(insertAt++, f);
                    }
                }
            }
            return list.ToArray();
        }

        private static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        private static object ReadInto(object target, JsonObject o, int depth)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                if (!o.TryGetPropertyValue(f.Name, out JsonNode n) || n == null)
                {
                    continue;
                }
                try
                {
                    object v = Read(n, f.FieldType, f.GetValue(target), depth + 1);
                    f.SetValue(target, v);
                }
                catch (Exception)
                {
                    // a value of the wrong shape leaves the field as it is
                }
            }
            return target;
        }

        private static object Read(JsonNode n, Type type, object existing, int depth)
        {
            if (type == typeof(string))
            {
                return n.GetValue<JsonElement>().ValueKind == JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();
            }
            if (type == typeof(bool))
            {
                JsonElement e = n.GetValue<JsonElement>();
                return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, n.GetValue<JsonElement>().GetInt64());
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(n.GetValue<JsonElement>().GetDouble(), type, CultureInfo.InvariantCulture);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return existing;
            }
            if (type.IsArray || IsList(type))
            {
                Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                if (n is JsonArray arr)
                {
                    foreach (JsonNode item in arr)
                    {
                        items.Add(item == null ? Default(et) : Read(item, et, null, depth + 1));
                    }
                }
                if (!type.IsArray)
                {
                    return items;
                }
                Array a = Array.CreateInstance(et, items.Count);
                items.CopyTo(a, 0);
                return a;
            }
            if (n is JsonObject obj)
            {
                object target = existing ?? Activator.CreateInstance(type, true);
                target = ReadInto(target, obj, depth + 1);
                return target;
            }
            return existing;
        }

        private static object Default(Type t) => t.IsValueType ? Activator.CreateInstance(t) : null;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Keeps the active scene's name.</summary>
    public static class SceneManager
    {
        /// <summary>
        /// The active scene is fixed to SampleScene and nothing here changes it, whereas Unity's
        /// GetActiveScene reports whichever scene is active at the time.
        /// </summary>
        private static Scene active = new Scene { name = "SampleScene" };

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
