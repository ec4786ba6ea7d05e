/*
 * Keeps the last SQL Server connection settings between runs, in cache/config.json under the
 * program folder beside the server tool's own cache files. Every Set writes the file again.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace PRIRATIX.CodeGenerate
{
    public class ConfigModel
    {
        static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "config.json");
        public static readonly ConfigModel Instance = File.Exists(FileName) ? JsonConvert.DeserializeObject<ConfigModel>(File.ReadAllText(FileName)) : new ConfigModel();

        public string Server { get; set; }
        public string User { get; set; }
        public string Pwd { get; set; }
        public string DataBase { get; set; }

        public string GetServer() { return Server; }
        public string GetUser() { return User; }
        public string GetPwd() { return Pwd; }
        public string GetDataBase() { return DataBase; }
        public void SetServer(string value) { Server = value; Save(); }
        public void SetUser(string value) { User = value; Save(); }
        public void SetPwd(string value) { Pwd = value; Save(); }
        public void SetDataBase(string value) { DataBase = value; Save(); }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, JsonConvert.SerializeObject(this), Encoding.UTF8);
        }
    }
}
