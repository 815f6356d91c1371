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
            richTextBox1.LoadFile(localFilePath, RichTextBoxStreamType.PlainText);
            this.arrSections = IniFile.getSections(localFilePath);
            createGroupBox();
        }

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
            
            Button allCheck = new Button();
            allCheck.Text = "Select All";
            allCheck.AutoSize = true;

            allCheck.TabIndex = i;
            allCheck.Location = new System.Drawing.Point(18, (check != null ? check.Location.Y : 0) + 35);
            allCheck.Click += new EventHandler(selectAllSections);

            sectionToCopyGrpBox.Controls.Add(allCheck);

            iniFileGrpBox.Location = new System.Drawing.Point(sectionToCopyGrpBox.Width + 17, 0);
        }

        private void selectAllSections (object sender, EventArgs e)
        {
            Button check = (Button)sender;

            bool isChecked = true;

            if (check.Text == "Select All")
            {
                check.Text = "Unselect All";
                isChecked = true;
            }
            else { check.Text = "Select All"; isChecked = false; }
            
            IEnumerator e2 = sectionToCopyGrpBox .Controls.GetEnumerator();
            
            while(e2.MoveNext())
            {
                if (e2.Current is CheckBox)
                {
                    CheckBox temp = (CheckBox)e2.Current;
                    temp.Checked = isChecked;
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
                endLine = richTextBox1.Lines.Length - 1;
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
            currentLine.Text = richTextBox1.Lines[indexLine].Trim();
            // trouve la section associée a cette ligne
            currentLine.Section = Section.getSectionOfLine(arrSections, indexLine);
            if (currentLine.Section != null)
            {
                // coloration des champs sélectionné
                richTextBox1.SelectionStart = richTextBox1.GetFirstCharIndexFromLine(indexLine);
                richTextBox1.SelectionLength = currentLine.Text.Length;
                richTextBox1.SelectionBackColor = selectedColor;
                richTextBox1.SelectionLength = 0;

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
            int charIndex = richTextBox1.GetFirstCharIndexFromLine(indexLine);
            richTextBox1.SelectionStart = charIndex;
            richTextBox1.SelectionLength = richTextBox1.Lines[indexLine].Length;
            richTextBox1.SelectionBackColor = noSelectedColor;
            richTextBox1.SelectionLength = 0;

            // supprime la ligne aux lignes a copier si déjà fait
            removeSelectedLine(indexLine);
        }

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

        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder(Util.EMPTY_STRING);
            StringBuilder[] arrStr = new StringBuilder[arrSections.Length];
            bool[] arrBool = new bool[arrStr.Length];

            int i = 0;
            IEnumerator e2 = arrSections.GetEnumerator();
            while (e2.MoveNext())
            {
                arrStr[i] = new StringBuilder(Util.EMPTY_STRING);
                arrStr[i].Append('[').Append(((Section)e2.Current).SectionName).Append(']').Append(Environment.NewLine);
                i++;
            }

            ArrayList a = new ArrayList(arrSelectedLines.Values);
            i = 0;
            a.Sort();
            e2 = a.GetEnumerator();
            LineStruct linestruct;
            while (e2.MoveNext())
            {
                linestruct = (LineStruct)e2.Current;
                arrStr[linestruct.Section.IndexSection].Append("\t").Append(linestruct.Text).Append(Environment.NewLine);
                arrBool[linestruct.Section.IndexSection] = true;
            }

            sb.Append("The following fields will be modified:  ").Append(Environment.NewLine).Append(Environment.NewLine);
            i = 0;
            int nbModifs = 0;
            e2 = arrStr.GetEnumerator();
            while (e2.MoveNext())
            {
                if (arrBool[i])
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

        private void richTextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int firstCharIndex = 0, lineIndex = richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart);
            firstCharIndex = richTextBox1.GetFirstCharIndexFromLine(lineIndex);
            richTextBox1.SelectionLength = 0;            
            if (!isLineSelected(lineIndex))
            {
                selectLine(lineIndex);
            }
            else
            {
                unselectLine(lineIndex);
            }
        }

        private void richTextBox1_MouseUp(object sender, MouseEventArgs e)
        {
            int charIndex1 = richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart);
            int charIndex2 = richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart + richTextBox1.SelectionLength);
            
            int firstCharIndex = richTextBox1.GetFirstCharIndexFromLine(charIndex1);
            int lastCharIndex = richTextBox1.GetFirstCharIndexFromLine(charIndex2 + 1);            
            
            if (richTextBox1.SelectionLength > 0)
            {
                richTextBox1.SelectionLength = 0;
                for (int i = charIndex1; i <= charIndex2; i++)
                {
                    if (!isLineSelected(i))
                    {
                        selectLine(i);
                    }
                }
            }
        }
    }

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
