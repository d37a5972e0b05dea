/*
 * Menu entry record holding NAME, TEXT and an IS_USE flag.
 */
namespace jalteVo.Data.Entities
{
    public class ContextMenuItems
    {
        public string NAME { get; set; }
        public string TEXT { get; set; }
        public bool IS_USE { get; set; }
    }
}
