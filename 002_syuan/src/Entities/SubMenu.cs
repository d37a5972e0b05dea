namespace jalteVo.Data.Entities
{
    /// <summary>
    /// サブメニュー.
    /// </summary>
    public class SubMenu
    {
        /// <summary>
        /// サブメニューコード
        /// </summary>
        public int SUB_MENU_CD { get; set; }
        /// <summary>
        /// メインメニューコード
        /// </summary>
        public int MAIN_MENU_CD { get; set; }
        /// <summary>
        /// ラベル名称
        /// </summary>
        public string LABEL_NAME { get; set; }
        /// <summary>
        /// ベースコントロール
        /// </summary>
        public string BASE_CTRL { get; set; }
        /// <summary>
        /// メインコントロール
        /// </summary>
        public string MAIN_CTRL { get; set; }

        /// <summary>
        /// サブメニュークラスの新しいインスタンスを初期化します。
        /// </summary>
        public SubMenu(int cd, int mcd, string name, string baseCtrl, string mainCtrl)
        {
            // Arguments map in order: cd to SUB_MENU_CD, mcd to MAIN_MENU_CD, name to LABEL_NAME.
            // Swapping the two string control arguments silently crosses BASE_CTRL and MAIN_CTRL.
            // There is no parameterless constructor.
            this.SUB_MENU_CD = cd;
            this.MAIN_MENU_CD = mcd;
            this.LABEL_NAME = name;
            this.BASE_CTRL = baseCtrl;
            this.MAIN_CTRL = mainCtrl;
        }
    }
}
