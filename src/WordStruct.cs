/*
 * Holds one analysed word as WordStruct, together with Latin-named enums for its grammatical
 * fields. Most members of Zeman, Binyan, Guf and Gizra carry a Hebrew label in a Description
 * attribute. Sug, NextWordResult and FormState are plain enums with no labels.
 */
namespace Nikkud
{
    /// <summary>
    /// Bundles a word with its Gizra, Zeman, Binyan, Guf and Sug values and a separate WordShoresh
    /// string. Being a struct, it is copied whole on each assignment.
    /// </summary>
    public struct WordStruct
    {
        public string Word;
        public Gizra WordGizra;
        public Zeman WordZeman;
        public Binyan WordBinyan;
        public Guf WordGuf;
        public Sug WordSug;
        public string WordShoresh;
    }
    /// <summary>
    /// כמות מפעולה מתרחשת במהלך הדיבור.
    /// פעולות נמשכות זה זמן בעברם, עתידם, הווהן 
    /// וכך גם פעולות בזמנים דיבוריים אחרים
    /// </summary>
    public enum Zeman
    {
        /// <summary>
        /// The labels match the members of זמן one for one and in the same order, so Avar through
        /// MaqorNatuy share their ordinals.
        /// </summary>
        [System.ComponentModel.Description("עבר")]
        Avar,
        [System.ComponentModel.Description("בינוני")]
        Benoni,
        [System.ComponentModel.Description("עתיד")]
        Atid,
        [System.ComponentModel.Description("ציווי")]
        Sivuy,
        [System.ComponentModel.Description("שם_הפועל")]
        ShemHapoal,
        [System.ComponentModel.Description("שם_פעולה")]
        ShemPeula,
        [System.ComponentModel.Description("מקור_נטוי")]
        MaqorNatuy
    }
    /// <summary>
    /// בניין, את הבניין בו רוצים לכתוב את הפועל 
    /// יבחר מי שרוצה לכתוב את הפועל
    /// </summary>
    public enum Binyan
    {
        /// <summary>
        /// The labels and their order follow בנין, so the values of the two enums line up by
        /// ordinal.
        /// </summary>
        [System.ComponentModel.Description("קל")]
        Kal,
        [System.ComponentModel.Description("נפעל")]
        Nifal,
        [System.ComponentModel.Description("הפעיל")]
        Hifil,
        [System.ComponentModel.Description("הופעל")]
        Hufal,
        [System.ComponentModel.Description("פיעל")]
        Piel,
        [System.ComponentModel.Description("פועל")]
        Pual,
        [System.ComponentModel.Description("התפעל")]
        Hitpael,
    }
    /// <summary>
    /// The explicit values 0 to 15 follow the order of גוף, and each label equals the name at that
    /// position there.
    /// </summary>
    public enum Guf
    {
        [System.ComponentModel.Description("אין")]
        None = 0,
        [System.ComponentModel.Description("הטיה")]
        Hattaya = 1,
        [System.ComponentModel.Description("מדבר")]
        Medabber = 2,
        [System.ComponentModel.Description("מדברים")]
        Medabberim = 3,
        [System.ComponentModel.Description("נוכח")]
        Nocheah = 4,
        [System.ComponentModel.Description("נוכחת")]
        Nochahat = 5,
        [System.ComponentModel.Description("נוכחים")]
        Nochehim = 6,
        [System.ComponentModel.Description("נוכחות")]
        Nochehot = 7,
        [System.ComponentModel.Description("נסתר")]
        Nistar = 8,
        [System.ComponentModel.Description("נסתרת")]
        Nisteret = 9,
        [System.ComponentModel.Description("נסתרים")]
        Nistarim = 10,
        [System.ComponentModel.Description("נסתרות")]
        Nistarot = 11,
        [System.ComponentModel.Description("יחיד")]
        Yahid = 12,
        [System.ComponentModel.Description("יחידה")]
        Yehida = 13,
        [System.ComponentModel.Description("רבים")]
        Rabbim = 14,
        [System.ComponentModel.Description("רבות")]
        Rabbot = 15,
    }
    /// <summary>
    /// Ordinals match גזרה up to Nau. The seventh member here is Naa, where גזרה has כפולים, so
    /// converting between the two by number pairs those two members. HafanNala has a summary
    /// comment but no Description attribute.
    /// </summary>
    public enum Gizra
    {
        [System.ComponentModel.Description("שלם")]
        Shalem,
        [System.ComponentModel.Description("חפן")]
        Hafan,
        [System.ComponentModel.Description("חפיץ")]
        Hafis,
        [System.ComponentModel.Description("נלה")]
        Nala,
        [System.ComponentModel.Description("מרובע")]
        Meruba,
        [System.ComponentModel.Description("נעו")]
        Nau,
        [System.ComponentModel.Description("נעה")]
        Naa,
        [System.ComponentModel.Description("נפי")]
        Nafi,
        /// <summary>
        /// חפן נלה
        /// </summary>
        HafanNala,
        [System.ComponentModel.Description("נפי נלה")]
        NafiNala
    }
    /// <summary>
    /// Has no Description labels, unlike the enums above.
    /// </summary>
    public enum Sug
    {
        Poal,
        Shem,
        ToarHaPoal
    }
    /// <summary>
    /// Lists the three outcomes a step to the next word can report.
    /// </summary>
    public enum NextWordResult
    {
        WordFound,
        EndOfFile,
        StepOver
    }
    public enum FormState
    {//is in Milla or Shoresh State
        Milla,
        Shoresh
    }
}
