/*
 * Model of the search-list template: the entity, the fields the list returns and its default sort.
 */
using System.Collections.Generic;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityAPISearchList
    {
        /// <summary>
        /// 实体类型（表名）
        /// </summary>
        public string EntityType { get; set; }
        /// <summary>
        /// 查询列表字段
        /// </summary>
        public List<FieldItem> SearchItemModel { get; set; }
        /// <summary>
        /// 默认排序字段
        /// </summary>
        public string DefaultSortFieldName { get; set; }
        /// <summary>
        /// 默认排序方式（升序/降序）
        /// </summary>
        public string DefaultSortType { get; set; }

        [System.Serializable]
        public class FieldItem
        {
            public string FieldName { get; set; }
            public string TypeName { get; set; }
            public string Description { get; set; }
        }
    }
}
