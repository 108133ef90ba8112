using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// An on-screen keypad. Each key types into InputControl, or into the form's focused text box
    /// when InputControl is null. "←" deletes the last character, "清空" clears and "确定" calls the
    /// form's DoOK.
    /// </summary>
    public class KsKeyBoard : UserControl
    {
        private Control _inputControl;

        public Control InputControl
        {
            get { return _inputControl; }
            set { _inputControl = value; }
        }

        public KsKeyBoard() : this(new string[] { "7 8 9 ←", "4 5 6 清空", "1 2 3 确定", "0 . 00" })
        {
        }

        protected KsKeyBoard(string[] rows)
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.BackColor = Color.Transparent;
            table.RowCount = rows.Length;
            for (int r = 0; r < rows.Length; r++)
            {
                string[] keys = rows[r].Split(' ');
                table.ColumnCount = Math.Max(table.ColumnCount, keys.Length);
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows.Length));
                for (int c = 0; c < keys.Length; c++)
                {
                    Button btn = new Button();
                    btn.Text = keys[c];
                    btn.Dock = DockStyle.Fill;
                    btn.TabStop = false;
                    btn.Click += new EventHandler(KeyClicked);
                    table.Controls.Add(btn, c, r);
                }
            }
            for (int c = 0; c < table.ColumnCount; c++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / table.ColumnCount));
            }
            this.Controls.Add(table);
            this.Size = new Size(400, 300);
        }

        private void KeyClicked(object sender, EventArgs e)
        {
            string sKey = ((Button)sender).Text;
            Control target = _inputControl;
            if (target == null)
            {
                Form form = this.FindForm();
                target = form == null ? null : form.ActiveControl;
            }
            if (sKey == "确定")
            {
                BaseLib.BaseForm baseForm = this.FindForm() as BaseLib.BaseForm;
                if (baseForm != null)
                {
                    baseForm.DoOK();
                }
                return;
            }
            TextBoxBase box = target as TextBoxBase;
            if (box == null)
            {
                return;
            }
            if (sKey == "←")
            {
                if (box.SelectionLength > 0)
                {
                    box.SelectedText = "";
                }
                else if (box.SelectionStart > 0)
                {
                    int iPos = box.SelectionStart;
                    box.Text = box.Text.Remove(iPos - 1, 1);
                    box.SelectionStart = iPos - 1;
                }
            }
            else if (sKey == "清空")
            {
                box.Text = "";
            }
            else
            {
                box.SelectedText = sKey == "空格" ? " " : sKey;
            }
            box.Focus();
        }
    }

    /// <summary>
    /// The login screen's full keyboard: digits and letters.
    /// </summary>
    public class KsKeyBoardEx : KsKeyBoard
    {
        public KsKeyBoardEx() : base(new string[] {
            "1 2 3 4 5 6 7 8 9 0 ←",
            "Q W E R T Y U I O P 清空",
            "A S D F G H J K L . 确定",
            "Z X C V B N M @ _ - 空格" })
        {
            this.Size = new Size(806, 290);
        }
    }

    /// <summary>
    /// The AI goods list's keypad, for typing a goods code.
    /// </summary>
    public class KsKeyBoardXP : KsKeyBoard
    {
        public KsKeyBoardXP() : base(new string[] { "1 2 3 ←", "4 5 6 清空", "7 8 9 .", "0 00 确定" })
        {
        }
    }
}
