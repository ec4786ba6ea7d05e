/*
 * Model of the create template: the entity and the fields a create request sets, each with its
 * validate code (1: 不能为空).
 */
using System.Collections.Generic;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPICreate
    {
        /// <summary>
        /// 实体类型（表名）
        /// </summary>
        public string EntityType { get; set; }
        /// <summary>
        /// 新增值字段
        /// </summary>
        public List<FieldItem> CreateItemModel { get; set; }

        [System.Serializable]
        public class FieldItem
        {
            public string FieldName { get; set; }
            public string TypeName { get; set; }
            public string Description { get; set; }
            public int Validate { get; set; }
        }
    }
}
