/*
 * Pairs a criterion string with an id string, both settable after construction.
 */
namespace EPPpsaCommon
{
    public class BTId
    {
        public string criterion { get; set; }
        public string id { get; set; }
        public BTId(string c, string i)
        {
            criterion = c;
            id = i;
        }
    }
}
