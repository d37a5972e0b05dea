using jalteVo.Data.Entities;
using GrapeCity.ActiveReports.Document;
using jalteVo.Data.Enums;
using jalteVo.Win.Controls.Main;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Controls;

namespace jalteVo.Win.Misc
{
    #region common delegate

    /// <summary>
    /// 底ナビゲーションの共通イベント
    /// </summary>
    /// <param name="evntType">ボタン種類</param>
    public delegate void BottomNaviCommonEventHander(BOTTOMNAVI_EVENT_TYPE evntType);
    /// <summary>
    /// 左ナビゲーションの共通イベント
    /// </summary>
    /// <param name="evntType">ボタン種類</param>
    /// <param name="value">パラメータ</param>
    public delegate void LeftNaviCommonEventHander(LEFTNAVI_EVENT_TYPE evntType, int value);

    /// <summary>
    /// 右ナビゲーションの共通イベント
    /// </summary>
    /// <param name="evntType">ボタン種類</param>
    /// <param name="value">パラメータ</param>
    public delegate void RightNaviCommonEventHander(RIGHTNAVI_EVENT_TYPE evntType, int value);
    /// <summary>
    /// 設定画面ページの共通イベント
    /// </summary>
    /// <param name="evntType">ボタン種類</param>
    /// <param name="value">パラメータ</param>
    public delegate void SetteiPageCommonEventHander<T>(T evntType, int value);

    /// <summary>
    /// 全てのイベント集約
    /// </summary>
    /// <param name="evntType">ボタン種類</param>
    public delegate void TransmitWpfEventHandler<T>(T evntType, object sender);

    /// <summary>
    /// WPF系の共通イベント
    /// </summary>
    /// <param name="evntType">画面種類</param>
    public delegate void NaviCommonEventHander<T>(T evntType, int value);
    #endregion common delegate

    #region DataGridView delegate

    /// <summary>
    /// 自動算出or手動入力
    /// </summary>
    /// <param name="isAuto">自動算出</param>
    public delegate void AutoCalcHyoteiEventHandler(bool isAuto);

    #endregion DataGridView delegate

    #region DialogBox delegate
    /// <summary>
    /// ダイアログ終了要求
    /// </summary>
    public delegate void ExcuteNgenEventHander();

    /// <summary>
    /// ダイアログ退避ボタンクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ButtonExtClickEventHander(object sender, CancelEventArgs e);

    /// <summary>
    /// ダイアログ再読み込みボタンクリック
    /// </summary>    
    public delegate void ButtonStdClickEventHander(object sender);

    /// <summary>
    /// ダイアログ先生の名前を入力没イベント
    /// </summary>
    public delegate void ButtonAddSenseiClickEventHander();

    /// <summary>
    /// ダイアログ取消没イベント
    /// </summary>
    public delegate void ButtonCancelClickEventHander();
    /// <summary>
    /// ダイアログのクローズイベント
    /// 呼び出す時は、if (CloseQuery != null) CloseQuery(this, e);
    /// 使用する時は、private void frm_CloseQuery(object sender, System.ComponentModel.CancelEventArgs e)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CloseQueryWindowEventHandler(object sender, CancelEventArgs e);


    #endregion DialogBox delegate

    #region action delegate

    /// <summary>
    /// ログアウトボタンのイベント
    /// </summary>
    public delegate void ButtonLogoutClickEventHandler();

    /// <summary>
    /// 検証要求のイベント
    /// </summary>
    public delegate void ValidateUpdateEventHander();

    /// <summary>
    /// 直接の更新要求
    /// </summary>
    public delegate void UpdateEventHander();

    #endregion action delegate

    #region other delegate

    /// <summary>
    /// 通常モードからの電子黒板モード
    /// </summary>
    /// <param name="sizeWindow">ウィンドウサイズ</param>
    public delegate void WindowSizeChangeEventHandler(Size sizeWindow);

    /// <summary>
    /// カーソル移動方向
    /// </summary>
    /// <param name="mode">移動方向</param>
    public delegate void CursorOfDirectionEventHandler(CURSOR_MOVE mode);


    #region 開閉無しコントロール対応のイベント
    #region トップメニュー
    /// <summary>
    /// 表示ページ変更
    /// </summary>
    /// <param name="submenu">ページコード</param>
    public delegate void ChangeTopMenuEventHander(string submenu);
    #endregion トップメニュー

    #region 右側メニュー対応
    /// <summary>
    /// 右ナビゲーション変更のイベント
    /// </summary>
    /// <param name="change"> rightNaviTopHome:ホーム,</param>
    public delegate void ChangeRightNaviRadioButtonEventHander(int change);

    #endregion 右側メニュー対応
    #endregion 開閉無しコントロール対応のイベント

