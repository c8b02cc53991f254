using System;
using System.Collections.Generic;

namespace Nikkud
{
    /// <summary>
    /// a single record of Shorashim
    /// </summary>
    public class ShoreshRecord
    {
        public int ID;
        public string Shoresh;
        public int Sug;
        public Gizra gizra;
        public DateTime LastUpdated;
    }

    /// <summary>
    /// this class implements the Compare method of the Sort .NET Framework method for Milot
    /// </summary>
    public class NounComparer : IComparer<WordsRecord>
    {
        public int Compare(WordsRecord x, WordsRecord y)
        {
            // A record whose Word is null sorts before any other, and two null Words are equal; x
            // or y itself being null throws here.
            if(x.Word == null)
            {
                if(y.Word == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if(y.Word == null)
                {
                    return 1;
                }
                else
                {
                    // string.CompareTo orders by the current culture's rules. Equal words are
                    // ordered by DottedWord, as IsExist searches them.
                    int result = x.Word.CompareTo(y.Word);
                    return result != 0 ? result : string.Compare(x.DottedWord, y.DottedWord);
                }
            }
        }
    }

    /// <summary>
    /// this class implements the Compare method of the Sort .NET Framework method for Mishkalim
    /// </summary>
    public class MishkalComparer : IComparer<MishkalRecord>
    {
        public int Compare(MishkalRecord x, MishkalRecord y)
        {
            if (x.NotDotted == null)
            {
                if (y.NotDotted == null)
                    return 0;
                else
                    return -1;
            }
            else
            {
                if (y.NotDotted == null)
                    return 1;
                else
                {
                    //shorter string goes first
                    int lengthComper = x.NotDotted.Length.CompareTo(y.NotDotted.Length);
                    // Only length decides: equal lengths return 0 whatever the letters, so an
                    // unstable sort such as List<T>.Sort may reorder them. Example: lengths 3 and
                    // 4 give -1.
                    return lengthComper;
                }
            }
        }
    }

    /// <summary>
    /// this class implements the Compare method of the Sort .NET Framework method for Shorashim
    /// </summary>
    public class ShoreshComparer : IComparer<ShoreshRecord>
    {
        public int Compare(ShoreshRecord x, ShoreshRecord y)
        {
            // Null Shoresh sorts first, the same as in the other comparers.
            if (x.Shoresh == null)
            {
                if (y.Shoresh == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y.Shoresh == null)
                {
                    return 1;
                }
                else
                {
                    // Text decides first; gizra breaks ties by its underlying enum value.
                    int getShoreshComprison = x.Shoresh.CompareTo(y.Shoresh);
                    if (getShoreshComprison != 0)
                    {
                        return getShoreshComprison;
                    }
                    else
                    {
                        return x.gizra.CompareTo(y.gizra);
                    }
                }
            }
        }
    }
}
