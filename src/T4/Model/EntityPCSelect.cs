/*
 * Model of the PC select-page template: the endpoint the page selects data from and its
 * parameter and return fields.
 */
using PRIRATIX.CodeGenerate.APIHelper;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityPCSelect
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        public string APIUrl { get; set; }
        /// <summary>
        /// 接口结构
        /// </summary>
        public APIStructer Structer { get; set; }
    }
}