    #region 表示切り替え
    /// <summary>
    /// 表示画面変更のイベント
    /// </summary>
    /// <param name="subMenuCode">サブメニューコード</param>
    /// <param name="ctrlName">表示するコントロール名</param>
    public delegate void ChangeShowControlEventHander(int subMenuCode,string [] ctrlName);

    /// <summary>
    /// 有効データ切り替えのイベント
    /// 呼び出す時は、if (InterruptShowControl != null) ChangeRightNaviShowControl(対象のコントロール);
    /// 受ける時は、public event InterruptShowControlEventHandler InterruptShowControl;
    /// 戻りは、InterruptShowControlReturnEventHandler event
    /// </summary>
    public delegate void InterruptShowControlEventHandler(MainRaightNaviBase control);
    /// <summary>
    /// Parameterless reply paired with InterruptShowControlEventHandler; the comment above names
    /// this type as that event's return signal.
    /// </summary>
    public delegate void InterruptShowControlReturnEventHandler();
    /// <summary>
    /// 画面切り替え
    /// 呼び出す時は、if (ChangeRightNaviShowControl != null) ChangeRightNaviShowControl(対象のコントロール);
    /// 受ける時は、public event ChangeRightNaviShowControlEventHandler ChangeRightNaviShowControl;
    /// </summary>
    public delegate void ChangeRightNaviShowControlEventHandler(MainRaightNaviBase control);
    #endregion 表示切り替え

    #region 「はなまる」メーラーデータボックス
    #region 受信箱
    #region 受信ボックス
    /// <summary>
    /// 学年一覧クリックイベント
    /// </summary>
    /// <param name="msg">メッセージ</param>
    public delegate void TransmitMessageHander(string msg);

    #endregion 受信ボックス
    #endregion 受信箱
    #endregion 「はなまる」メーラーデータボックス

    #region レポートプレビュー

    #region プリント
    /// <summary>
    /// プリントイベント(メインメニュープリントで使用)
    /// </summary>
    /// <param name="pageSettings"></param>
    /// <param name="isPreview"></param>
    /// <param name="isReduce"></param>
    /// <param name="JidoAll"></param>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    public delegate SectionDocument ReportPrint(
        PageSettings pageSettings,
        bool isPreview,    // 【コメント】プレビューモード「true」印刷モード「false」
        bool isReduce,     // 【コメント】データボックスには縮小で渡す「true」全表示で渡す「false」
        int JidoAll, int from, int to);

    /// <summary>
    /// プリントイベント(メインメニューでの未入力休日印刷で使用)
    /// </summary>
    /// <param name="pageSettings"></param>
    /// <param name="isPreview"></param>
    /// <param name="isReduce"></param>
    /// <param name="JidoAll"></param>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <param name="kyujitu"></param>
    /// <returns></returns>
    public delegate SectionDocument ReportPrintKyujitu(
        PageSettings pageSettings,
        bool isPreview,    // 【コメント】プレビューモード「true」印刷モード「false」
        bool isReduce,     // 【コメント】データボックスには縮小で渡す「true」全表示で渡す「false」
        int JidoAll, int from, int to, bool kyujitu);
    #endregion プリント

    #region Re:プレビュー
    /// <summary>
    /// Re:プレビューイベント
    /// </summary>
    public delegate SectionDocument RePreview(
        PageSettings pageSettings,
        bool isPreview,    // 【コメント】プレビューモード「true」印刷モード「false」
        bool isReduce);    // 【コメント】データボックスには縮小で渡す「true」全表示で渡す「false」
    #endregion Re:プレビュー
    #endregion レポートプレビュー

    #region サブタイトル
    /// <summary>
    /// 未入力が有った時の通知に使用
    /// </summary>
    public delegate void MaxScoreSetRequestEventHandler();
    /// <summary>
    /// Float-score counterpart of ScoreSetRequestEventHandler below, which carries the score as
    /// int. A method for one cannot be subscribed to the other.
    /// </summary>
    public delegate void PointScoreSetRequestEventHandler(bool value, float scoref);
    /// <summary>
    /// 欠席届設定
    /// </summary>
    public delegate void AbsenteeSetRequestEventHandler(bool enable);
    /// <summary>
    /// 文例設定
    /// </summary>
    public delegate void BunreiSetRequestEventHandler(string grade);
    /// <summary>
    /// 任意ページ選択時のグレード
    /// </summary>
    public delegate void GradeSetRequestEventHandler(string grade);
    /// <summary>
    /// 評価、評定、得点クリア
    /// </summary>
    public delegate void ScoreClearRequestEventHandler();

    /// <summary>
    /// スコア、パーセントの設定
    /// </summary>
    /// <param name="value"></param>
    /// <param name="score"></param>
    public delegate void ScoreSetRequestEventHandler(bool value, int score);
    /// <summary>
    /// フォントサイズ変更
    /// </summary>
    /// <param name="isLarge"></param>
    public delegate void IsFontSizeLargeEventHandler(bool isLarge);

    #endregion サブタイトル
    #endregion other delegate
}
