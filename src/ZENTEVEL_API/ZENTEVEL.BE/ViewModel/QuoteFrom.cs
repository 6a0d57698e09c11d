/*
 * Holds an integer ID paired with a name; no behavior.
 */
namespace ZENTEVEL.BE.ViewModel
{
    public class QuoteFrom
    {
        public int QuoteFromID { get; set; }
        public string QuoteFromName { get; set; }
    }
}
