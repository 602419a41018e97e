/*
 * Drives PowerEditor the way a user would: through its shown controls and its internal list, open,
 * save and print members. The tests cover editing through the window, a save followed by an open
 * in a fresh window, files that OpenPowers rejects, and page counts from repeated prints. Printing
 * is run without a printer by raising PrintDocument's events by reflection on a bitmap page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using Xunit;

// The editor's windows share Mono's one Windows Forms thread state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GoFourth.Tests
{
    public class PowerEditorTests
    {
        private static PowerEditor ShowEditor()
        {
            PowerEditor editor = new PowerEditor();
            // Buttons click and lists select only once the window is shown.
            editor.Show();
            return editor;
        }

        private static string Describe(Power power)
        {
            // Every public field in one line, so that powers compare field by field.
            string text = String.Join("|", power.Name, power.Type, power.Class, power.Level, power.Usage, power.ActionType, power.TargetType, power.TargetText, power.NumberOfUses, power.Flavor, String.Join(",", power.Keywords));
            foreach (Power.PowerDescriptionLine line in power.DescriptionLines)
            {
                text += "|" + line.Header + ":" + line.Text;
            }
            return text;
        }

        [Fact]
        public void AddEditAndRemoveThroughTheWindow()
        {
            using (PowerEditor editor = ShowEditor())
            {
                editor.addButton.PerformClick();
                editor.addButton.PerformClick();
                Power power = editor.SelectedPower;
                // The second added power is selected, and it is the second entry in the editor's
                // list.
                Assert.Same(editor.powers[1], power);
                Assert.Equal("Unnamed Power", editor.nameTextBox.Text);

                // Each assignment raises field_Changed, which rewrites every field of the selected
                // power.
                editor.nameTextBox.Text = "Magic Missile";
                editor.typeComboBox.SelectedIndex = (int) PowerType.Utility;
                editor.classTextBox.Text = "Wizard";
                editor.levelNumericUpDown.Value = 3;
                editor.usageComboBox.SelectedIndex = (int) PowerUsage.AtWill;
                editor.actionTypeComboBox.SelectedIndex = (int) ActionType.Minor;
                editor.targetTypeComboBox.SelectedIndex = (int) TargetType.Ranged;
                editor.targetTextTextBox.Text = "One creature";
                editor.numberOfUsesNumericUpDown.Value = 2;
                editor.flavorTextBox.Text = "Bolts of light.";
                editor.keywordsTextBox.Text = "Arcane, Force,";
                // Adding a row and then setting its cells raises CellValueChanged, so the
                // description line reaches the power.
                editor.descriptionLinesGridView.Rows.Add();
                editor.descriptionLinesGridView.Rows[0].Cells[0].Value = "Hit";
                editor.descriptionLinesGridView.Rows[0].Cells[1].Value = "2d4 damage.";

                // The trailing comma in the keywords adds nothing, and the space after each comma
                // is trimmed.
                Assert.Equal("Magic Missile|Utility|Wizard|3|AtWill|Minor|Ranged|One creature|2|Bolts of light.|Arcane,Force|Hit:2d4 damage.", Describe(power));
                // The list item text follows the new name through the Format handler.
                Assert.Equal("Magic Missile", editor.powerListBox.GetItemText(editor.powerListBox.Items[1]));

                // Removing the last of two powers leaves one, selected in its place.
                editor.removeButton.PerformClick();
                Assert.Equal(new[] { editor.SelectedPower }, editor.powers);
                Assert.NotSame(power, editor.SelectedPower);
            }
        }

        private static Power MakePower(string name, ActionType action, params string[] keywords)
        {
            Power power = new Power();
            power.Name = name;
            power.Type = PowerType.Utility;
            power.Class = "Cleric";
            power.Level = 7;
            power.Usage = PowerUsage.Daily;
            power.ActionType = action;
            power.TargetType = TargetType.Close;
            power.TargetText = "burst 1";
            power.NumberOfUses = 2;
            // The angle brackets check that markup characters survive the trip through the file.
            // The second description line checks that an empty header survives too.
            power.Flavor = "Light <and> shadow.";
            power.Keywords.AddRange(keywords);
            power.DescriptionLines.Add(new Power.PowerDescriptionLine("Effect", "Allies heal."));
            power.DescriptionLines.Add(new Power.PowerDescriptionLine("", "Sustain minor."));
            return power;
        }

        [Fact]
        public void SavedPowersOpenInANewWindowWithEveryFieldEqual()
        {
            string fileName = Path.GetTempFileName();
            List<Power> saved = new List<Power> { MakePower("Bless", ActionType.Minor, "Divine", "Radiant"), MakePower("Aid", ActionType.Interrupt) };
            using (PowerEditor editor = ShowEditor())
            {
                // Powers are added to the list alone. SavePowers reads only the list, not the list
                // box.
                editor.powers.AddRange(saved);
                editor.SavePowers(fileName);
            }

            using (PowerEditor editor = ShowEditor())
            {
                editor.OpenPowers(fileName);
                Assert.Equal(saved.ConvertAll(Describe), editor.powers.ConvertAll(Describe));
                // Opening selects the first power, so the fields show it.
                Assert.Equal("Bless", editor.nameTextBox.Text);
                Assert.Equal((int) ActionType.Minor, editor.actionTypeComboBox.SelectedIndex);
            }
            File.Delete(fileName);
        }

        [Fact]
        public void ARejectedFileLeavesTheListAsItWas()
        {
            string fileName = Path.GetTempFileName();
            using (PowerEditor editor = ShowEditor())
            {
                editor.addButton.PerformClick();
                Power power = editor.SelectedPower;

                // A power with no level attribute, then a file that is not XML.
                string[] rejected =
                {
                    "<powers><power name=\"A\" type=\"Attack\" class=\"B\" usage=\"Daily\" actiontype=\"Minor\" targettype=\"Melee\" targettext=\"\" numberofuses=\"0\"><flavor>F</flavor></power></powers>",
                    "not a power file"
                };
                foreach (string text in rejected)
                {
                    File.WriteAllText(fileName, text);
                    // Any exception type passes; what matters is the state afterwards.
                    Assert.ThrowsAny<Exception>(() => editor.OpenPowers(fileName));
                    Assert.Equal(new[] { power }, editor.powers);
                    Assert.Single(editor.powerListBox.Items);
                    // The selection is checked as well as the list, since OpenPowers rewrites both
                    // together.
                    Assert.Same(power, editor.SelectedPower);
                }
            }
            File.Delete(fileName);
        }

        private static void Raise(PrintDocument document, string method, EventArgs e)
        {
            // PrintDocument raises its events through protected methods, as a print controller does.
            typeof(PrintDocument).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { e });
        }

        private static int PrintPages(PrintDocument document)
        {
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                Raise(document, "OnBeginPrint", new PrintEventArgs());
                int pages = 0;
                PrintPageEventArgs e;
                do
                {
                    // New arguments each page, because HasMorePages is set afresh by every
                    // PrintPage call.
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    Raise(document, "OnPrintPage", e);
                    pages++;
                }
                while (e.HasMorePages && pages < 100);
                return pages;
            }
        }

        [Fact]
        public void PrintingPagesThroughEveryPowerAndStartsAgainEachPrint()
        {
            using (PowerEditor editor = ShowEditor())
            {
                for (int i = 0; i < 40; i++)
                {
                    editor.addButton.PerformClick();
                }

                int pages = PrintPages(editor.printDocument);
                // Forty powers need more than one page but stay under the cap.
                Assert.InRange(pages, 2, 99);
                // An equal count on the second print shows that BeginPrint resets the starting
                // index.
                Assert.Equal(pages, PrintPages(editor.printDocument));
            }
        }
    }
}
