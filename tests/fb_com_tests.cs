/*
 * Drives fb_com through its public input_data and clear_stack and through its private back and
 * next PictureBoxes, reached by reflection. Each test records edits with edit, clicks with raise,
 * then checks three things: the stored row read by row, the fb_event calls collected in events,
 * and which box is visible. tear_down disposes the form and restores the working directory saved
 * by set_up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace tests {
    // Each test puts the real control on a shown Form, over a year_table.mdb made from the shipped
    // schema in a fresh current directory, and raises the PictureBoxes' own events as a user would.
    [TestFixture]
    public class fb_com_tests {
        Form form;
        fb_com.fb_com control;
        PictureBox back, next;
        /// <summary>
        /// Every fb_event call in the order raised, each as its four arguments joined by "|".
        /// </summary>
        List<string> events;
        string old_dir;

        [SetUp]
        public void set_up() {
            old_dir = Environment.CurrentDirectory;
            // The schema is found beside the test assembly, so the directory change below does not
            // affect it.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "year_table.sql"));
            // A new random directory per test gives sql's relative year_table.mdb a fresh file
            // each time.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            sql(schema);
            // Positional values, so this takes year_table.sql to declare adate, achasi, asubj,
            // ailsu in that order; row and edit use this key 0302, period 3.
            sql("insert into year_table values ('0302', '3', 'math', 'x')");

            control = new fb_com.fb_com();
            events = new List<string>();
            control.fb_event += (aa, bb, cc, gg) => events.Add(aa + "|" + bb + "|" + cc + "|" + gg);
            back = (PictureBox)field("pictureBox1");
            next = (PictureBox)field("pictureBox2");
            form = new Form();
            form.Controls.Add(control);
            // Visible reads false while a parent is not shown, so the form must be shown for the
            // visibility asserts to mean anything.
            form.Show();
        }

        [TearDown]
        public void tear_down() {
            form.Dispose();
            Environment.CurrentDirectory = old_dir;
        }

        object field(string name) {
            return typeof(fb_com.fb_com).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        // Raises a Control event through its protected On... method, as a mouse would.
        static void raise(Control target, string on_event) {
            // MouseEventArgs derives from EventArgs, so the same left click at (5,5) also fits
            // OnMouseEnter and OnMouseLeave.
            typeof(Control).GetMethod(on_event, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        static string sql(string text) {
            using (SqliteConnection con = new SqliteConnection("Data Source=year_table.mdb")) {
                con.Open();
                // ExecuteScalar gives the first column of the first row; Convert.ToString turns a
                // null or DBNull result into an empty string.
                return Convert.ToString(new SqliteCommand(text, con).ExecuteScalar());
            }
        }

        static string row() {
            // quote() wraps text in single quotes and shows NULL bare, so an empty string ('') is
            // told apart from NULL; the seeded row reads 'math','x'.
            return sql("select quote(asubj) || ',' || quote(ailsu) from year_table where adate = '0302' and achasi = '3'");
        }

        // One edit of the row 0302, period 3.
        void edit(string old_subject, string new_subject, string old_ilsu, string new_ilsu) {
            control.input_data(old_subject, new_subject, "label", "0302", "3", old_ilsu, new_ilsu, "tag");
        }

        static Color color(string resource) {
            ResourceManager resources = new ResourceManager("fb_com.Properties.Resources", typeof(fb_com.fb_com).Assembly);
            // The resource bitmap's top-left pixel serves as its colour for comparison with
            // rendered pixels.
            return ((Bitmap)resources.GetObject(resource)).GetPixel(0, 0);
        }

        [Test]
        public void record_shows_back_only() {
            edit("math", "art", "x", "y");
            Assert.IsTrue(back.Visible);
            Assert.IsFalse(next.Visible);

            raise(back, "OnClick");
            edit("math", "gym", "x", "z");
            Assert.IsFalse(next.Visible, "a new edit left the undone one to redo");
        }

        [Test]
        public void undo_writes_old_values_and_raises_event() {
            edit("math", "art", "x", "y");
            raise(back, "OnClick");
            Assert.AreEqual("'math','x'", row());
            // On undo the arguments come as new value, old value, label, tag.
            CollectionAssert.AreEqual(new[] { "art|math|label|tag" }, events);
            Assert.IsFalse(back.Visible);
            Assert.IsTrue(next.Visible);
        }

        [Test]
        public void redo_writes_new_values_and_raises_event() {
            edit("math", "art", "x", "y");
            raise(back, "OnClick");
            raise(next, "OnClick");
            Assert.AreEqual("'art','y'", row());
            // events[0] is the undo's event.
            Assert.AreEqual("math|art|label|tag", events[1]);
            Assert.IsTrue(back.Visible);
            Assert.IsFalse(next.Visible);
        }

        [Test]
        public void clear_hides_both_and_empties_both_sides() {
            edit("math", "art", "x", "y");
            edit("art", "music", "y", "z");
            // Undoing one of two edits leaves entries on both sides before the clear.
            raise(back, "OnClick");
            control.clear_stack();
            Assert.IsFalse(back.Visible || next.Visible);

            edit("art", "gym", "y", "w");
            raise(back, "OnClick");
            Assert.IsFalse(back.Visible, "the undo side kept an entry from before the clear");
            // After one undo the redo side holds only the gym edit, so next must hide after
            // redoing it.
            raise(next, "OnClick");
            Assert.IsFalse(next.Visible, "the redo side kept an entry from before the clear");
        }

        [Test]
        public void undo_goes_newest_first_and_writes_null_as_empty_string() {
            // Null old values must come back as empty strings, not NULL.
            edit(null, "art", null, "y");
            edit("art", "music", "y", "z");
            raise(back, "OnClick");
            Assert.AreEqual("'art','y'", row());
            Assert.IsTrue(back.Visible);
            raise(back, "OnClick");
            Assert.AreEqual("'',''", row());
            Assert.IsFalse(back.Visible);
        }

        [Test]
        public void looks_paint_tooltips_and_hover_images() {
            Bitmap shot = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(shot, new Rectangle(0, 0, control.Width, control.Height));
            // (5,5) lies on the back box and (35,5) on the next box.
            Assert.AreEqual(color("blue17_back_b7"), shot.GetPixel(5, 5));
            Assert.AreEqual(color("blue17_next_b7"), shot.GetPixel(35, 5));

            ToolTip tips = (ToolTip)field("toolTip1");
            Assert.AreEqual("되돌리기", tips.GetToolTip(back));
            Assert.AreEqual("다시실행", tips.GetToolTip(next));

            // Pairs of an event method and the image suffix expected after it; the empty suffix
            // names the plain image.
            string[] steps = { "OnMouseEnter", "_m", "OnMouseDown", "_c", "OnMouseUp", "_m", "OnMouseLeave", "" };
            for (int i = 0; i < steps.Length; i += 2) {
                raise(back, steps[i]);
                raise(next, steps[i]);
                // The step name is the assert message, so a failure shows which event gave the
                // wrong image.
                Assert.AreEqual(color("blue17_back" + steps[i + 1]), ((Bitmap)back.Image).GetPixel(0, 0), steps[i]);
                Assert.AreEqual(color("blue17_next" + steps[i + 1]), ((Bitmap)next.Image).GetPixel(0, 0), steps[i]);
            }
        }
    }
}
