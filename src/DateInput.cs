using System;
using System.Windows.Forms;

/// <summary>
/// A date picker whose value is read and set as SelectedDate.
/// </summary>
internal sealed class DateInput : DateTimePicker
{
    public DateTime SelectedDate
    {
        get { return this.Value; }
        set { this.Value = value; }
    }
}
