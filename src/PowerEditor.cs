/*
 * Keeps a list of powers mirrored item for item in the list box, and edits the selected one
 * through the form's controls. Selecting a power copies its fields into the controls. Every
 * control change, wired to field_Changed in the designer, copies all controls back into that power
 * and repaints the preview panel through the shared renderer. Open and Save move the whole list to
 * and from an XML file with a "powers" root. Print pages through the same list with
 * RenderPowerList, carrying nextPrintIndex from page to page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

namespace GoFourth
{
    public partial class PowerEditor : Form
    {
        /// <summary>
        /// Kept in the same order as powerListBox.Items: add and remove change both, and OpenPowers
        /// replaces both together.
        /// </summary>
        internal List<Power> powers = new List<Power>();
        /// <summary>
        /// Used both for the preview panel and for printed pages.
        /// </summary>
        private PowerBlockRenderer renderer = new PowerBlockRenderer();
        // Set while the fields are filled from the selected power, so their change events do not
        // write half-filled values back into it.
        private bool showingPower = false;
        // The index RenderPowerList returned for the page before, where the next page starts.
        private int nextPrintIndex = 0;

        public PowerEditor()
        {
            InitializeComponent();

            // Item indexes must equal enum values, because the selection handler and field_Changed
            // cast between SelectedIndex and the enum.
            FillChoices(typeComboBox, typeof(PowerType));
            FillChoices(usageComboBox, typeof(PowerUsage));
            FillChoices(actionTypeComboBox, typeof(ActionType));
            FillChoices(targetTypeComboBox, typeof(TargetType));
        }

        internal Power SelectedPower
        {
            // Null when no item is selected.
            get { return powerListBox.SelectedItem as Power; }
        }

        /// <summary>
        /// For example, an enum whose Max is 3 gets items for the values 0, 1 and 2. An enum
        /// without a Max member makes Enum.Parse throw.
        /// </summary>
        private static void FillChoices(ComboBox comboBox, Type enumType)
        {
            // Each enum's Max member marks its end and is not a choice, so the item index is the
            // enum value.
            int max = (int) Enum.Parse(enumType, "Max");
            for (int value = 0; value < max; value++)
            {
                comboBox.Items.Add(Enum.ToObject(enumType, value));
            }
        }

        private void powerListBox_Format(object sender, ListControlConvertEventArgs e)
        {
            // The list box shows each power by its Name. Because of this, field_Changed sets the
            // item again after a rename.
            e.Value = ((Power) e.ListItem).Name;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            Power power = new Power();
            powers.Add(power);
            powerListBox.Items.Add(power);
            // Selecting the new power raises SelectedIndexChanged, which fills the fields with its
            // values.
            powerListBox.SelectedItem = power;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            int index = powerListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // The power is removed before the item, while SelectedPower still refers to it.
            powers.Remove(SelectedPower);
            powerListBox.Items.RemoveAt(index);
            // Selects the item that moved into the removed slot, or the new last item. For
            // example, removing index 2 of three items selects index 1. With no items left, -1
            // clears the selection.
            powerListBox.SelectedIndex = Math.Min(index, powerListBox.Items.Count - 1);
            // With nothing selected, the selection handler returns early, so only this call clears
            // the old block from the preview.
            previewPanel.Invalidate();
        }

        private void powerListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Power power = SelectedPower;
            if (power == null)
            {
                return;
            }

            // Each assignment below raises field_Changed. Without the flag, the first one would
            // write the previous power's remaining control values into this power.
            showingPower = true;
            nameTextBox.Text = power.Name;
            typeComboBox.SelectedIndex = (int) power.Type;
            classTextBox.Text = power.Class;
            // The designer sets the full int range on this control, so any level fits.
            levelNumericUpDown.Value = power.Level;
            usageComboBox.SelectedIndex = (int) power.Usage;
            actionTypeComboBox.SelectedIndex = (int) power.ActionType;
            targetTypeComboBox.SelectedIndex = (int) power.TargetType;
            targetTextTextBox.Text = power.TargetText;
            numberOfUsesNumericUpDown.Value = power.NumberOfUses;
            flavorTextBox.Text = power.Flavor;
            // Joined as the renderer joins them.
            keywordsTextBox.Text = String.Join(", ", power.Keywords);
            // Clearing raises RowsRemoved, which the flag also holds back.
            descriptionLinesGridView.Rows.Clear();
            foreach (Power.PowerDescriptionLine line in power.DescriptionLines)
            {
                descriptionLinesGridView.Rows.Add(line.Header, line.Text);
            }
            showingPower = false;

            previewPanel.Invalidate();
        }

        /// <summary>
        /// Rebuilds every field of the selected power from all controls, whichever one changed.
        /// </summary>
        private void field_Changed(object sender, EventArgs e)
        {
            Power power = SelectedPower;
            if (power == null || showingPower)
            {
                return;
            }

            power.Name = nameTextBox.Text;
            power.Type = (PowerType) typeComboBox.SelectedIndex;
            power.Class = classTextBox.Text;
            power.Level = (int) levelNumericUpDown.Value;
            power.Usage = (PowerUsage) usageComboBox.SelectedIndex;
            power.ActionType = (ActionType) actionTypeComboBox.SelectedIndex;
            power.TargetType = (TargetType) targetTypeComboBox.SelectedIndex;
            power.TargetText = targetTextTextBox.Text;
            power.NumberOfUses = (int) numberOfUsesNumericUpDown.Value;
            power.Flavor = flavorTextBox.Text;

            power.Keywords = new List<string>();
            // Empty pieces are dropped and the rest are trimmed. For example, "Arcane, Force,"
            // gives Arcane and Force.
            foreach (string keyword in keywordsTextBox.Text.Split(','))
            {
                if (keyword.Trim() != "")
                {
                    power.Keywords.Add(keyword.Trim());
                }
            }

            power.DescriptionLines = new List<Power.PowerDescriptionLine>();
            foreach (DataGridViewRow row in descriptionLinesGridView.Rows)
            {
                // The grid's last row is the empty one for adding a line.
                if (!row.IsNewRow)
                {
                    // Convert.ToString turns an empty cell's null into an empty string.
                    power.DescriptionLines.Add(new Power.PowerDescriptionLine(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value)));
                }
            }

            // Setting the item again makes the list show the new name.
            powerListBox.Items[powerListBox.SelectedIndex] = power;
            previewPanel.Invalidate();
        }

        private void previewPanel_Paint(object sender, PaintEventArgs e)
        {
            if (SelectedPower != null)
            {
                // The power block is drawn from the panel's top-left corner, at the panel's width.
                renderer.RenderPowerBlock(e.Graphics, new PointF(0, 0), previewPanel.ClientSize.Width, SelectedPower);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // Any error goes to the message box. OpenPowers leaves the list as it was.
                OpenPowers(openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not open " + openFileDialog.FileName + ":\n" + ex.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void OpenPowers(string fileName)
        {
            // Read into a list of its own, so a file that Power.Load rejects halfway leaves the
            // current list as it was.
            List<Power> loaded = new List<Power>();
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                // Skips the XML declaration and whitespace. ReadStartElement then throws if the
                // root is not "powers".
                reader.MoveToContent();
                reader.ReadStartElement("powers");
                // Reading stops at the first node that is not a "power" start element.
                while (reader.IsStartElement("power"))
                {
                    Power power = new Power();
                    power.Load(reader);
                    loaded.Add(power);
                }
            }

            // The current list is replaced only after the whole file has been read.
            powers = loaded;
            powerListBox.Items.Clear();
            powerListBox.Items.AddRange(powers.ToArray());
            if (powers.Count > 0)
            {
                // Selecting the first power fills the fields. An empty file leaves nothing
                // selected.
                powerListBox.SelectedIndex = 0;
            }
            previewPanel.Invalidate();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SavePowers(saveFileDialog.FileName);
            }
        }

        internal void SavePowers(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                // Writes the root that OpenPowers expects, with the powers in list order.
                writer.WriteStartElement("powers");
                foreach (Power power in powers)
                {
                    power.Save(writer);
                }
                writer.WriteEndElement();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The preview dialog drives printDocument, so its events run from here.
            printPreviewDialog.ShowDialog(this);
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each print, including a second one from the same preview, starts again at the first
            // power.
            nextPrintIndex = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // RenderPowerList returns the index of the first power it did not draw. For example,
            // if each page holds 12 of 40 powers, the returned indexes run 12, 24, 36, 40, giving
            // four pages.
            nextPrintIndex = renderer.RenderPowerList(e.Graphics, e.MarginBounds, powers, nextPrintIndex, 10);
            e.HasMorePages = nextPrintIndex < powers.Count;
        }
    }
}
