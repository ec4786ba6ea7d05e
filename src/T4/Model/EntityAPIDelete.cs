/*
 * Model of the delete template: the entity and the key that finds the row.
 */
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPIDelete
    {
        /// <summary>
        /// 实体类型（表名）
        /// </summary>
        public string EntityType { get; set; }
        /// <summary>
        /// 删除主键
        /// </summary>
        public FieldItem DeleteKey { get; set; }

        [System.Serializable]
        public class FieldItem
        {
            public string FieldName { get; set; }
            public string TypeName { get; set; }
            public string Description { get; set; }
        }
    }
}
