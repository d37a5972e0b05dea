/*
 * Menu entry holding a code, label and COLOR string.
 */
namespace jalteVo.Data.Entities
{
    public class MainMenu
    {
        public int MAIN_MENU_CD { get; set; }
        public string LABEL_NAME { get; set; }
        public string COLOR { get; set; }

        /// <summary>
        /// The only constructor, so creating an instance requires all three values.
        /// </summary>
        public MainMenu(int cd, string name, string color)
        {
            this.MAIN_MENU_CD = cd;
            this.LABEL_NAME = name;
            this.COLOR = color;
        }
    }
}
