/*
 * Carries one mishkalim record as public fields: the undotted and dotted forms, the grammatical
 * enum values and the last-update time. The parameterless constructor leaves every field at its
 * default value. The other constructor sets each field, storing pTime into Zeman and pMussa, a
 * Guf, into Mussa.
 */
using System;

namespace Nikkud
{
    public class MishkalRecord
    {
        // holds the contents of a mishkalim database record

        // record's fields
        public int Id;
        public String NotDotted;
        public String Dotted;
        public Zeman Zeman;
        public Binyan Binyan;
        public Guf Guf;
        public Gizra Gizra;
        public Guf Mussa;
        public DateTime LastUpdated;

        public MishkalRecord()
        {
        }

        public MishkalRecord(int pId, String pNotDotted, String pDotted, Zeman pTime, Binyan pBinyan, Guf pGuf, Gizra pGizra, Guf pMussa, DateTime pLastUpdated)
        {
            Id = pId;
            NotDotted = pNotDotted;
            Dotted = pDotted;
            Zeman = pTime;
            Binyan = pBinyan;
            Guf = pGuf;
            Gizra = pGizra;
            Mussa = pMussa;
            LastUpdated = pLastUpdated;
        }
    }
}
