/*
 * Shared helpers that reset the sample data and stand in for a user at the Windows Forms controls.
 * Start overwrites the data file from the embedded resource and clears the static current table
 * before making frmMain. The other helpers find controls by name and fire their handlers through
 * reflection. Because every test shares one data file and static state, parallel runs are switched
 * off.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using welmeRen.Component;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace welmeRen.Tests
{
    // Lays the shipped sample store where the program reads it, then starts the program as Main does.
    internal static class Store
    {
        /// <summary>
        /// The data file sits beside the executable, under AppData.
        /// </summary>
        public static string DataPath => Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AppData", "data.dorrenix");

        public static frmMain Start()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DataPath));
            // File.Create truncates any existing file, so each test starts from the shipped data.
            using (var data = typeof(Store).Assembly.GetManifestResourceStream("data.dorrenix"))
            using (var file = File.Create(DataPath))
            {
                data.CopyTo(file);
            }
            // This field is static, so a table picked in one test would otherwise carry into the
            // next.
            frmBanHang._currentTbl = null;
            return new frmMain();
        }

        public static frmBanHang BanHang()
        {
            var frm = new frmBanHang();
            frm.Show();
            return frm;
        }

        // Answers the message box that a job ends with, as the user's OK would.
        public static void AnswerMessageBox(Action act)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks only while messages are pumped, as they are in a
                // message box's modal loop. Every 100 ms it closes every modal form.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                timer.Start();
                act();
            }
        }

        // What a user's click or key does: the control's own protected On... method raises its event.
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // GetMethod returns null when no such method exists, and Invoke then throws.
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

        /// <summary>
        /// Searches all descendants; First throws when none match.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

        public static TableItem Ban(frmBanHang frm, string ten) => frm.Controls.Find("TableItem", true).Cast<TableItem>().First(e => e.Ten == ten);

        public static void GridButton(frmBanHang frm, string column, int row)
        {
            Raise(frm.dgvHoaDon, "OnCellClick", new DataGridViewCellEventArgs(frm.dgvHoaDon.Columns[column].Index, row));
        }

        public static void Menu(frmBanHang frm, string danhMuc, string hang)
        {
            Click(Find<FlowLayoutPanel>(frm, "flpDanhMuc").Controls.Cast<Control>().First(e => e.Text == danhMuc));
            // Item buttons carry the name on their first line. Requiring the newline keeps "Cà
            // phê" from matching "Cà phê đen".
            Click(Find<FlowLayoutPanel>(frm, "flpHang").Controls.Cast<Control>().First(e => e.Text.StartsWith(hang + "\n")));
        }
    }
}
