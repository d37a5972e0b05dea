/*
 * A WinForms base user control for screens that sit between a left and a right navigation pane. It
 * turns navigation-pane commands into the LeftNaviChanged, RightNaviChanged and UpdateData events,
 * and for some display commands it first stores the chosen setting in _CurrentSettingValues and in
 * the shared _quatetoCache. It creates two LINQ to SQL data contexts on first use and tracks a
 * dirty flag from the teacher context's change set. Saves go through SubmitDataContext, which
 * resolves conflicts, retries on deadlock and reports the result through tooltip notifications. On
 * Load it runs the navigation initializers and then InitializeControl, and derived screens fill in
 * the empty virtual hooks.
 */
#region using宣言
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using System.Data.Linq;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using jalteVo.Logic;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Win.Controls.Main;
using jalteVo.Config;
using jalteVo.Win;
using jalteVo.Win.Properties;
#endregion
namespace jalteVo.Win.Controls.Main
{
	/// <summary>
	/// はなまる週案の共通処理や、プロパティを持つクラスです。
	/// </summary>
	public class SubBase : Base
	{
		#region イベントハンドラ
		/// <summary>
		/// RightNaviの状態が変更された後に発生するイベントです。
		/// </summary>
		[Category( "プロパティ変更" )]
		[Description( "RightNaviの状態が変更された後に発生するイベントです。" )]
		public event System.EventHandler RightNaviChanged;

		/// <summary>
		/// LeftNaviの状態が変更された後に発生するイベントです。
		/// </summary>
		[Category( "プロパティ変更" )]
		[Description( "LeftNaviの状態が変更された後に発生するイベントです。" )]
		public event System.EventHandler LeftNaviChanged;

		/// <summary>
		/// [登録]処理の発生するイベントです。
		/// </summary>
		[Category( "ロジック" )]
		[Description( "登録ボタンを押された場合に発生するイベントです" )]
		public event System.EventHandler UpdateData;

		/// <summary>
		/// エクスポートメニューからグリッドデータのExcel出力が選択された場合に発生するイベントです。
		/// </summary>
		[Category( "ロジック" )]
		[Description( "エクスポートメニューからグリッドデータのExcel出力が選択された場合に発生するイベントです。" )]
		public event System.EventHandler ExportGridExcel;
		#endregion

		public bool IsWizardNextPage { get; set; }

		protected string TitleName { get; set; }
		protected int TestOtherCd { get; set; }

		public int ClassCD { get; set; }
		public int GakkiCD { get; set; }
		public int KyokaCD { get; set; }
		public int JidoCD { get; set; }

		/// <summary>
		/// Unwraps NENDO with .Value, so the cache must hold a NENDO before this is read.
		/// </summary>
		protected int GetCacheOfNendo { get { return _quatetoCache.NENDO.Value; } }
		protected string GetClassName { get { return _quatetoCache.CLASS_NAME; } }
		protected string GetTeacherName { get { return _quatetoCache.TEACHER_NAME; } }
		/// <summary>
		/// These getters read the cache's LeftNaviInfo each time they are called, so they follow
		/// whatever the cache holds at that moment, and LeftNaviInfo must be non-null.
		/// </summary>
		protected string GetGakunenName { get { return _quatetoCache.LeftNaviInfo.GAKUNEN_NAME; } }
		protected int GetGakunenCd { get { int gakuneCd = _quatetoCache.LeftNaviInfo.GAKUNEN_CD; return _quatetoCache.LeftNaviInfo.GAKUNEN_CD; } }
		protected string GetKyokaName { get { return _quatetoCache.LeftNaviInfo.KYOKA_NAME; } }
		protected int GetKyokaCd { get { int kyokaCd = _quatetoCache.LeftNaviInfo.KYOKA_CD; return _quatetoCache.LeftNaviInfo.KYOKA_CD; } }
		protected string GetGakkiName { get { return _quatetoCache.LeftNaviInfo.GAKKI_NAME; } }
		protected int GetGakkiCd { get { return _quatetoCache.LeftNaviInfo.GAKKI_CD; } }
		protected string GetTukiName { get { return _quatetoCache.LeftNaviInfo.TUKI_NAME; } }
		protected int GetTukiCd { get { return _quatetoCache.LeftNaviInfo.TUKI_CD; } }
		/// <summary>
		/// The setter writes into the cache, so GetGakkiList and GetCacheOfGakkiData always see the
		/// same list instance.
		/// </summary>
		protected List<GakkiData> GetGakkiList
		{
			get { return this._quatetoCache.LeftNaviInfo.GakkiList; }
			set { this._quatetoCache.LeftNaviInfo.GakkiList = value; }
		}
		protected List<GakkiData> GetCacheOfGakkiData { get { return _quatetoCache.LeftNaviInfo.GakkiList; } }
		/// <summary>
		/// 学年組
		/// </summary>
		protected int GetCacheOfGakkiseiCd { get { return _quatetoCache.GAKKISEI_CD.Value; } }
		/// <summary>
		/// 母艦から引いてきたアプリレコードデータ
		/// </summary>
		protected AppRecodeData GetAppRecodeData
		{
			// When IsNullValue reports true, a new AppRecodeData is returned but not stored in the
			// cache, so writes to that instance do not reach the cache.
			get
			{
				// NULLだったら新しく生成して返す（NULLだとNULLの参照をすると必ず処理がコケるので・・ｗ）
				return (_quatetoCache.AppRecodeData.IsNullValue()) ? new AppRecodeData() : this._quatetoCache.AppRecodeData;
			}
		}
		protected int GetCacheOfSyuanMode { get { return _quatetoCache.SYUAN_MODE; } }
		protected int GetCacheOfSenkaKyokaCd { get { return _quatetoCache.SENKA_KYOKA_CD; } }
		/// <summary>
		/// タイトルをセットします。
		/// </summary>
		protected virtual void SetTitle() { }

