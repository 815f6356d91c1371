namespace TalsaVo.Src.AccessFile
{
    /// <summary>
    /// A "[name]" header of an ini file: its zero-based line number and its rank among the
    /// sections (IniFile.getSections).
    /// </summary>
    public class Section
    {
        private int numLineOfSection = -1;
        private int indexSection = -1;
        private string sectionName = "";

        public int NumLineOfSection
        {
            get { return numLineOfSection; }
            set { numLineOfSection = value; }
        }

        public int IndexSection
        {
            get { return indexSection; }
            set { indexSection = value; }
        }

        public string SectionName
        {
            get { return sectionName; }
            set { sectionName = value; }
        }

        /// <summary>
        /// Index of the first section of that name, -1 when there is none.
        /// </summary>
        public static int getIndexOfSection(Section[] sections, string name)
        {
            for (int i = 0; i < sections.Length; i++)
            {
                if (sections[i].SectionName == name) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// The section a line falls in: the last one whose header is on or before it; null for a
        /// line before the first section.
        /// </summary>
        public static Section getSectionOfLine(Section[] sections, int lineIndex)
        {
            Section found = null;
            for (int i = 0; i < sections.Length && sections[i].NumLineOfSection <= lineIndex; i++)
            {
                found = sections[i];
            }
            return found;
        }
    }
}
