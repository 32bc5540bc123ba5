/*
 * Persists key-value settings as one JSON object in a file under the local application data
 * folder. The file is read on first access and cached, and every write rewrites the whole file.
 * Every read and write on an instance goes through a single lock. Values are converted to and from
 * JSON with Newtonsoft.Json.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Storage
{
    [SingleInstanceIoCRegistration]
    public class FileStorage : IStorage
    {
        private const string AppFolderName = "FenvaRex";
        private readonly object _lock = new object();
        private readonly string _filePath;
        /// <summary>
        /// Cached document. It is null until first access through Values, and it is never reread
        /// from disk afterwards.
        /// </summary>
        private JObject _values;

        public FileStorage() : this("settings.json")
        {
        }

        /// <summary>
        /// Each subclass picks its own file name under the same folder.
        /// </summary>
        protected FileStorage(string fileName)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppFolderName);
            _filePath = Path.Combine(folder, fileName);
        }

        public T GetValueOrDefault<T>(string key, T defaultValue = default)
        {
            lock (_lock)
            {
                var token = Values[key];
                // A missing key and an explicit JSON null both return the default.
                if (token == null || token.Type == JTokenType.Null)
                {
                    return defaultValue;
                }

                try
                {
                    return token.ToObject<T>();
                }
                catch (JsonException)
                {
                    // A stored value that fails JSON conversion to T returns the default instead
                    // of throwing.
                    return defaultValue;
                }
            }
        }

        public void AddOrUpdateValue<T>(string key, T value)
        {
            lock (_lock)
            {
                // Null is stored as an explicit JSON null, so the key stays present in the file.
                Values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                Save();
            }
        }

        public void Set<T>(string key, T value) => AddOrUpdateValue(key, value);

        public void Store<T>(string key, T value) => AddOrUpdateValue(key, value);

        public void StoreBool(string key, bool value) => AddOrUpdateValue(key, value);

        private JObject Values => _values ??= Load();

        private JObject Load()
        {
            // With no file, the store starts empty. The file is only created by the first save.
            if (!File.Exists(_filePath))
            {
                return new JObject();
            }

            try
            {
                return JObject.Parse(File.ReadAllText(_filePath));
            }
            catch (JsonException)
            {
                // An unparseable file also starts an empty store, and the next save overwrites it.
                return new JObject();
            }
        }

        private void Save()
        {
            // The folder is created on save only; reads never create it.
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath)!);
            // The text is written to a temporary file and then moved over the target. An
            // interrupted write damages only the temporary file, never the existing settings file.
            var temporaryPath = _filePath + ".tmp";
            File.WriteAllText(temporaryPath, _values.ToString(Formatting.None));
            File.Move(temporaryPath, _filePath, true);
        }
    }
}