		/// <summary>
		/// コントロールをバインドするデータソースを取得します。
		/// </summary>
		protected virtual object DataSource
		{
			// Derived screens must override this before calling the one-argument BindControl,
			// which casts the result to BindingSource.
			get { throw new NotImplementedException( "[DataSource]がオーバーライドされていません。" ); }
		}

		#region フィールド
		/// <summary>
		/// Display settings for this screen. The constructor sets CursorMove to MONTHLY, and
		/// uctlRightNavi_DispatchEventRouter updates the other members as commands arrive.
		/// </summary>
		protected jalteVo.Data.Entities.CurrentSettingValues _CurrentSettingValues = new jalteVo.Data.Entities.CurrentSettingValues();
		/// <summary>
		/// When this is BIWEEK, the display-setting commands in the router write a different
		/// AppRecodeData flag than in any other page type.
		/// </summary>
		protected SYUAN_PAGE_TYPE _syuanOfPageType = SYUAN_PAGE_TYPE.WEEK;
		private IContainer components;
		protected Infragistics.Win.UltraWinToolTip.UltraToolTipManager utmToolTipMgr;
		/// <summary>
		/// Owned by components, and used only by ShowNotifyMessage and HideNotifyMessage.
		/// </summary>
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager utmNotifyMgr;
		/// <summary>
		/// These two objects serialize the creation of the two data contexts in QuatetoDataContext
		/// and DataContext.
		/// </summary>
		private object _lockQuatetoDataContext = new object();
		private object _lockTeacherDataContext = new object();
		#endregion

		#region Dispose処理
		/// <summary>
		///	アンマネージ リソースを解放するために、ガベージ コレクションによって呼び出されます。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Both tooltip managers were created with this container, so disposing it also
			// disposes them.
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// When true, the left and right navigation handlers return at once and raise no event.
		/// </summary>
		protected bool IsUnderDevelopmentFunc;	//開発中フラグ
		/// <summary>
		/// 各サブイベント画面のコンポーネント
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.utmToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager( this.components );
			this.utmNotifyMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager( this.components );
			this.SuspendLayout();

			//------------------------------------------------------
			// 
			// utmToolTipMgr
			// 
			this.utmToolTipMgr.ContainingControl = this;

			// 
			// utmNotifyMgr
			// 
			this.utmNotifyMgr.ContainingControl = this;
			// 
			// SubBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Margin = new System.Windows.Forms.Padding( 0 );
			this.Name = "SubBase";
			this.Size = new System.Drawing.Size( 712, 572 );
			this.ResumeLayout( false );
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// Designer setup comes first, so the tooltip managers exist before anything else touches
		/// them.
		/// </summary>
		public SubBase()
		{
			InitializeComponent();
			// Only this constructor attaches SubBase_Load. Instances built with the bool
			// constructor do not run the navigation initializers on Load.
			this.Load += new EventHandler( SubBase_Load );
			this._CurrentSettingValues.CursorMove = (int)CURSOR_MOVE.MONTHLY;
			this._quatetoCache.IsValidate = true;
		}

		/// <summary>
		/// リモート接続時の初起動イベント
		/// </summary>
		public virtual void AddEventHandler()
		{
		}
		/// <summary>
		/// リモート接続時の終了イベント
		/// </summary>
		public virtual void RemoveEventHandler()
		{
		}


		/// <summary>
		/// リモート接続時の初期化
		/// </summary>
		public void StartControl()
		{
			// Refreshes the left pane only outside wizard mode. _leftNavi must already be assigned
			// at that point, or this throws NullReferenceException.
			if( !IsWizardFrom )
			{
				_leftNavi.RefreshListBox();
			}
		}

		/// <summary>
		/// 各事項のリモート接続状態の初期化
		/// </summary>
		public virtual void StartSubLoad()
		{
		}
		#endregion
		#region イベントハンドラ:サブイベントユーザーコントロールのロードイベント
		/// <summary>
		/// 各事項のウィザード用コンストラクタ
		/// </summary>
		/// <param name="wizrard">ウィザードフラグ</param>
		public SubBase( bool wizrard )
		{
			// Runs only the designer setup. It sets no Load handler, no CursorMove default and no
			// IsValidate, and IsWizardFrom stays false unless the caller sets it.
			InitializeComponent();
		}
		/// <summary>
		/// Public field that the caller sets before Load. It decides which navigation initializers
		/// SubBase_Load runs and whether StartControl refreshes the left pane.
		/// </summary>
		public bool IsWizardFrom;
		protected jalteVo.Win.Controls.Main.Navi.LeftNavi _leftNavi;

		/// <summary>
		/// サブコントロールのフィルター後処理
		/// </summary>
		public virtual void AfterSubControllFilter()
		{
		}

		/// <summary>
		/// 各事項のロードイベントのオーバーライド処理
		/// </summary>
		/// <param name="sender">イベント発行者</param>
		/// <param name="e">イベント引数</param>
		private void SubBase_Load( object sender, System.EventArgs e )
		{
			// Outside wizard mode the left pane is initialized before the right one. In wizard
			// mode only the right one is. Both paths finish with InitializeControl, so the skin is
			// applied after the panes are set up.
			if( !IsWizardFrom )
			{
				//各事項のLeftNaviのロードイベント
				InitializeLeftNavi();
				//各事項のRigitNaviのロードイベント
				InitializeRightNavi();
			}
			else
			{
				//オリエンテーションの専用RightNaviのロードイベント
				InitializeRightNavi();
			}
			//ロード共通処理
			InitializeControl();
		}
		#endregion

