/*
 * One operator of the site, as the grids show it by id.
 */
namespace WeChat.Models
{
    public class OperatorItem
    {
        public int id;
        public string name;
    }
}
