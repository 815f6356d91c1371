/*
 * Stores four countermeasure values, two integers and two doubles, and counts how many times each
 * setter has run. Each Changed flag is true only after at least two assignments, so the first
 * assignment counts as the initial load rather than a change. For example, BQ = 3 makes the count
 * 1 and the flag false; BQ = 4 makes it 2 and the flag true. Assigning the same value again still
 * counts. Setting a flag to false puts the count back to 1, so the next assignment raises it
 * again. Setting a flag to true does nothing.
 */
namespace TalsaVo.Src.DTC.EWS
{
    public class CounterMeasure
    {
        private int bq;
        private double bi;

        private int sq;
        private double si;

        private int bqNbChanged = 0;
        private int biNbChanged = 0;
        private int sqNbChanged = 0;
        private int siNbChanged = 0;

        public CounterMeasure()
        {

        }

        public int BQ
        {
            get { return this.bq; }
            set { this.bq = value; this.bqNbChanged++; }
        }

        public double BI
        {
            get { return this.bi; }
            set { this.bi = value; this.biNbChanged++; }
        }

        public int SQ
        {
            get { return this.sq; }
            set { this.sq = value; this.sqNbChanged++; }
        }

        public double SI
        {
            get { return this.si; }
            set { this.si = value; this.siNbChanged++; }
        }

        public bool BQChanged
        {
            get { return this.bqNbChanged > 1; }
            set
            {
                if (value == false)
                {
                    this.bqNbChanged = 1;
                }
            }
        }
        public bool BIChanged
        {
            get { return this.biNbChanged > 1; }
            set
            {
                if (value == false)
                {
                    this.biNbChanged = 1;
                }
            }
        }
        public bool SQChanged
        {
            get { return this.sqNbChanged > 1; }
            set
            {
                if (value == false)
                {
                    this.sqNbChanged = 1;
                }
            }
        }
        public bool SIChanged
        {
            get { return this.siNbChanged > 1; }
            set
            {
                if (value == false)
                {
                    this.siNbChanged = 1;
                }
            }
        }
    }
}
