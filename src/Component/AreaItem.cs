/*
 * A user control with a title label above a flow panel of items; whenever its size changes it
 * resizes itself so that every TableItem in the panel fits, then repaints. Set TblW and TblH, one
 * item's width and height, before it is sized.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace welmeRen.Component
{
    public partial class AreaItem : UserControl
    {
        public string Ten
        {
            get { return lbTen.Text; }
            set { lbTen.Text = value; }
        }

        public int TblW { get; set; }
        public int TblH { get; set; }

        public FlowLayoutPanel Panel
        {
            get { return fPanel; }
        }

        public AreaItem()
        {
            InitializeComponent();
        }

        private void AreaItem_Load(object sender, EventArgs e)
        {
            Dock = DockStyle.Top;
        }

        private void AreaItem_SizeChanged(object sender, EventArgs e)
        {
            ReCal();
            Refresh();
        }

        public void ReCal()
        {
            // Columns are as many whole items as fit across the panel, at least one, and rows
            // round up. For example, with a 633-wide panel, TblW 100, TblH 80 and 13 items, there
            // are 6 columns, 3 rows and a panel height of 245.
            int column = TblW > 0 ? Panel.Width / TblW : 1;
            if (column < 1) column = 1;
            int n = GetTblNumber();
            int row = n / column;
            if (n % column > 0) row++;
            Panel.Height = 5 + row * TblH;
            Height = Panel.Height + panelTitle.Height;
        }

        private int GetTblNumber()
        {
            return Panel.Controls.OfType<TableItem>().Count();
        }
    }
}
