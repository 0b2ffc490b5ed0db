/*
 * Implements a two-button undo/redo strip backed by sixteen parallel stacks. Callers record each
 * edit through input_data as eight strings. These go onto the undo stacks and empty the redo
 * stacks. Clicking the left box moves the top record to the redo stacks, writes two of its fields
 * into year_table in the Access file, and raises fb_event; the right box does the same in the
 * other direction. Box visibility follows whether the first stack of each set is empty, while the
 * paint and mouse handlers swap images on and behind the boxes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace fb_com {
    public partial class fb_com : UserControl {

        /// <summary>
        /// Jet OLE DB provider with a relative Data Source; update_year_table opens a fresh
        /// connection from this string on every undo or redo.
        /// </summary>
        string ConStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=year_table.mdb";

        /// <summary>
        /// Undo stacks: all eight are pushed and popped together, so the same depth in each holds
        /// one field of the same record; set_button_visual reads only stb1's count and relies on
        /// this lockstep.
        /// </summary>
        System.Collections.Stack stb1 = new System.Collections.Stack();
        System.Collections.Stack stb2 = new System.Collections.Stack();
        System.Collections.Stack stb3 = new System.Collections.Stack();
        System.Collections.Stack stb4 = new System.Collections.Stack();

        System.Collections.Stack stb5 = new System.Collections.Stack();
        System.Collections.Stack stb6 = new System.Collections.Stack();
        System.Collections.Stack stb7 = new System.Collections.Stack();
        System.Collections.Stack stb8 = new System.Collections.Stack();

        /// <summary>
        /// Redo stacks, kept in the same lockstep as the undo stacks.
        /// </summary>
        System.Collections.Stack stn1 = new System.Collections.Stack();
        System.Collections.Stack stn2 = new System.Collections.Stack();
        System.Collections.Stack stn3 = new System.Collections.Stack();
        System.Collections.Stack stn4 = new System.Collections.Stack();

        System.Collections.Stack stn5 = new System.Collections.Stack();
        System.Collections.Stack stn6 = new System.Collections.Stack();
        System.Collections.Stack stn7 = new System.Collections.Stack();
        System.Collections.Stack stn8 = new System.Collections.Stack();

        /// <summary>
        /// Raised after each undo or redo, once the table update has run; the click handlers decide
        /// which record fields fill which argument.
        /// </summary>
        public delegate void fb_eventhandler(string aa, string bb, string cc, string gg);
        public event fb_eventhandler fb_event;

        public fb_com() {
            InitializeComponent();

            toolTip1.SetToolTip(pictureBox1, "되돌리기");
            toolTip1.SetToolTip(pictureBox2, "다시실행");

        }




        /// <summary>
        /// Draws the alternate images at the same points as the two boxes, (0,0) and (30,0), so
        /// they show wherever a box is hidden.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {

            Image back = global::fb_com.Properties.Resources.blue17_back_b7;

            e.Graphics.DrawImage(back, 0, 0);
            back.Dispose();

    
            Image next = global::fb_com.Properties.Resources.blue17_next_b7;
            e.Graphics.DrawImage(next, 30, 0);
            next.Dispose();
          
            base.OnPaint(e);
        }

        /// <summary>
        /// Hover image; MouseLeave restores the normal one.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e) {
            pictureBox1.Image = global::fb_com.Properties.Resources.blue17_back_m;

        }
        private void pictureBox2_MouseEnter(object sender, EventArgs e) {
            pictureBox2.Image = global::fb_com.Properties.Resources.blue17_next_m;

        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e) {
            pictureBox2.Image = global::fb_com.Properties.Resources.blue17_next;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e) {
            pictureBox1.Image = global::fb_com.Properties.Resources.blue17_back;
        }


        /// <summary>
        /// Arguments land in stb1 to stb8 in order. Undo is shown and redo hidden because the redo
        /// stacks are emptied just below.
        /// </summary>
        public void input_data(string aa, string bb, string cc, string dd, string ee, string ff, string gg, string hh) {


            stb1.Push(aa);
            stb2.Push(bb);
            stb3.Push(cc);
            stb4.Push(dd);

            stb5.Push(ee);
            stb6.Push(ff);
            stb7.Push(gg);
            stb8.Push(hh);

            // A new edit drops what was undone, so a redo cannot write it over this edit.
            stn1.Clear();
            stn2.Clear();
            stn3.Clear();
            stn4.Clear();

            stn5.Clear();
            stn6.Clear();
            stn7.Clear();
            stn8.Clear();

            pictureBox1.Visible = true;
            pictureBox2.Visible = false;

        }

        /// <summary>
        /// Shows each box only while its stacks hold a record, so a click never pops an empty
        /// Stack, which would throw InvalidOperationException.
        /// </summary>
        private void set_button_visual() {
            if (stb1.Count == 0) {
                pictureBox1.Visible = false;
            } else {
                pictureBox1.Visible = true;
            }
            if (stn1.Count == 0) {
                pictureBox2.Visible = false;
            } else {
                pictureBox2.Visible = true;
            }
        }


        /// <summary>
        /// Undo of a record ("A","B","C","D","E","F","G","H") sets asubj "A" and ailsu "F" on the
        /// row with adate "D" and achasi "E", then raises fb_event("B","A","C","H").
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e) {

            string aa = (string)stb1.Pop();
            string bb = (string)stb2.Pop();

            string cc = (string)stb3.Pop();
            string dd = (string)stb4.Pop();


            string ee = (string)stb5.Pop();
            string ff = (string)stb6.Pop();
            string gg = (string)stb7.Pop();
            string hh = (string)stb8.Pop();



            stn1.Push(aa);
            stn2.Push(bb);

            stn3.Push(cc);
            stn4.Push(dd);

            stn5.Push(ee);
            stn6.Push(ff);
            stn7.Push(gg);
            stn8.Push(hh);


            // Visibility is refreshed before the database write, so the boxes already match the
            // stacks even if the write throws.
            set_button_visual();



            update_year_table(aa, dd, ee, ff);
            fb_event(bb, aa, cc, hh);

        }

        /// <summary>
        /// Redo of the same record sets asubj "B" and ailsu "G" on that row, then raises
        /// fb_event("A","B","C","H").
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e) {
            string aa = (string)stn1.Pop();
            string bb = (string)stn2.Pop();

            string cc = (string)stn3.Pop();
            string dd = (string)stn4.Pop();

            string ee = (string)stn5.Pop();
            string ff = (string)stn6.Pop();
            string gg = (string)stn7.Pop();
            string hh = (string)stn8.Pop();

            stb1.Push(aa);
            stb2.Push(bb);

            stb3.Push(cc);
            stb4.Push(dd);

            stb5.Push(ee);
            stb6.Push(ff);
            stb7.Push(gg);
            stb8.Push(hh);



            set_button_visual();
            update_year_table(bb, dd, ee, gg);
            fb_event(aa, bb, cc, hh);
        }



        /// <summary>
        /// Empties both histories and hides both boxes, e.g. when the data being edited is
        /// replaced.
        /// </summary>
        public void clear_stack() {
            stb1.Clear();
            stb2.Clear();
            stb3.Clear();
            stb4.Clear();

            stb5.Clear();
            stb6.Clear();
            stb7.Clear();
            stb8.Clear();

            stn1.Clear();
            stn2.Clear();
            stn3.Clear();
            stn4.Clear();


            stn5.Clear();
            stn6.Clear();
            stn7.Clear();
            stn8.Clear();

            pictureBox1.Visible = false;
            pictureBox2.Visible = false;


        }
        /// <summary>
        /// OleDb binds ? placeholders by position, not by name, so the AddWithValue calls below
        /// must stay in the order ailsu, asubj, adate, achasi. A null argument is sent as an empty
        /// string.
        /// </summary>
        private void update_year_table(string asubj, string adate, string achasi, string ailsu) {


            OleDbConnection yearcon = new OleDbConnection(ConStr);
            yearcon.Open();



            OleDbCommand command = new OleDbCommand(@"update year_table set ailsu = ?, " +
                "asubj = ? " +
            "Where (adate = ?) and (achasi = ?)", yearcon);
            command.Parameters.AddWithValue("@ailsu", ailsu ?? "");
            command.Parameters.AddWithValue("@asubj", asubj ?? "");
            command.Parameters.AddWithValue("@adate", adate ?? "");
            command.Parameters.AddWithValue("@achasi", achasi ?? "");
            command.ExecuteNonQuery();
            yearcon.Close();
        }

        /// <summary>
        /// Pressed image; MouseUp returns to the hover image because the pointer is still over the
        /// box.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e) {
            pictureBox1.Image = global::fb_com.Properties.Resources.blue17_back_c;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e) {
            pictureBox1.Image = global::fb_com.Properties.Resources.blue17_back_m;
        }

        /// <summary>
        /// Pressed image for the redo box, mirroring the undo box handlers.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e) {
            pictureBox2.Image = global::fb_com.Properties.Resources.blue17_next_c;
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e) {
            pictureBox2.Image = global::fb_com.Properties.Resources.blue17_next_m;
        }
    }
}
