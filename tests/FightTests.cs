/*
 * Drives the fight window through its controls, found by name with a row-index suffix, to check
 * ordering, layout, frame movement, edits and row removal. Each test clears the static Kaempfer
 * list and loads fighters through Program.LoadKaempfers before showing the form, because that list
 * would otherwise carry fighters over between tests. Key presses reach the form through
 * reflection, and removals through each row's button.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DnD_Initiative.Tests
{
    public class FightTests
    {
        // Starts the window as Main does, from fighter arguments.
        private static frmFight Open(params string[] fighters)
        {
            Kaempfer.kaempferList.Clear();
            Assert.True(Program.LoadKaempfers(fighters));
            frmFight form = new frmFight();
            form.Show();
            return form;
        }

        private static void PressDown(Form form)
        {
            // OnKeyDown is protected on Control, so reflection invokes it directly with a Down
            // key, without needing focus or a message loop.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Down) });
        }

        private static void Remove(Form form, int row)
        {
            ((Button)form.Controls["btnKaempfer" + row]).PerformClick();
        }

        // How far the frame has moved from its first place, in rows.
        private static int FramePlace(Form form, int startY)
        {
            // Assumes rows are 60 pixels apart, so a frame 120 pixels below its start gives 2.
            return (form.Controls["borderO"].Location.Y - startY) / 60;
        }

        private static int RowPlace(Form form, int row)
        {
            // Assumes the top row sits at Y 25 with 60-pixel spacing, so Y 85 gives place 1.
            return (form.Controls["txtKaempfer" + row].Location.Y - 25) / 60;
        }

        [Fact]
        public void Start_OrdersByInitiative_AndRefusesMalformedFighter()
        {
            // A and C share initiative 5, and the stable sort keeps A before C behind B.
            using (frmFight form = Open("A,5,1,1", "B,9,2,2", "C,5,3,3"))
            {
                Assert.Equal(new[] { "B", "A", "C" }, new[] { form.Controls["txtKaempfer0"].Text, form.Controls["txtKaempfer1"].Text, form.Controls["txtKaempfer2"].Text });
            }
            // Main must fail here before Application.Run. The list is cleared first so the final
            // emptiness check sees only what these calls add.
            Kaempfer.kaempferList.Clear();
            Assert.Equal(1, Program.Main(new string[0]));
            // A is valid, but the three-field B still leaves nothing added.
            Assert.Equal(1, Program.Main(new[] { "A,5,1,1", "B,9,2" }));
            Assert.Equal(1, Program.Main(new[] { "A,5,x,1" }));
            Assert.Empty(Kaempfer.kaempferList);
        }

        [Fact]
        public void Window_ListsNameHpAndAc()
        {
            using (frmFight form = Open("Aragorn,18,40,17"))
            {
                Control name = form.Controls["txtKaempfer0"], hp = form.Controls["txtHP0"], ac = form.Controls["txtAC0"];
                Assert.Equal(new[] { "Aragorn", "40", "17" }, new[] { name.Text, hp.Text, ac.Text });
                Assert.True(name.Left < hp.Left && hp.Left < ac.Left && ac.Left < form.Controls["btnKaempfer0"].Left);
            }
        }

        [Fact]
        public void Down_MovesFrameToNextRow_AndFromLastBackToFirst()
        {
            using (frmFight form = Open("A,3,1,1", "B,2,2,2", "C,1,3,3"))
            {
                int startY = form.Controls["borderO"].Location.Y;
                PressDown(form);
                Assert.Equal(1, FramePlace(form, startY));
                PressDown(form);
                // With three rows, the third Down press wraps the frame from the last row back to
                // the first.
                PressDown(form);
                Assert.Equal(0, FramePlace(form, startY));
            }
        }

        [Fact]
        public void HpAndAcEdits_AreKept_AndShownWhenRowIsLaidOutAnew()
        {
            using (frmFight form = Open("A,3,1,1", "B,2,20,12", "C,1,30,13"))
            {
                form.Controls["txtHP1"].Text = "25";
                // The empty AC is expected to read back as 0, and the later invalid HP "abc" is
                // expected to leave 33.
                form.Controls["txtAC1"].Text = "";
                form.Controls["txtHP2"].Text = "33";
                form.Controls["txtHP2"].Text = "abc";
                // Removing a row lays the remaining rows out anew, so their boxes show the stored
                // values rather than the typed text.
                Remove(form, 0);
                Assert.Equal(new[] { "25", "0", "33", "13" }, new[] { form.Controls["txtHP1"].Text, form.Controls["txtAC1"].Text, form.Controls["txtHP2"].Text, form.Controls["txtAC2"].Text });
            }
        }

        [Fact]
        public void Closing_EmptiesKaempferList()
        {
            // No using block, since Close itself is under test and must empty the shared list.
            frmFight form = Open("A,3,1,1", "B,2,2,2");
            form.Close();
            Assert.Empty(Kaempfer.kaempferList);
        }

        [Fact]
        public void RemovingLastThenFirst_LeavesMiddleFighterAloneOnTop()
        {
            using (frmFight form = Open("A,3,10,11", "B,2,20,12", "C,1,30,13"))
            {
                Remove(form, 2);
                Remove(form, 0);
                // B keeps its control suffix 1 while moving to the top place.
                Assert.Equal(0, RowPlace(form, 1));
                Assert.Equal(new[] { "B", "20", "12" }, new[] { form.Controls["txtKaempfer1"].Text, form.Controls["txtHP1"].Text, form.Controls["txtAC1"].Text });
                foreach (string key in new[] { "txtKaempfer", "txtHP", "txtAC", "btnKaempfer" })
                {
                    Assert.False(form.Controls.ContainsKey(key + "0") || form.Controls.ContainsKey(key + "2"), key);
                }
                // The frame is expected to be gone once these removals leave a single fighter.
                Assert.False(form.Controls.ContainsKey("borderO"));
            }
        }

        [Fact]
        public void RemovingRowAboveFrame_AfterEarlierRemoval_KeepsFrameOnItsFighter()
        {
            using (frmFight form = Open("A,5,1,1", "B,4,2,2", "C,3,3,3", "D,2,4,4", "E,1,5,5"))
            {
                int startY = form.Controls["borderO"].Location.Y;
                // After removing A and B, the rows C, D and E remain. One Down press and removing
                // C must leave the frame level with D's row, which is then at the top.
                Remove(form, 0);
                Remove(form, 1);
                PressDown(form);
                Remove(form, 2);
                Assert.Equal(RowPlace(form, 3), FramePlace(form, startY));
                Assert.Equal(0, RowPlace(form, 3));
            }
        }
    }
}
