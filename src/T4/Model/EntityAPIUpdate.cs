/*
 * Model of the update template: the entity, the fields an update request sets, each with its
 * validate code (1: 不能为空), and the key that finds the row.
 */
using System.Collections.Generic;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPIUpdate
    {
        /// <summary>
        /// 实体类型（表名）
        /// </summary>
        public string EntityType { get; set; }
        /// <summary>
        /// 更新值字段
        /// </summary>
        public List<FieldItem> UpdateItemModel { get; set; }
        /// <summary>
        /// 更新字段Key
        /// </summary>
        public FieldItem UpdateKey { get; set; }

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
