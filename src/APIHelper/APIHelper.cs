/*
 * Fetches a web service description from a URL and reads its JSON envelope into GZAPIResult;
 * APIStructer and FieldItem describe parameters and return values as trees of named, typed fields.
 */
using PRIRATIX.CodeGenerate.Helper;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PRIRATIX.CodeGenerate.APIHelper
{
    public class APIBLL
    {
        public static GZAPIResult GetAPIStructure(string url)
        {
            string str = HttpHelper.Get(url);
            var renData = JsonConvert.DeserializeObject<GZAPIResult>(str);
            return renData;
        }
    }

    public class GZAPIResult
    {
        public int error { get; set; }

        public long useTime { get; set; }
        public string message { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET leaves nested JSON here as a JObject or JArray for the
        /// caller to convert.
        /// </summary>
        public object data { get; set; }

    }

    public class APIStructer
    {
        public APIStructer()
        {
            this.Parameter = new List<FieldItem>();
            this.Return = new List<FieldItem>();
        }

        public List<FieldItem> Parameter { get; set; }

        public List<FieldItem> Return { get; set; }


    }

    public class FieldItem
    {
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Never initialised, so a leaf can hold null here rather than an empty list.
        /// </summary>
        public List<FieldItem> childrens { get; set; }
    }
}
