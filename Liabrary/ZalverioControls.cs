using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>A label that the form's component container owns.</summary>
    public class ZalverioLabel : Label
    {
        public ZalverioLabel(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>A radio button that the form's component container owns.</summary>
    public class ZalverioRadioButton : RadioButton
    {
        public ZalverioRadioButton(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A masked text box that knows the kind of value it holds. With CurrentDateTime set it starts
    /// with today's date.
    /// </summary>
    public class ZalverioMaskTextBox : MaskedTextBox
    {
        private bool currentDateTime;

        public ZalverioMaskTextBox(IContainer container)
        {
            container.Add(this);
        }

        public enumDataType DataType { get; set; }

        public string DisplayFormat { get; set; }

        public bool CurrentDateTime
        {
            get { return currentDateTime; }
            set
            {
                currentDateTime = value;
                if (value)
                {
                    Text = DateTime.Today.ToShortDateString();
                }
            }
        }
    }

    /// <summary>A combo box that the form's component container owns.</summary>
    public class ZalverioCombo : ComboBox
    {
        public ZalverioCombo(IContainer container)
        {
            container.Add(this);
        }

        public enumDatabase Database { get; set; }

        public string EntityName { get; set; }
    }
}
