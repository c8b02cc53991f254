/*
 * Declares Hebrew-named classification enums. בנין, זמן and גוף list, in the same order, the
 * Description labels that Binyan, Zeman and Guf carry.
 */
namespace Nikkud
{

    public enum שיוך { Full, Kisur, Bituy, RasheTevoth }

    public enum בנין { קל, נפעל, הפעיל, הופעל, פיעל, פועל, התפעל }
    public enum גוף { אין, הטיה,
        מדבר, מדברים, נוכח, נוכחת, נוכחים, נוכחות, נסתר, נסתרת, נסתרים, נסתרות,
        יחיד, יחידה, רבים, רבות }
    public enum גזרה { שלם, חפן, חפיץ, נלה, מרובע, נעו, כפולים, נפי, חפן_נלה, נפי_נלה }
    public enum זמן { עבר, בינוני, עתיד, ציווי, שם_הפועל, שם_פעולה, מקור_נטוי }

}
