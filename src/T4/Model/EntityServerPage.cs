/*
 * Selects, from one table's field settings, which fields a code template emits for each part of
 * the generated server code and pages. Every list and key is a read-only property recomputed from
 * FieldAll on each access, so each read returns a new list that reflects the fields as they are at
 * that moment. The rules combine the booleans on FieldItem with FieldEditType, which is tested
 * either by exact match or as a bit subset of Edit and EditOnlyAdd. FieldAll must be set before
 * any property is read, or Where throws.
 */
using System.Collections.Generic;
using System.Linq;
namespace PRIRATIX.CodeGenerate.T4.Model
{
    [System.Serializable]
    public class EntityServerPage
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
        /// 数据库表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 所有字段
        /// </summary>
        public List<FieldItem> FieldAll { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public FieldItem FieldPrimaryKey
        {
            get
            {
                // Takes the first field marked as primary key; the result is null when none is
                // marked, and any later marked fields are ignored.
                var pKey = FieldAll.Where(w => w.IsParmary).FirstOrDefault();
                return pKey;
            }
        }

        #region 供控制器使用的对应的字段

        /// <summary>
        /// 服务端处理对应的列
        /// </summary>
        public List<FieldItem> ServerFieldSelectSelect
        {
            get
            {
                var result = FieldAll.Where(w => w.IsSelect).ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，检索参数
        /// </summary>
        public List<FieldItem> ServerFieldFilter
        {
            get
            {
                var result = FieldAll.Where(w => w.IsFilter).ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，排序参数
        /// </summary>
        public FieldItem ServerFieldDefaultSort
        {
            get
            {
                // Only the first field marked IsDefaultSort is used, and the result is null when
                // none is, so a template has to handle a missing default sort.
                var result = FieldAll.Where(w => w.IsDefaultSort).FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，排序参数(下拉列中的选项)
        /// </summary>
        public List<FieldItem> ServerFieldOrder
        {
            get
            {
                var result = FieldAll.Where(w => w.IsSort).ToList();

                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，添加使用的属性
        /// </summary>
        public List<FieldItem> ServerFieldAddClassPropertys
        {
            get
            {
                // The mask keeps a field whose edit type has no bit outside Edit and EditOnlyAdd:
                // Edit gives 1 & 3 = 1 and EditOnlyAdd gives 2 & 3 = 2, so both are kept;
                // IsViewAndHideInAdd gives 4 & 3 = 0, which is not 4, so it is dropped; None gives
                // 0 & 3 = 0, which passes.
                var result = FieldAll.Where(w => w.IsDetailSelect && (w.FieldEditType & (EditType.Edit | EditType.EditOnlyAdd)) == w.FieldEditType)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，添加使用的规则
        /// </summary>
        public List<FieldItem> ServerFieldAddValidate
        {
            get
            {
                // Same selection as the add properties, narrowed to fields marked IsNotNull, so
                // validation covers only required fields that the add form sets.
                var result = FieldAll.Where(w => w.IsDetailSelect && (w.FieldEditType & (EditType.Edit | EditType.EditOnlyAdd)) == w.FieldEditType && w.IsNotNull)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，添加使用的属性赋值
        /// </summary>
        public List<FieldItem> ServerFieldAddSetValue
        {
            get
            {
                // Uses the same filter as ServerFieldAddClassPropertys, so every declared add
                // property is also assigned.
                var result = FieldAll.Where(w => w.IsDetailSelect && (w.FieldEditType & (EditType.Edit | EditType.EditOnlyAdd)) == w.FieldEditType)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 添加是否需要设置主键值
        /// </summary>
        public bool ServerSetValueOnAdd
        {
            get
            {
                var pKey = FieldPrimaryKey;
                // True when the key's edit type has a bit outside Edit and EditOnlyAdd, for
                // example IsViewAndHideInAdd (4 & 3 = 0, not 4). With no primary key, pKey is null
                // and this throws a NullReferenceException.
                return (pKey.FieldEditType & (EditType.Edit | EditType.EditOnlyAdd)) != pKey.FieldEditType;
            }
        }

        /// <summary>
        /// 服务端处理对应的列，详细页使用的属性
        /// </summary>
        public List<FieldItem> ServerFieldDetailSelect
        {
            get
            {
                var result = FieldAll.Where(w => w.IsDetailSelect).ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，修改使用的属性
        /// </summary>
        public List<FieldItem> ServerFieldUpdateClassPropertys
        {
            get
            {
                // && binds tighter than ||, so this reads (IsDetailSelect and exactly Edit) or
                // IsParmary; the primary key is always included, even when hidden or read-only.
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.Edit || w.IsParmary)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，修改使用的规则
        /// </summary>
        public List<FieldItem> ServerFieldUpdateValidate
        {
            get
            {
                // Update uses an exact match on Edit, so EditOnlyAdd fields are left out of update
                // validation and assignment, and unlike the update properties the primary key is
                // not added here.
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.Edit && w.IsNotNull)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 服务端处理对应的列，修改使用的属性赋值
        /// </summary>
        public List<FieldItem> ServerFieldUpdateSetValue
        {
            get
            {
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.Edit)
                    .ToList();
                return result;
            }
        }

        #endregion

        #region 供前端页面使用的对应的字段

        /// <summary>
        /// 前端页面使用的对应的列，新增列表页的列
        /// </summary>
        public List<FieldItem> UIFieldShowInIndex
        {
            get
            {
                var result = FieldAll.Where(w => w.IsShowInGrid).ToList();
                return result;
            }
        }
        /// <summary>
        /// 新增或修改显示的部分
        /// </summary>
        public List<FieldItem> UIFieldDetail_EditOnlyAdd
        {
            get
            {
                // The three UI detail lists use exact matches, so they split the detail fields by
                // edit type; a field whose type is None or a bit combination such as 3 falls into
                // none of them.
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.EditOnlyAdd)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 进修修改显示的部分，但查看时显示
        /// </summary>
        public List<FieldItem> UIFieldDetail_Edit
        {
            get
            {
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.Edit)
                    .ToList();
                return result;
            }
        }
        /// <summary>
        /// 仅查看时显示的部分，新增时隐藏
        /// </summary>
        public List<FieldItem> UIFieldDetail_View
        {
            get
            {
                var result = FieldAll.Where(w => w.IsDetailSelect && w.FieldEditType == EditType.IsViewAndHideInAdd)
                    .ToList();
                return result;
            }
        }

        /// <summary>
        /// 验证规则
        /// </summary>
        public List<FieldItem> UIFieldDetail_Validate
        {
            get
            {
                // Same test as ServerFieldAddValidate, so page and server add rules select the
                // same fields.
                var result = FieldAll.Where(w => w.IsDetailSelect && (w.FieldEditType & (EditType.Edit | EditType.EditOnlyAdd)) == w.FieldEditType && w.IsNotNull)
                    .ToList();
                return result;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds one column's settings; its flags decide which EntityServerPage lists include it.
    /// </summary>
    [System.Serializable]
    public class FieldItem
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 显示值
        /// </summary>
        public string DisplayText { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsParmary { get; set; }
        /// <summary>
        /// 是否查询
        /// </summary>
        public bool IsSelect { get; set; }
        /// <summary>
        /// 在列表页是否显示
        /// </summary>
        public bool IsShowInGrid { get; set; }
        /// <summary>
        /// 是否检索条件
        /// </summary>
        public bool IsFilter { get; set; }
        /// <summary>
        /// 1Equal,
        /// 2LessThan,
        /// 3LessThanOrEqual,
        /// 4MoreThan,
        /// 5MoreThanOrEqual,
        /// 6NoEqual,
        /// 7Like,
        /// 8In,
        /// </summary>
        public int FilterType { get; set; }
        /// <summary>
        /// 是否可排序
        /// </summary>
        public bool IsSort { get; set; }
        /// <summary>
        /// 是否为默认排序
        /// </summary>
        public bool IsDefaultSort { get; set; }
        /// <summary>
        /// 1顺序，0倒序
        /// </summary>
        public int DefaultSortType { get; set; }
        /// <summary>
        /// 详细页显示
        /// </summary>
        public bool IsDetailSelect { get; set; }
        /// <summary>
        /// 是否允许Edit
        /// </summary>
        public EditType FieldEditType { get; set; }
        /// <summary>
        /// 是否不允许为空
        /// </summary>
        public bool IsNotNull { get; set; }
    }

    /// <summary>
    /// Values are powers of two, so they can be combined and masked as bits, as the add filters do;
    /// no Flags attribute is declared, so a combination such as 3 prints as a number.
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// 只读
        /// </summary>
        None = 0,
        /// <summary>
        /// 可编辑
        /// </summary>
        Edit = 1,
        /// <summary>
        /// 仅新增时可编辑
        /// </summary>
        EditOnlyAdd = 2,
        /// <summary>
        /// 仅查看并隐藏在新增
        /// </summary>
        IsViewAndHideInAdd = 4
    }
}
