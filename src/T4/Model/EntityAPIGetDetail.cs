/*
 * Model of the detail template: the entity, the fields the detail returns and the key that finds
 * the row.
 */
using System.Collections.Generic;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPIGetDetail
    {
        /// <summary>
        /// 实体类型（表名）
        /// </summary>
        public string EntityType { get; set; }
        /// <summary>
        /// 获取明细字段
        /// </summary>
        public List<FieldItem> DetailItemModel { get; set; }
        /// <summary>
        /// 获取明细字段Key
        /// </summary>
        public FieldItem DetailKey { get; set; }

        [System.Serializable]
        public class FieldItem
        {
            public string FieldName { get; set; }
            public string TypeName { get; set; }
            public string Description { get; set; }
        }
    }
}
