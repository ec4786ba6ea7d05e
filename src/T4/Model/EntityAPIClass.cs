/*
 * Model of the class template: namespace, using list (one per line), class name and the body
 * joined from the other templates.
 */
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPIClass
    {
        /// <summary>
        /// 命名空间
        /// </summary>
        public string NameSpace { get; set; }
        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 引用
        /// </summary>
        public string UsingList { get; set; }
        /// <summary>
        /// 类内容
        /// </summary>
        public string Body { get; set; }
    }
}
