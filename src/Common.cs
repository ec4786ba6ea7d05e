/*
 * Finds the T4 templates and config files, preferring a copy beside the executable and otherwise
 * falling back to a CodeGenerate folder under the user's roaming AppData. Reading ConfigPath
 * creates that folder if it is missing, so every fallback path has an existing root folder.
 * Neither the file nor its subfolders are checked or created.
 */
using System;
using System.IO;

namespace PRIRATIX.CodeGenerate
{
    public class Common
    {
        /// <summary>
        /// Computed once, when the type is first used, from the AppData environment variable. The
        /// relative names below start with a backslash, so they are joined by plain string
        /// concatenation.
        /// </summary>
        static string _ConfigPath = Path.GetFullPath(Environment.GetEnvironmentVariable("AppData")) + "\\CodeGenerate";
        public static string ConfigPath
        {
            get
            {
                if (!Directory.Exists(_ConfigPath)) Directory.CreateDirectory(_ConfigPath);
                return _ConfigPath;
            }
        }
        public static string T4Template_EntityEx
        {
            get { return GetPath("\\T4\\Template\\EntityEx.tt"); }
        }
        public static string T4Template_Entity
        {
            get { return GetPath("\\T4\\Template\\Entity.tt"); }
        }
        public static string T4Template_Form
        {
            get { return GetPath("\\T4\\Template\\Form.tt"); }
        }
        public static string T4Template_FormDesigner
        {
            get { return GetPath("\\T4\\Template\\FormDesigner.tt"); }
        }
        static string GetPath(string file)
        {
            // BaseDirectory usually ends with a separator, so joining gives a doubled backslash,
            // as in C:\Tool\ plus \T4\Template\Entity.tt. Windows path APIs accept this. When that
            // file is missing, the AppData path is returned without checking that it exists.
            var ret = AppDomain.CurrentDomain.BaseDirectory + file;
            if(!File.Exists(ret)) ret = ConfigPath + file;
            return ret;
        }
        #region  代码配置
        public static string Config_CustomerNoteXML
        {
            get
            {
                return GetPath("\\CustomerNote\\Data.XML");
            }
        }
        public static string Config_CustomerNoteINI
        {
            get
            {
                return GetPath("\\CustomerNote\\Config.ini");
            }
        } 
        public static string Config_GenerateFormXML
        {
            get
            {
                return GetPath("\\GenerateForm\\Data.XML");
            }
        }
        public static string Config_GenerateFormINI
        {
            get
            {
                return GetPath("\\GenerateForm\\Config.ini");
            }
        }
        public static string Config_GenerateModelINI
        {
            get
            {
                return GetPath("\\GenerateModel\\Config.ini");
            }
        }
        #endregion
    }
}