		#region メソッド:各事項の初期描画
		/// <summary>
		/// 設定値に基づく描画初期化
		/// </summary>
		/// <param name="isInit"></param>
		public virtual void InitializeSettingData( bool isInit ) { }
		/// <summary>
		/// ロードイベント共通処理
		/// </summary>
		public override void InitializeControl()
		{
			//スキンを適用
			base.InitializeControl();
		}
		/// <summary>
		/// 左側ナビゲーションの描画設定
		/// </summary>
		public virtual void InitializeLeftNavi() { }
		/// <summary>
		/// Empty hook for derived screens. Nothing in this class calls it.
		/// </summary>
		protected virtual void RefreshLeftNavi() { }

		#endregion
		protected List<GakkiData> _gakkiDataList;

		#region メソッド:各事項の右側ナビゲーションの描画初期化
		/// <summary>
		/// 右側ナビゲーションの描画初期化
		/// </summary>
		public virtual void InitializeRightNavi() { }
		protected virtual void RefreshRightNavi() { }
		#endregion

		#region 引継ぎ先のオーバーライド処理
		/// <summary>
		/// 中断モード時のRightNaviのセッティング
		/// </summary>
		public virtual void InterruptModeNaviSetting() { }
		/// <summary>
		/// ウィザード用左側ナビの初期化処理
		/// </summary>
		public virtual void InitializeWizLeftNavi() { }
		/// <summary>
		/// ウィザード用右側ナビの初期化処理
		/// </summary>
		public virtual void InitializeWizRightNavi() { }

		/// <summary>
		/// 戻される場合の初期化処理
		/// </summary>
		public virtual void InitialaizeReturnControl() { }

		/// <summary>
		/// クラス替え時の処理
		/// </summary>
		public virtual void InitialaizeClassControl() { }
		#endregion

		#region メソッド:各サブイベントユーザーコントコントロールのイベントハンドラ
		#region RightNaviのコマンド処理

		/// <summary>
		/// eventCommand holds an enum value cast to int and eventValue holds the pane's value.
		/// message is never filled here, and a receiver must know which enum eventCommand came
		/// from.
		/// </summary>
		public class NaviEventArgs : EventArgs
		{
			public int eventCommand;
			public int eventValue;
			public string message;
		}

