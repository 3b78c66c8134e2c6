using System;
using System.Windows.Forms;

namespace HouseClient.UI.Controls
{
    /// <summary>
    /// A date box that may be empty: its check box turns the date on and off.
    /// </summary>
    public class DevAgeDateTime : DateTimePicker
    {
        /// <summary>
        /// Called when the value changes.
        /// </summary>
        public EventHandler ValueChangedHandler;

        public DevAgeDateTime()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
            ShowCheckBox = true;
            Checked = false;
        }

        /// <summary>
        /// The date, or null when the box is empty.
        /// </summary>
        public new object Value
        {
            get { return Checked ? (object)base.Value.Date : null; }
            set
            {
                Checked = value != null;
                if (value != null)
                {
                    base.Value = Convert.ToDateTime(value);
                }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (ValueChangedHandler != null)
            {
                ValueChangedHandler(this, eventargs);
            }
        }
    }
}
