namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// 上部にグリッドを並べる画面（行事予定表）の基本クラスです。
    /// </summary>
    public class SubHasGridTopBase : SubHasGridBase
    {
    }
}