		/// <summary>
		/// NaviEventArgs.eventCommand の値（ナビのイベント列挙型の値）
		/// </summary>
		public static class NaviEventCode
		{
			/// <summary>左ナビ：学期の変更</summary>
			public const int SyuanData = (int)LEFTNAVI_EVENT_TYPE.GAKKI_CHANGE;
			/// <summary>印刷</summary>
			public const int Print = (int)RIGHTNAVI_COMMON_EVENT_TYPE.PRINT;
			/// <summary>Excel出力</summary>
			public const int Excel = (int)RIGHTNAVI_COMMON_EVENT_TYPE.EXCEL;
			/// <summary>レイアウト（配置時数）の変更</summary>
			public const int Syuan = (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISP_POSITION_JISUU;
			/// <summary>週末表示の変更</summary>
			public const int Kyoka = (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISP_WEEKEND;
			/// <summary>月累計表示の変更</summary>
			public const int Hyojunjisu = (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISP_TUKI_RUIKEI;
			/// <summary>実績表示の変更</summary>
			public const int Jisseki = (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISP_JISSEKI;
			/// <summary>教科一覧からの教科選択</summary>
			public const int KyokaList = (int)RIGHTNAVI_SYUAN_EVENT_TYPE.SELECT_KYOKA;
			/// <summary>時間割の反映</summary>
			public const int SelectJikanwari = (int)RIGHTNAVI_SYUAN_EVENT_TYPE.SELECT_JIKANWARI;
			/// <summary>予定から実績へコピー</summary>
			public const int CopyYoteiToJisseki = (int)RIGHTNAVI_SYUAN_EVENT_TYPE.COPY_YOTEI_TO_JISSEKI;
			/// <summary>指導計画表の表示</summary>
			public const int SidokeikakuBunrei = (int)RIGHTNAVI_SYUAN_EVENT_TYPE.SIDOKEIKAKU_BUNREI;
		}
		#endregion

		protected bool IsEdit;
		protected System.Windows.Forms.BindingSource _BindingSource;
		protected bool _IsDataLock = false;
		/// <summary>
		/// Records the enum type of the latest right-pane command. eventCommand is a bare int, so
		/// handlers can use this to interpret it.
		/// </summary>
		protected Type _rightNaviEventType;
		protected System.Windows.Forms.PrintDialog _PrintDialog;


		/// <summary>
		/// LeftNaviのボタンコマンド状態を変更します。
		/// </summary>
		/// <param name="eventType">操作タイプ</param>
		/// <param name="value">操作値</param>
		public void uctlLeftNavi_CommonButtonClick( LEFTNAVI_EVENT_TYPE eventType, int value )
		{
			// Commands are dropped while the screen is flagged as under development.
			if( IsUnderDevelopmentFunc ) { return; }

			NaviEventArgs args = new NaviEventArgs();
			args.eventCommand = (int)eventType;
			args.eventValue = (int)value;
			// Handlers always receive a null sender and must read everything from args.
			object sender = null;
			#region メッセージリスナー

			#endregion
			// The event is raised only when someone has subscribed.
			if( LeftNaviChanged != null )
				LeftNaviChanged( sender, args );
		}

		/// <summary>
		/// RightNaviのボタンコマンド状態を変更します。
		/// </summary>
		/// <param name="eventType">操作タイプ</param>
		/// <param name="value">操作値</param>
		public void uctlRightNavi_DispatchEventRouter<T>( T eventType, int value )
		{
			if( IsUnderDevelopmentFunc ) { return; }

			// Turns the enum value into an int through IConvertible. A T that cannot be converted
			// throws here, before any event is raised.
			int intEventType = Convert.ToInt32( eventType );
			NaviEventArgs args = new NaviEventArgs();
			args.eventCommand = intEventType;
			args.eventValue = value;
			object sender = null;
			#region メッセージリスナー
			Type type = typeof( T );
			// Stored before the switch, so it is updated even for types that raise no event.
			this._rightNaviEventType = type;
			// The switch compares the simple type name, with no namespace. Any type with one of
			// these names takes that branch.
			switch( type.Name )
			{
				case "RIGHTNAVI_COMMON_EVENT_TYPE":
					//Commonコマンド
					switch( intEventType )
					{
						// UPDATE is the only command that raises UpdateData instead of
						// RightNaviChanged.
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.UPDATE:
							if( UpdateData != null )
								UpdateData( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.UNDO:    // 戻る
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CURSOR_MOVER:    // カーソル移動
							// The cursor-move value is stored before handlers run, so they already
							// see the new setting.
							this._CurrentSettingValues.CursorMove = value;
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;

						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.EXPORT_EXCEL:    // Excel出力
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER:    // 引継
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.PRINT:    // 印刷
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;

						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_YEAR:    // 年間計画引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_UNIT:    // 単元計画引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_GYOJI_YOTEI:    // 行事予定引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_KYOJIKAN:    // 教時間引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_HOIKU_TANAOROSHI:    // 保育棚卸引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_HOIKU_YOTEI:    // 保育予定引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_MAIN_WEEKINFO:    // メイン待遇引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_MAIN_REMARK:    // メイン備考引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_KORYU_TUKI:    // 交流籍・通級月予定引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_KORYU_G_INFO:    // 交流グループ情報引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_NIKKA_TANAOROSHI:    // 日課情報引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_BIKO:    // 備考引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_FIRSTPAGE:    // 1ページの引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_LIST:    // 週案一覧引継設定
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.REDO:
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.PRINT_PREVIEW:
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_JIKANWARI:
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_NIKKA:
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_SONOTA:
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.CARRYOVER_ALL:
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.PRINT_MODE_CHANGE:    // 印刷モード
							// The layout value goes into the settings. Gyojiyotei display becomes
							// YES only when the value equals MONTHLY: a MONTHLY value gives YES
							// and any other value gives NO.
							this._CurrentSettingValues.SYUAN_LAYOUT_MODE = (SYUAN_LAYOUT_TYPE)args.eventValue;
							this._CurrentSettingValues.IsDispGyojiyotei = (args.eventValue == (int)SYUAN_LAYOUT_TYPE.MONTHLY) ? BOOL_YES_NO.YES : BOOL_YES_NO.NO;
							// In BIWEEK the cache keeps only the Gyojiyotei flag; in other page
							// types it keeps the layout type. In both cases
							// _quatetoCache.AppRecodeData is written directly, so it must be
							// non-null.
							if( this._syuanOfPageType == SYUAN_PAGE_TYPE.BIWEEK )
							{
								this._quatetoCache.AppRecodeData.IsDispGyojiyotei = ( args.eventValue == (int)SYUAN_LAYOUT_TYPE.MONTHLY ) ? BOOL_YES_NO.YES : BOOL_YES_NO.NO;
							}
							else
							{
								this._quatetoCache.AppRecodeData.SyuanLayoutType = (SYUAN_LAYOUT_TYPE)args.eventValue;
							}
							if( this.RightNaviChanged != null )
								this.RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISPSET_WEEKEND:    // 週末表示設定
							// The same pane value sets both the weekend and the Asanojikan
							// settings, cast to BOOL_YES_NO.
							this._CurrentSettingValues.IsDispWeekend = (BOOL_YES_NO)args.eventValue;
							this._CurrentSettingValues.IsDispAsanojikan = (BOOL_YES_NO)args.eventValue;
							// The cache gets a bool that is true only when the value equals YES.
							// BIWEEK stores it in IsDispAsanojikan, and other page types store it
							// in IsDispWeekend.
							if( this._syuanOfPageType == SYUAN_PAGE_TYPE.BIWEEK )
							{
								this._quatetoCache.AppRecodeData.IsDispAsanojikan = ( args.eventValue == (int)BOOL_YES_NO.YES );
							}
							else
							{
								this._quatetoCache.AppRecodeData.IsDispWeekend = ( args.eventValue == (int)BOOL_YES_NO.YES );
							}
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISPSET_TUKIRUIKEI:    // 月累計表示設定
							// Unlike the neighbouring cases, this flag is stored the same way for
							// every page type.
							this._CurrentSettingValues.IsDispTukiRuikei = (BOOL_YES_NO)args.eventValue;
							this._quatetoCache.AppRecodeData.IsDispTukiRuikei = ( args.eventValue == (int)BOOL_YES_NO.YES );
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						case (int)RIGHTNAVI_COMMON_EVENT_TYPE.DISPSET_JISSEKI:    // 総合的な学習表示
							// Works like the weekend case: BIWEEK writes IsDispSonotajikan in the
							// cache, and other page types write IsDispJisseki.
							this._CurrentSettingValues.IsDispJisseki = (BOOL_YES_NO)args.eventValue;
							this._CurrentSettingValues.IsDispSonotajikan = (BOOL_YES_NO)args.eventValue;
							if( this._syuanOfPageType == SYUAN_PAGE_TYPE.BIWEEK )
							{
								this._quatetoCache.AppRecodeData.IsDispSonotajikan = ( args.eventValue == (int)BOOL_YES_NO.YES );
							}
							else
							{
								this._quatetoCache.AppRecodeData.IsDispJisseki = ( args.eventValue == (int)BOOL_YES_NO.YES );
							}
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						// Any common command not listed above is still forwarded unchanged.
						default:
							// 上記以外のイベントもそのまま画面へ通知する
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
					}
					break;
				// In this branch, listed and unlisted commands alike only forward
				// RightNaviChanged. No setting is stored.
				case "RIGHTNAVI_SYUAN_EVENT_TYPE":
					//週案セクションイベント
					switch( intEventType )
					{
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_YEAR:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_UNIT:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_GYOJIYOTEI:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_KYOJIKAN:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_HOIKU:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_BIKO:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_MAIN:
						case (int)RIGHTNAVI_SYUAN_EVENT_TYPE.CARRYOVER_LIST:
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						default:
							// 上記以外のイベントもそのまま画面へ通知する
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
					}
					break;

				// Like the branch above: every command of this type is forwarded as it arrives.
				case "RIGHTNAVI_YOTEI_EVENT_TYPE":
					//未入力週案待セクションイベント
					switch( intEventType )
					{
						case (int)RIGHTNAVI_YOTEI_EVENT_TYPE.CARRYOVER_YEAR:
						case (int)RIGHTNAVI_YOTEI_EVENT_TYPE.CARRYOVER_UNIT:
						case (int)RIGHTNAVI_YOTEI_EVENT_TYPE.CARRYOVER_GYOJIYOTEI:
						case (int)RIGHTNAVI_YOTEI_EVENT_TYPE.CARRYOVER_KYOJIKAN:
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
						default:
							// 上記以外のイベントもそのまま画面へ通知する
							if( RightNaviChanged != null )
								RightNaviChanged( sender, args );
							break;
					}
					break;
				// Settings-pane and report-pane commands are forwarded without looking at the
				// value.
				case "RIGHTNAVI_SETTEI_EVENT_TYPE":
					if( RightNaviChanged != null )
						RightNaviChanged( sender, args );
					break;
				case "RIGHTNAVI_REPORT_EVENT_TYPE":
					if( RightNaviChanged != null )
						RightNaviChanged( sender, args );
					break;
				// For this type, and for any type name not listed, no event is raised. Only
				// _rightNaviEventType changes.
				case "RIGHTNAVI_SIEN_EVENT_TYPE":
				break;
				default:
					break;
			}

			#endregion
		}

		/// <summary>
		/// BottomNaviのボタンコマンド状態を変更します。
		/// </summary>
		/// <param name="eventType">操作タイプ</param>
		/// <param name="value">操作値</param>
		public void uctlBottomNavi_CommonButtonClick( BOTTOMNAVI_EVENT_TYPE eventType, int value )
		{
			NaviEventArgs args = new NaviEventArgs();
			args.eventCommand = (int)eventType;
			args.eventValue = 0;
			object sender = null;
			#region メッセージリスナー
			switch( eventType )
			{
				case BOTTOMNAVI_EVENT_TYPE.SETSERVER:
				case BOTTOMNAVI_EVENT_TYPE.UTIL:
				default:
					break;
			}
			#endregion
		}


		/// <summary>
		/// btnUpdateのClickイベントのオーバーライド処理
		/// </summary>
		public virtual void btnUpdate_Click( System.Object sender ) { }

		/// <summary>
		/// btnPrintのClickイベントのオーバーライド処理
		/// </summary>
		public virtual void btnPrint_Click( System.Object sender ) { }

		#endregion
		/// <summary>
		/// 学期コードを取得します
		/// </summary> 
		protected int GetGakkiCode()
		{
			// -1 means no selection. A null _leftNavi, or a SelectedValue that is not a boxed int,
			// throws inside the try and comes out as an ApplicationException with the original as
			// inner exception.
			int gakkiCd = -1;
			try
			{
				if( _leftNavi.lbGakki.SelectedValue != null )
					gakkiCd = (int)( _leftNavi.lbGakki.SelectedValue );
			}
			catch( Exception ex )
			{
				throw new ApplicationException( "学期コード取得処理に失敗しました。", ex );
			}
			return gakkiCd;
		}

		/// <summary>
		/// 数値が数値範囲内に収まっているかどうかチェック
		/// </summary>
		protected bool IsValueInsideRange<Type>( Type valueMax, Type valueMin, Type value ) where Type : System.IComparable
		{
			bool result = false;
			// Both bounds are inclusive, and the argument order is max, min, value. For example,
			// (10, 1, 10) returns true and (10, 1, 0) returns false. A null value of a reference
			// type throws.
			if( value.CompareTo( valueMax ) <= 0 && valueMin.CompareTo( value ) <= 0 )
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// 文字列がint型に変換できるかどうかチェック
		/// </summary>
		protected bool IsConvertToInt( string str )
		{
			bool result = true;
			int intValue = 0;
			try
			{
				// TryParse never throws, and it returns false for null, for empty strings, for
				// text such as "1.5", and for numbers outside the int range such as "99999999999".
				if( int.TryParse( str, out intValue ) == false )
				{
					result = false;
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// 区切り位置に置き換え文字を入れます
		/// </summary>
		protected string ConvertVerticalString( string convertStr, int swapInd )
		{
			string result = String.Empty;
			int strLen = convertStr.Length;
			if( strLen > 0 )
			{
				// Walks from the last index down to 1 and inserts "\r\n" before every index
				// divisible by swapInd. Going backwards keeps the lower indices valid after each
				// insert, and index 0 is never split. For example, "abcdef" with 2 becomes
				// "ab\r\ncd\r\nef". A swapInd of 0 throws once the string has two or more
				// characters.
				for( int i = strLen - 1; i > 0; --i )	//末端の文字からチェック
				{
					if( i % swapInd == 0 )
					{
						convertStr = convertStr.Insert( i, "\r\n" );
					}
				}
				result = convertStr;
			}
			// An empty input returns an empty string. A null input throws when Length is read.
			return result;
		}

		/// <summary>
		/// 指定した文字列長制限チェック
		/// </summary>
		/// <param name="value">文字列</param>
		/// <param name="maxByteLenght">指定の文字列長</param>
		/// <returns>文字列長以内の文字数ならtrue、それ以上ならfalse</returns>
		protected bool CheckByteLength( string value, int maxByteLenght )
		{
			//null || "" ならチェックしない
			if( string.IsNullOrEmpty( value ) )
				return true;

			//文字数チェック
			return !( Encoding.GetEncoding( "Shift_Jis" ).GetByteCount( value ) > maxByteLenght );
		}
		/// <summary>
		/// 指定した文字列長制限チェック(Empty Checkあり)
		/// </summary>
		/// <param name="value">文字列</param>
		/// <param name="maxByteLenght">指定の文字列長</param>
		/// <returns>文字列長以内の文字数ならtrue、それ以上ならfalse</returns>
		protected bool CheckByteLengthAndEmpty( string value, int maxByteLenght )
		{
			//string.Empty ならチェックしない
			if( string.IsNullOrEmpty( value ) )
				return false;

			//文字数チェック
			return !( Encoding.GetEncoding( "Shift_Jis" ).GetByteCount( value ) > maxByteLenght );
		}

		/// <summary>
		/// コントロールをオブジェクトにバインドする
		/// </summary>
		/// <param name="c">バインドするUIコントロール</param>
		/// <param name="memberName">UIコントロールをバインドするオブジェクトのプロパティ</param>
		protected void BindControl( System.Windows.Forms.Control c, string memberName )
		{
			// Throws NotImplementedException if DataSource is not overridden, or
			// InvalidCastException if it returns something other than a BindingSource.
			BindControl( c, (System.Windows.Forms.BindingSource)this.DataSource, memberName );
		}

		/// <summary>
		/// コントロールをオブジェクトにバインドする
		/// </summary>
		/// <param name="c">バインドするUIコントロール</param>
		/// <param name="dataSource">バインドするUIコントロールからの値取得元となるDataSource(SubBaseのDataSourceをつかめない場合)</param>
		/// <param name="memberName">UIコントロールをバインドするオブジェクトのプロパティ</param>
		protected void BindControl( System.Windows.Forms.Control c, System.Windows.Forms.BindingSource dataSource, string memberName )
		{
			// CheckDirty is passed as the callback. Whenever it is invoked, it can only raise the
			// flag, and only when the teacher context has pending changes.
			jalteVo.Logic.Misc.CheckDirtyMethod dirtyMethod = new jalteVo.Logic.Misc.CheckDirtyMethod( CheckDirty );
			FormCommonLogic.BindControl( c, dataSource, memberName, dirtyMethod );
		}

		/// <summary>共通ロジック</summary>
		private FormCommonLogic FormCommonLogic = new FormCommonLogic();

		/// <summary>
		/// Raised by SetDirty. Cleared by ResetDirty, which runs after a successful save and after
		/// the conflict path.
		/// </summary>
		bool _dirty;
		/// <summary>
		/// While true, CheckDirty does nothing, so changes made in the meantime do not mark the
		/// screen dirty.
		/// </summary>
		bool _suspendDirtyCheck;

		/// <summary>
		/// ダーティフラグを取得します。
		/// </summary>
		[Browsable( false )]
		public virtual bool IsDirty
		{
			get
			{
				return _dirty;
			}
		}

		/// <summary>
		/// DataContextのChangeSetからダーティ情報を取得します。
		/// </summary>
		[Browsable( false )]
		protected virtual bool IsDataContextDirty
		{
			get
			{
				// Reading DataContext creates the teacher context on first use. Any pending
				// insert, update or delete counts as dirty. If creation failed and null came back,
				// this throws.
				ChangeSet cs = ( (System.Data.Linq.DataContext)this.DataContext ).GetChangeSet();
				return ( cs.Updates.Count > 0 || cs.Inserts.Count > 0 || cs.Deletes.Count > 0 );
			}
		}

		/// <summary>
		/// ダーティのチェックを中断しているかどうか取得します。
		/// </summary>
		public bool IsSuspendDirtyCheck
		{
			get
			{
				return _suspendDirtyCheck;
			}
		}

		/// <summary>
		/// ダーティのチェックを中断します。
		/// </summary>
		public void SuspendDirtyCheck()
		{
			_suspendDirtyCheck = true;
		}

		/// <summary>
		/// ダーティのチェックを再開します。
		/// </summary>
		public void ResumeDirtyCheck()
		{
			_suspendDirtyCheck = false;
		}

		/// <summary>
		/// ダーティチェックを実施します。
		/// </summary>
		public void CheckDirty()
		{
			// The checks short-circuit, so the change set is computed only when checking is active
			// and the flag is still off. This method never clears the flag.
			if( !this.IsSuspendDirtyCheck && !this.IsDirty && this.IsDataContextDirty )
				SetDirty();
		}

		/// <summary>
		/// ダーティフラグをオンにします。
		/// </summary>
		public virtual void SetDirty()
		{
			_dirty = true;
		}

		/// <summary>
		/// ダーティフラグをオフにします。
		/// </summary>
		public virtual void ResetDirty()
		{
			_dirty = false;
		}

		TeacherDataContext _teacherDataContext;
		QuatetoDataContext _quatetoDataContext;

		/// <summary>
		/// 管理者教員側の接続オブジェクトを取得します。
		/// </summary>
		[Browsable( false )]
		public virtual jalteVo.Data.TeacherEntities.TeacherDataContext DataContext
		{
			// Creates the teacher context once, applies any override of DataLoadOptions, then
			// calls BuildValueList. Creation errors are swallowed, so this can return null when
			// the connection cannot be set up.
			get
			{
				try
				{
					//先生データベース接続オブジェクトの生成
					if( _teacherDataContext == null )
					{
						lock( this._lockTeacherDataContext )
						{
							_teacherDataContext = new jalteVo.Data.TeacherEntities.TeacherDataContext();
							// LINQ to SQL allows LoadOptions to be set only before the context
							// runs its first query, which is why it is applied right after
							// construction.
							System.Data.Linq.DataLoadOptions loadOptions = this.DataLoadOptions;
							if( loadOptions != null )
								_teacherDataContext.LoadOptions = loadOptions;
							BuildValueList();
						}
					}
				}
				catch( Exception )
				{
					//繋がらない
				}
				return _teacherDataContext;
			}
		}

		/// <summary>
		/// はなまる側の接続オブジェクトを取得します。
		/// </summary>
		[Browsable( false )]
		public virtual QuatetoDataContext QuatetoDataContext
		{
			// Built the same way as DataContext, but without a try/catch, so creation errors reach
			// the caller.
			get
			{
				if( _quatetoDataContext == null )
				{
					lock( this._lockQuatetoDataContext )
					{
						//はなまる接続オブジェクトの生成
						_quatetoDataContext = new jalteVo.Data.QuatetoEntities.QuatetoDataContext();
						System.Data.Linq.DataLoadOptions loadOptions = this.DataLoadOptions;
						if( loadOptions != null )
							_quatetoDataContext.LoadOptions = loadOptions;
						BuildValueList();
					}
				}

				return _quatetoDataContext;
			}
		}

		/// <summary>
		/// DataLoadOptionsを取得します。
		/// </summary>
		[Browsable( false )]
		protected virtual System.Data.Linq.DataLoadOptions DataLoadOptions
		{
			// Null by default, which leaves both contexts with LINQ to SQL's standard loading.
			get { return null; }
		}

		/// <summary>
		/// オブジェクトプロパティをバインドするListを生成します。
		/// </summary>
		protected virtual void BuildValueList()
		{
		}


		/// <summary>
		/// データベースバッチ更新処理を行います。
		/// </summary>
		protected void SubmitDataContext()
		{
			// Shows the success notification and ignores the returned result.
			SubmitDataContext( true );
		}

		/// <summary>
		/// データベースバッチ更新処理を行います。
		/// </summary>
		/// <param name="messageDisp">登録処理が終わった時にメッセージを出すかどうかを設定します。</param>
		/// <returns></returns>
		protected bool SubmitDataContext( bool messageDisp )
		{
			// Uses the field and not the DataContext property, so the teacher context must already
			// have been created through DataContext.
			return SubmitDataContext( _teacherDataContext, messageDisp, 0 );
		}

		/// <summary>
		/// データベースバッチ更新処理を行います。
		/// </summary>
		/// <param name="dc">更新処理を行うDataContext</param>
		/// <returns></returns>
		protected bool SubmitDataContext( TeacherDataContext dc, bool messageDisp )
		{
			return SubmitDataContext( dc, messageDisp, 0 );
		}

		/// <summary>
		/// データベースバッチ更新処理を行います。
		/// デッドロック対応（最大3回まで自動でリトライします）
		/// </summary>
		/// <param name="dc">更新処理を行うDataContext</param>
		/// <param name="retryCount">エラー時のリトライ回数</param>
		/// <returns>例外が発生した場合はfalse、発生しなかった場合はtrue</returns>
		private bool SubmitDataContext( TeacherDataContext dc, bool messageDisp, int retryCount )
		{
			bool ret = true;

			try
			{
				// ContinueOnConflict attempts every change and collects all conflicts, then throws
				// ChangeConflictException once at the end.
				dc.SubmitChanges( ConflictMode.ContinueOnConflict );
			}
			catch( ChangeConflictException )
			{
				//競合は現在の値を優先して解決
				foreach( ObjectChangeConflict oc in dc.ChangeConflicts )
					oc.Resolve( System.Data.Linq.RefreshMode.KeepChanges );
			}
			catch( System.Data.SqlClient.SqlException se )
			{
				//デッドロック
				if( se.Number == 1205 )
				{
					// Waits one second and calls itself with a higher count. Counts 0 through 2
					// retry, and at 3 the warning is shown, so at most four submits are made in
					// all.
					if( retryCount < 3 )
					{
						System.Threading.Thread.Sleep( 1000 );
						ret = SubmitDataContext( dc, messageDisp, (retryCount = retryCount + 1) );
					}
					else
					{
						ShowWarningMessage( string.Format( "保存時に他のクライアントと競合して、復帰できませんした。\nお手数ですが、再度保存をおこなってください。", se.Message ) );
						ret = false;
					}

				}
				else
				{
					// Any other SQL error is reported with the server's message and the save
					// returns false.
					ShowErrorMessage( string.Format( "保存時にエラーが発生しました。\nお手数ですが、以下のメッセージをシステム管理者へご連絡ください。\n\n{0}", se.Message ) );
					ret = false;
				}

			}
			catch( System.Exception ex )
			{
				ShowErrorMessage( string.Format( "保存時にエラーが発生しました。\nお手数ですが、以下のメッセージをシステム管理者へご連絡ください。\n\n{0}", ex.Message ) );
				ret = false;
			}

			// Runs after conflict resolution. This submit is outside the try, so its exceptions
			// reach the caller. In this path ret stays true and the dirty flag is cleared, but no
			// success message is shown.
			if( dc.ChangeConflicts.Count > 0 )
			{
				dc.SubmitChanges( ConflictMode.ContinueOnConflict );
				ShowNotifyWarningMessage( "保存時に、他のクライアントとの競合が発生しました。\n競合が発生した箇所は、現在の値で上書きしました。" );
				this.ResetDirty();
			}
			else if( ret )
			{
				// Reached only when there was no conflict and no error.
				SettlementSave( messageDisp );
			}

			return ret;
		}

		/// <summary>
		/// 終了処理としての[正常に登録しました]メッセージ表示とダーティフラグをオフにします。
		/// </summary>
		protected void SettlementSave()
		{
			SettlementSave( true );
		}

		/// <summary>
		/// 終了処理としてのダーティフラグをオフにします。
		/// </summary>
		/// <param name="messageDisp">メッセージ表示を行うかを設定します。</param>
		protected void SettlementSave( bool messageDisp )
		{
			//終了処理
			if( messageDisp )
				ShowNotifyInformationMessage( "正常に登録しました。" );
			// The flag is cleared even when no message is shown.
			this.ResetDirty();
		}

		/// <summary>
		/// DataContextを再生成します。
		/// </summary>
		protected virtual void ResetDataContext()
		{
			// After disposal the field is null, so the next read of DataContext builds a fresh
			// context with an empty change set and runs BuildValueList again.
			if( _teacherDataContext != null )
			{
				_teacherDataContext.Dispose();
				_teacherDataContext = null;
			}
			GC.Collect();
		}

		/// <summary>
		/// QuatetoDataContextを再生成します。
		/// </summary>
		protected virtual void ResetQuatetoDataContext()
		{
			// Same as ResetDataContext, for the context returned by QuatetoDataContext.
			if( _quatetoDataContext != null )
			{
				_quatetoDataContext.Dispose();
				_quatetoDataContext = null;
			}
			GC.Collect();
		}

		private delegate void ShowNotifyMessageDelegate( string msg, ToolTipImage image );
		/// <summary>
		/// 通知メッセージを表示します。
		/// </summary>
		/// <param name="msg">表示メッセージ</param>
		/// <param name="image">表示アイコン</param>
		protected internal void ShowNotifyMessage( String msg, ToolTipImage image )
		{
			ShowNotifyMessageDelegate delg = null;
			try
			{
				// Before the control has a window handle, or after disposal, the notification is
				// skipped without any message.
				if( !this.IsHandleCreated || this.IsDisposed )
					return;

				if( delg == null )
				{
					delg = new ShowNotifyMessageDelegate( (message, toolImage) =>
					{					//ツールチップの情報データがあれば取得、なければ作成
						// The tooltip info for this control is reused once it exists, so each call
						// only replaces its image, title and text.
						Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ttInfo = utmNotifyMgr.GetUltraToolTip( this );
						if( ttInfo == null )
						{
							ttInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
							utmNotifyMgr.SetUltraToolTip( this, ttInfo );
						}

						//ツールチップのタイトルを設定
						string tipTitle = ( String.IsNullOrEmpty( this.Text ) ) ? AppConfig.AppSettings.ProductName :
											( this.Text.EndsWith( " *" ) ) ? this.Text.RemoveRev( 2 ) : this.Text;

						//ツールチップの情報データにアイコン、タイトル、メッセージを設定
						ttInfo.ToolTipImage = toolImage;
						// The title falls back to the product name from AppConfig when the
						// control's Text is empty, and a trailing " *" is trimmed from Text.
						ttInfo.ToolTipTitle = tipTitle;
						ttInfo.ToolTipText = message;

						utmNotifyMgr.ShowToolTip( this );
					} );
				}

				// Invoke runs the lambda on the control's UI thread and waits for it, so this can
				// be called from worker threads. Any exception, including one from Invoke, is
				// swallowed by the empty catch.
				this.Invoke( delg, new object[] { msg, image } );
			}
			catch
			{
			}
		}

		/// <summary>
		/// 通知情報メッセージを表示します。
		/// </summary>
		/// <param name="msg">表示メッセージ</param>
		protected internal void ShowNotifyInformationMessage( String msg )
		{
			// The system sound plays before the tooltip appears, even if the tooltip is then
			// skipped.
			System.Media.SystemSounds.Asterisk.Play();
			ShowNotifyMessage( msg, ToolTipImage.Info );
		}

		/// <summary>
		/// 通知警告メッセージを表示します。
		/// </summary>
		/// <param name="msg">表示メッセージ</param>
		protected internal void ShowNotifyWarningMessage( String msg )
		{
			System.Media.SystemSounds.Exclamation.Play();
			ShowNotifyMessage( msg, ToolTipImage.Warning );
		}

		/// <summary>
		/// 通知エラーメッセージを表示します。
		/// </summary>
		/// <param name="msg">表示メッセージ</param>
		protected internal void ShowNotifyErrorMessage( string msg )
		{
			System.Media.SystemSounds.Beep.Play();
			ShowNotifyMessage( msg, ToolTipImage.Error );
		}

		/// <summary>
		/// 通知メッセージを隠します。
		/// </summary>
		protected internal void HideNotifyMessage()
		{
			utmNotifyMgr.HideToolTip();
		}
		/// <summary>
		/// 値が存在しているかをチェックします。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool IsEmptyValue( int value )
		{
			// Returns true only for values greater than zero. For example, 5 gives true, while 0
			// and -1 give false.
			if( 0 >= value )
				return false;

			return true;
		}

		/// <summary>
		/// 指定のパネルに開発中画像を設定する
		/// </summary>
		/// <param name="targetPanel">表示先のパネル</param>
		protected void DisplayUnderDevelop( System.Windows.Forms.Panel targetPanel )
		{
			targetPanel.SuspendLayout();

			//背景にイメージを設定
			targetPanel.BackgroundImage = jalteVo.Win.Properties.Resources.UnderDevelopment;
			targetPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			// Dock Fill makes the panel take the parent's remaining client area, so the Size set
			// below lasts only until the parent lays out again.
			targetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			targetPanel.Size = new System.Drawing.Size( 712, 534 );         //ベース - LeftNaviの幅を設定
			targetPanel.ResumeLayout();
		}

		protected internal void ShowErrorMessageSqlConnection()
		{
			// Shown as a warning with its own caption. The text tells the user that nothing was
			// saved.
			string errorMessage = "現在データベースに接続できない状況です。\nそのためデータの保存はされておりませんのでご注意ください。\n時間をおいて、再度保存ボタンをクリックしてください。\n保存ができない場合は、印刷したり、エクセルにデータをコピーするなど、データを退避させてください。";
			ShowWarningMessage( errorMessage, "データベース接続の問題" );
		}

	}
}
