using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Liabrary
{
    /// <summary>
    /// A combo box whose rows a person can tick, several at a time. The bound table's ColChk column
    /// holds 1 for a ticked row and 0 for the others. Picking a row from the list, with the mouse or
    /// with the arrow keys and Enter, turns its tick over; so does Space on the highlighted row while
    /// the list is open. The list draws a check box on each row, and the box shows the ticked names.
    /// SQLQuery holds the combo's own query, which the report base form runs to fill it.
    /// </summary>
    public class ZalverioMultiCombo : ZalverioCombo
    {
        public ZalverioMultiCombo(IContainer container) : base(container)
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            SQLQuery = new List<string>();
        }

        public int ColsToDisp { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<string> SQLQuery { get; private set; }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            ToggleTick(SelectedIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && DroppedDown && SelectedIndex >= 0)
            {
                ToggleTick(SelectedIndex);
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        private void ToggleTick(int index)
        {
            DataRowView row = index >= 0 ? Items[index] as DataRowView : null;
            if (row == null)
            {
                return;
            }
            row["ColChk"] = IsTicked(row) ? 0 : 1;
            // The combo puts the picked row's name in the box after this event, so the ticked names
            // are written once it has done so.
            BeginInvoke(new MethodInvoker(ShowTicked));
        }

        private static bool IsTicked(object item)
        {
            DataRowView row = item as DataRowView;
            return row != null && Convert.ToInt32(row["ColChk"]) == 1;
        }

        private void ShowTicked()
        {
            List<string> names = new List<string>();
            foreach (object item in Items)
            {
                if (IsTicked(item))
                {
                    names.Add(GetItemText(item));
                }
            }
            SelectedIndex = -1;
            Text = string.Join(", ", names);
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2),
                    IsTicked(Items[e.Index]) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                Rectangle textBounds = new Rectangle(e.Bounds.X + 18, e.Bounds.Y, e.Bounds.Width - 18, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, textBounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }
    }
}
