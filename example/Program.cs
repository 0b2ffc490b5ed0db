// The example host of fb_com: a Form with the control on it, doing the host program's part.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace example {
    /// <summary>
    /// Each static control below is created once and used by Main, show_rows and edit_click, so the
    /// handlers always work on the same list, text boxes and fb_com instance.
    /// </summary>
    static class Program {
        /// <summary>
        /// Data Source is a relative path, so the database is the year_table.mdb in the current
        /// directory, the same file Main checks with File.Exists.
        /// </summary>
        const string ConStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=year_table.mdb";

        static fb_com.fb_com undo = new fb_com.fb_com();
        static ListBox rows = new ListBox();
        static TextBox subject = new TextBox();
        static TextBox ilsu = new TextBox();
        static Label last_event = new Label();
        /// <summary>
        /// One entry per list item, in the same order as rows.Items, so a selected index maps back
        /// to the row's key columns and its old values.
        /// </summary>
        static List<string[]> values = new List<string[]>();

        /// <summary>
        /// Opens a fresh connection per statement and adds each parameter in order, so they bind by
        /// position to the ? marks; nothing is read back.
        /// </summary>
        static void run(string text, params string[] parameters) {
            OleDbConnection con = new OleDbConnection(ConStr);
            con.Open();
            OleDbCommand com = new OleDbCommand(text, con);
            foreach (string value in parameters) {
                com.Parameters.AddWithValue("?", value);
            }
            com.ExecuteNonQuery();
            con.Close();
        }

        // Shows year_table's rows as they stand in the database.
        static void show_rows() {
            // Both lists are cleared and refilled together so their indices stay aligned.
            values.Clear();
            rows.Items.Clear();
            OleDbConnection con = new OleDbConnection(ConStr);
            con.Open();
            OleDbDataReader reader = new OleDbCommand("select adate, achasi, asubj, ailsu from year_table", con).ExecuteReader();
            while (reader.Read()) {
                string[] row = { reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(3) };
                values.Add(row);
                rows.Items.Add(string.Join(" | ", row));
            }
            reader.Close();
            con.Close();
        }

        static void edit_click(object sender, EventArgs e) {
            // SelectedIndex is -1 when no row is selected, and the click then does nothing.
            if (rows.SelectedIndex < 0) {
                return;
            }
            // The old subject and ilsu are taken from values before show_rows reloads them, so
            // input_data gets the before and after pair.
            string[] row = values[rows.SelectedIndex];
            run("update year_table set asubj = ?, ailsu = ? where adate = ? and achasi = ?", subject.Text, ilsu.Text, row[0], row[1]);
            // Argument order is old subject, new subject, a label, the key date and period, old
            // ilsu, new ilsu, a tag; editing "2026-03-02 | 1 | math | room 1" to art and room 9
            // records math to art and room 1 to room 9.
            undo.input_data(row[2], subject.Text, "edit", row[0], row[1], row[3], ilsu.Text, "example");
            show_rows();
        }

        [STAThread]
        static void Main() {
            // First run only: builds the table from year_table.sql beside the executable, then
            // seeds periods 1 to 4 with rooms "room 1" to "room 4".
            if (!File.Exists("year_table.mdb")) {
                run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "year_table.sql")));
                string[] subjects = { "math", "english", "science", "music" };
                for (int i = 0; i < subjects.Length; i++) {
                    run("insert into year_table (adate, achasi, asubj, ailsu) values (?, ?, ?, ?)", "2026-03-02", (i + 1).ToString(), subjects[i], "room " + (i + 1));
                }
            }
            // Raised when the control itself rewrites a row on undo or redo; reloading keeps the
            // list in step with the database.
            undo.fb_event += (aa, bb, cc, gg) => {
                last_event.Text = "fb_event: " + aa + ", " + bb + ", " + cc + ", " + gg;
                show_rows();
            };

            Form form = new Form { Text = "fb_com example", ClientSize = new Size(380, 260) };
            Button edit = new Button { Text = "Edit", Location = new Point(220, 200), Width = 70 };
            Button clear = new Button { Text = "Clear", Location = new Point(300, 200), Width = 70 };
            edit.Click += edit_click;
            // Empties only the control's history; the database keeps its current values.
            clear.Click += (sender, e) => undo.clear_stack();
            undo.Location = new Point(10, 10);
            rows.SetBounds(10, 40, 360, 150);
            subject.SetBounds(10, 202, 95, 20);
            ilsu.SetBounds(115, 202, 95, 20);
            last_event.SetBounds(10, 232, 360, 20);
            form.Controls.AddRange(new Control[] { undo, rows, subject, ilsu, edit, clear, last_event });
            show_rows();
            Application.Run(form);
        }
    }
}
