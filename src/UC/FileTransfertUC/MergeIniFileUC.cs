/*
 * Shows an INI file's text and lets the user pick lines to copy: per section through generated
 * check boxes, one line at a time by double-click, or by dragging over them. readFile must run
 * first, because it loads both the text and the Section array that every other handler indexes
 * into. Picked lines are kept in arrSelectedLines, keyed by line index with a LineStruct value,
 * and are highlighted in the text box. getModifs and the View Modifications preview both read that
 * table sorted by line index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using System.IO;
using System.Drawing;
using System.Text;
using System.Collections;

namespace TalsaVo.Src.UC.FileTransfertUC
{
    public partial class MergeIniFileUC : UserControl
    {
        Color selectedColor = System.Drawing.SystemColors.Highlight;
        Color noSelectedColor = System.Drawing.Color.White;

        /// <summary>
        /// The key is the zero-based line index and the value is the LineStruct for that line; the
        /// key makes each line appear at most once.
        /// </summary>
        Hashtable arrSelectedLines;
        Section[] arrSections;

        public MergeIniFileUC()
        {
            InitializeComponent();
            arrSelectedLines = new Hashtable();
        }

        public string MergeDtcGrpBoxTxt { get { return iniFileGrpBox.Text; } set { iniFileGrpBox.Text = value; } }

        public void readFile(string localFilePath)
        {
            iniFileRichTxtBox.LoadFile(localFilePath, RichTextBoxStreamType.PlainText);
            this.arrSections = IniFile.getSections(localFilePath);
            createGroupBox();
        }

        /// <summary>
        /// The hashtable returns its values in no set order, so they are sorted with
        /// LineStruct.CompareTo to give ascending line indexes.
        /// </summary>
        public LineStruct[] getModifs()
        {
            ArrayList arrLines = new ArrayList(arrSelectedLines.Values);
            arrLines.Sort();
            LineStruct[] modifs = new LineStruct[arrSelectedLines.Count];

            IEnumerator e = arrLines.GetEnumerator();
            int index = 0;
            while (e.MoveNext())
            {
                modifs[index] = (LineStruct)e.Current;
                index++;
            }
            return modifs;
        }

        /// <summary>
        /// Adds one check box per section, stacked 23 pixels apart from y=15, then a Select All
        /// button 35 pixels below the last box, or at y=35 when there are no sections. The file
        /// view is then moved to sit 17 pixels right of the resized group box.
        /// </summary>
        private void createGroupBox()
        {
            sectionToCopyGrpBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            int i = 0;
            CheckBox check = null;
            
            IEnumerator e = arrSections.GetEnumerator();
            
            while (e.MoveNext())
            {
                check = new CheckBox();
                check.Text = ((Section)e.Current).SectionName;

                check.Location = new System.Drawing.Point(30, 15 + i * 23);

                check.CheckedChanged += new EventHandler(selectSection);
                check.TabIndex = i;

                sectionToCopyGrpBox.Controls.Add(check);
                i++;
            }
            
            Button selectAllBtn = new Button();
            selectAllBtn.Text = "Select All";
            selectAllBtn.AutoSize = true;

            selectAllBtn.TabIndex = i;
            selectAllBtn.Location = new System.Drawing.Point(18, (check != null ? check.Location.Y : 0) + 35);
            selectAllBtn.Click += new EventHandler(selectAllSections);

            sectionToCopyGrpBox.Controls.Add(selectAllBtn);

            iniFileGrpBox.Location = new System.Drawing.Point(sectionToCopyGrpBox.Width + 17, 0);
        }

        private void selectAllSections (object sender, EventArgs e)
        {
            Button selectAllBtn = (Button)sender;

            bool isChecked = true;

            // The button text doubles as its state: Select All checks every box and changes the
            // label, and the other label clears every box. Each change fires selectSection, which
            // does the line work.
            if (selectAllBtn.Text == "Select All")
            {
                selectAllBtn.Text = "Unselect All";
                isChecked = true;
            }
            else { selectAllBtn.Text = "Select All"; isChecked = false; }
            
            IEnumerator e2 = sectionToCopyGrpBox .Controls.GetEnumerator();
            
            while(e2.MoveNext())
            {
                if (e2.Current is CheckBox)
                {
                    CheckBox check = (CheckBox)e2.Current;
                    check.Checked = isChecked;
                }
            }            
        }

        private void selectSection(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            int indexSection = Section.getIndexOfSection(arrSections, check.Text);
            int startLine = arrSections[indexSection].NumLineOfSection;
            int endLine = -1;

            if (indexSection < arrSections.Length - 1)
            {
                int indexNextSection = indexSection + 1;
                endLine = arrSections[indexNextSection].NumLineOfSection;
            }
            else
            {
                endLine = iniFileRichTxtBox.Lines.Length - 1;
            }

            for (int i = startLine + 1; i < endLine; i++)
            {
                if (check.Checked)
                { selectLine(i); }
                else
                { unselectLine(i); }
            }
        }

        private void selectLine (int indexLine)
        {
            LineStruct currentLine = new LineStruct();
            currentLine.IndexLine = indexLine;
            // The stored text is trimmed, and its trimmed length is what gets highlighted from the
            // start of the line.
            currentLine.Text = iniFileRichTxtBox.Lines[indexLine].Trim();
            // trouve la section associée a cette ligne
            currentLine.Section = Section.getSectionOfLine(arrSections, indexLine);
            // Lines with no section, such as those above the first header, are neither highlighted
            // nor recorded.
            if (currentLine.Section != null)
            {
                // coloration des champs sélectionné
                iniFileRichTxtBox.SelectionStart = iniFileRichTxtBox.GetFirstCharIndexFromLine(indexLine);
                iniFileRichTxtBox.SelectionLength = currentLine.Text.Length;
                iniFileRichTxtBox.SelectionBackColor = selectedColor;
                // Collapsing the selection keeps the background color and hides the selection
                // itself.
                iniFileRichTxtBox.SelectionLength = 0;

                // ajoute la ligne aux lignes a copier si pas déjà fait
                if (!arrSelectedLines.ContainsKey(currentLine.IndexLine))
                {
                    arrSelectedLines.Add(currentLine.IndexLine, currentLine);
                }
            }
        }

        private void unselectLine (int indexLine)
        {
            // déselectionne une ligne
            int charIndex = iniFileRichTxtBox.GetFirstCharIndexFromLine(indexLine);
            iniFileRichTxtBox.SelectionStart = charIndex;
            // Unlike selectLine, this resets the untrimmed length, so the whole line goes back to
            // white.
            iniFileRichTxtBox.SelectionLength = iniFileRichTxtBox.Lines[indexLine].Length;
            iniFileRichTxtBox.SelectionBackColor = noSelectedColor;
            iniFileRichTxtBox.SelectionLength = 0;

            // supprime la ligne aux lignes a copier si déjà fait
            removeSelectedLine(indexLine);
        }

        /// <summary>
        /// Scans the stored values. Each key equals its value's IndexLine, so this gives the same
        /// answer as looking up the key.
        /// </summary>
        private bool isLineSelected (int indexLine)
        {
            IEnumerator e = this.arrSelectedLines.Values.GetEnumerator();
            while (e.MoveNext())
            {
                if (((LineStruct)e.Current).IndexLine == indexLine)
                {
                    return true;
                }
            }
            return false;
        }

        private void removeSelectedLine(int indexLine)
        {
            if (arrSelectedLines.ContainsKey(indexLine))
            {
                arrSelectedLines.Remove(indexLine);
            }
        }

        private void viewModifsBtn_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder(Util.EMPTY_STRING);
            // Creates one buffer per section, each starting with its [name] header line; the flags
            // record which sections got at least one line.
            StringBuilder[] sectionTexts = new StringBuilder[arrSections.Length];
            bool[] sectionModified = new bool[sectionTexts.Length];

            int i = 0;
            IEnumerator e2 = arrSections.GetEnumerator();
            while (e2.MoveNext())
            {
                sectionTexts[i] = new StringBuilder(Util.EMPTY_STRING);
                sectionTexts[i].Append('[').Append(((Section)e2.Current).SectionName).Append(']').Append(Environment.NewLine);
                i++;
            }

            ArrayList arrLines = new ArrayList(arrSelectedLines.Values);
            i = 0;
            arrLines.Sort();
            e2 = arrLines.GetEnumerator();
            LineStruct linestruct;
            while (e2.MoveNext())
            {
                linestruct = (LineStruct)e2.Current;
                // The section's IndexSection is used as a position in arrSections, so it must
                // match the order getSections returned.
                sectionTexts[linestruct.Section.IndexSection].Append("\t").Append(linestruct.Text).Append(Environment.NewLine);
                sectionModified[linestruct.Section.IndexSection] = true;
            }

            sb.Append("The following fields will be modified:  ").Append(Environment.NewLine).Append(Environment.NewLine);
            i = 0;
            int nbModifs = 0;
            e2 = sectionTexts.GetEnumerator();
            while (e2.MoveNext())
            {
                // nbModifs counts sections that have selected lines, not lines. When it stays
                // zero, only a message is shown.
                if (sectionModified[i])
                {
                    nbModifs++;
                    sb.Append(((StringBuilder)e2.Current).ToString()).Append(Environment.NewLine);
                }
                i++;
            }

            if (nbModifs > 0)
            {
                new ViewModifsDsg() { Text = "Modifications on file \"" + Path.GetFileName(Datas.Instance.PilotIniPath) + "\"", Lines = sb.ToString() }.ShowDialog();
            }
            else { Display.info("Nothing to merge."); }
        }

        private void iniFileRichTxtBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles the line that holds the caret, after clearing the text that the double-click
            // selected.
            int firstCharIndex = 0, lineIndex = iniFileRichTxtBox.GetLineFromCharIndex(iniFileRichTxtBox.SelectionStart);
            firstCharIndex = iniFileRichTxtBox.GetFirstCharIndexFromLine(lineIndex);
            iniFileRichTxtBox.SelectionLength = 0;            
            if (!isLineSelected(lineIndex))
            {
                selectLine(lineIndex);
            }
            else
            {
                unselectLine(lineIndex);
            }
        }

        private void iniFileRichTxtBox_MouseUp(object sender, MouseEventArgs e)
        {
            int firstLine = iniFileRichTxtBox.GetLineFromCharIndex(iniFileRichTxtBox.SelectionStart);
            // The end position can be the first character of the next line, for example when a
            // full line is dragged through its line break; that next line is then picked too.
            int lastLine = iniFileRichTxtBox.GetLineFromCharIndex(iniFileRichTxtBox.SelectionStart + iniFileRichTxtBox.SelectionLength);
            
            int firstCharIndex = iniFileRichTxtBox.GetFirstCharIndexFromLine(firstLine);
            int lastCharIndex = iniFileRichTxtBox.GetFirstCharIndexFromLine(lastLine + 1);            
            
            // A drag only ever adds lines. A plain click with no selected text changes nothing.
            if (iniFileRichTxtBox.SelectionLength > 0)
            {
                iniFileRichTxtBox.SelectionLength = 0;
                for (int i = firstLine; i <= lastLine; i++)
                {
                    if (!isLineSelected(i))
                    {
                        selectLine(i);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Orders by IndexLine alone, which getModifs and the preview rely on. Comparing with anything
    /// other than a LineStruct throws at the cast.
    /// </summary>
    public class LineStruct : IComparable
    {
        public int IndexLine = -1;
        public string Text = Util.EMPTY_STRING;
        public Section Section = new Section();

        public int CompareTo(object obj)
        {
            LineStruct line = (LineStruct)obj;

            if (this.IndexLine > line.IndexLine) { return 1; }
            else { if (this.IndexLine < line.IndexLine) { return -1; } }
            return 0;
        }
    }
}
