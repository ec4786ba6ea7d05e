/*
 * A check box cell over a value that holds its column's TrueValue or FalseValue (Y or N in the
 * server tool's grid). Mono's check box cell paints, toggles and commits bool values only and
 * ignores TrueValue and FalseValue, so this cell reads the stored value as a bool and commits the
 * column's TrueValue or FalseValue. Mono's RefreshEdit also asks the cell in edit mode for its
 * editing control, which a check box cell does not have.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.Servers
{
    public class YesNoCheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override object GetValue(int rowIndex)
        {
            return Equals(base.GetValue(rowIndex), TrueValue);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return (bool)formattedValue ? TrueValue : FalseValue;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
        }
    }
}
