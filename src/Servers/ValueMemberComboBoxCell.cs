/*
 * A combo box cell whose list is a DataSource (a list or a table) shown by DisplayMember and stored
 * by ValueMember.
 * Mono's combo box cell shows the stored value and commits the chosen display text as it is, so
 * this cell shows the display text of the stored value and commits the value of the chosen text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.Servers
{
    public class ValueMemberComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object item = Find(ValueMember, value);
            return item == null ? Convert.ToString(value) : Member(item, DisplayMember);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Member(Find(DisplayMember, formattedValue), ValueMember);
        }

        private object Find(string member, object value)
        {
            return ((IList)ListBindingHelper.GetList(DataSource)).Cast<object>().FirstOrDefault(item => Equals(Member(item, member), value));
        }

        private static object Member(object item, string member)
        {
            return TypeDescriptor.GetProperties(item)[member].GetValue(item);
        }
    }
}
