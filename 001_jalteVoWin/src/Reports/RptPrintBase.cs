using GrapeCity.ActiveReports;

namespace jalteVo.Win.Reports
{
    /// <summary>
    /// 印刷テンプレート（.rpx）のレイアウトを LoadLayout で読み込んで印刷する帳票です。
    /// </summary>
    public class RptPrintBase : SectionReport
    {
    }
}
