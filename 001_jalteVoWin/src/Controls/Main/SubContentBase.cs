/*
 * Provides the shared base for sub-content screens: a header panel that hosts a WPF HeaderTitle,
 * the current selection codes, transaction and save helpers over DataContext, XML saving,
 * ActiveReports preview and paper scaling, CSV parsing and title text. Saving follows a set order:
 * PreSaveData or StartTrans opens the connection and puts a transaction on
 * DataContext.Transaction. The _SaveData, _SaveNextData, BeforeSaveData and EndTrans methods then
 * commit or roll back that transaction, so one of the first two must run before them.
 * SubNoGridBase adds a body panel that fills the space below the header and control panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using System.Data;
using System.Data.Linq;
using System.IO;
using GrapeCity.ActiveReports;

using jalteVo.Data.Entities;

using jalteVo.Win.Forms;

using jalteVo.Win.Controls.Main.Navi;
using jalteVo.Win.Controls.Main.Sub;
using jalteVo.Win.Controls.Main.Sub.Elements;

using System.Drawing.Printing;
using System.Drawing;

using System.Linq.Expressions;
using System.Xml.Linq;



namespace jalteVo.Win.Controls.Main
{
    public partial class SubContentBase : SubBase
    {

        private const int ___MAXLENGTH_TANGEN_NAME = 15;

        protected string _tangenCd;

        /// <summary>
        /// クラスコード
        /// </summary>
        protected int _classCd = -1;
        /// <summary>
        /// 学年コード
        /// </summary>
        protected int _gakunenCd = -1;
        /// <summary>
        /// 学期コード
        /// </summary>
        protected int _gakkiCd = -1;
        /// <summary>
        /// 教科コード
        /// </summary>
        protected int _kyokaCd = -1;
        /// <summary>
        /// 時間帯コード
        /// </summary>
        protected int _jidoCd = 1;

        /// <summary>
        /// グリッド値を変更したときの保存メッセージを表示するフラグ
        /// </summary>
        protected bool _isInvalidResetOfActiveCell = false;

        /// <summary>
        /// ロードした段階のフラグ
        /// </summary>
        protected bool InitLoadFlag = false;

        /// <summary>
        /// IC状態
        /// </summary>
        protected bool bc = false;

        /// <summary>
        /// 見出し件数（選択情報）
        /// </summary>
        protected int[] _TitleInfoItems;

        /// <summary>
        /// HeaderTitle コントロール
        /// </summary>
        private HeaderTitle _uctlHeaderTitle;

        /// <summary>
        /// The three setting flags start true.
        /// </summary>
        protected bool _isJidoSetting = true;
        protected bool _isJyunkyoSetting = true;
        protected bool _isTangenSetting = true;


        /// <summary>
        /// The two-argument SetIsReduce sets this flag, and it changes how later portrait calls to
        /// SetIsReduceBySize work. No method here sets it back to false.
        /// </summary>
        private bool _tempIsReduce = false;


        /// <summary>
        /// The preview forms are given this same object, so print choices made there are stored
        /// here.
        /// </summary>
        public PrintCustomInfo PrintCustomInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubContentBase"/> class.
        /// </summary>
        public SubContentBase()
        {
            // Must run first, because pnlSubHeader is created inside it and the host control is
            // added to it below.
            InitializeComponent();

            _uctlHeaderTitle = new HeaderTitle();
            _uctlHeaderTitle.InitializeComponent();
            // HeaderTitle is a WPF element, so it is shown through an ElementHost that fills the
            // header panel; UpdateTitle later writes the title and info text into it.
            System.Windows.Forms.Integration.ElementHost ctlHost;
            ctlHost = new System.Windows.Forms.Integration.ElementHost();
            pnlSubHeader.Controls.Add(ctlHost);
            ctlHost.Child = _uctlHeaderTitle;
            ctlHost.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Load += new System.EventHandler(this.SubContentBase_Load);

            //印刷情報
            this.PrintCustomInfo = new PrintCustomInfo();
            // Every print choice starts as null and the PDF name starts empty.
            this.PrintCustomInfo.SelectPrinterIndex = null;
            this.PrintCustomInfo.PaperKind = null;
            this.PrintCustomInfo.Orientatio = null;
            this.PrintCustomInfo.IsReduce = null;
            this.PrintCustomInfo.JidoAll = null;
            this.PrintCustomInfo.PdfSaveName = "";
        }

        private void SubContentBase_Load(object sender, EventArgs e)
        {

        }

        #region インポート処理
        #endregion

        #region エクスポート処理
        #endregion

        #region プロシージャ
        #endregion

        #region 継承用メソッド

        public override void InitializeControl()
        {

        }

        public override void InitializeLeftNavi()
        {
            // 特に何もしない
        }

        /// <summary>
        /// 保存作業の前にトランザクションを開始する。
        /// </summary>
        protected virtual bool PreSaveData()
        {
            // The method returns true or throws. The catch sets result to false but then rethrows,
            // so a caller never receives false.
            bool result = true;


            // A connection that is already Open is used as it is; only a Closed one is opened. The
            // new transaction is stored on DataContext so that later submits and commits use it.
            try
            {
                // トランザクション開始
                if (DataContext.Connection.State == ConnectionState.Closed)
                {
                    DataContext.Connection.Open();
                }
                DataContext.Transaction = DataContext.Connection.BeginTransaction();
            }
            catch
            {
                result = false;
                throw;
            }

            return result;
        }

        /// <summary>
        /// 登録前データチェック後、保存作業をXMLで行う。成功したらメッセージを表示し、ストップ
        /// </summary>
        protected virtual bool SaveXmlData(XElement xelm, string path)
        {
            // Shows the success message by default.
            return _SaveXmlData(xelm, path, true);
        }

        protected virtual bool SaveXmlData(XElement xelm, string path,bool messageDisp)
        {
            return _SaveXmlData(xelm, path, messageDisp);
        }

        protected virtual bool _SaveXmlData(XElement xelm, string path, bool messageDisp)
        {
            bool result = true;

            // On failure the exception is shown, false is returned and IsEdit is left unchanged.
            // Only a successful save clears IsEdit.
            try
            {
                // 保存
                xelm.Save(path);

                // 正常に保存できましたメッセージ
                if (messageDisp)
                {
                    ShowNotifyInformationMessage("正常に登録しました。");
                }


            }
            catch (Exception ex)
            {
                ShowExceptionMessage(ex);
                return false;
            }

            this.IsEdit = false;
            return result;
        }


        /// <summary>
        ///  登録前データチェック後、保存作業を行う。成功したらメッセージを表示し、ストップ
        /// </summary>
        protected virtual bool SaveData()
        {
            // Shows the success message by default.
            return _SaveData(true);
        }
        protected virtual bool SaveData(bool messageDisp)
        {
            return _SaveData(messageDisp);
        }

        /// <summary>
        /// 登録前データチェック後、保存作業及びコミット処理を行う
        /// </summary>
        protected virtual bool _SaveData(bool messageDisp)
        {
            // Tells the finally block not to commit a transaction that has already been rolled
            // back.
            bool isRollback = false;
            try
            {
                if (this.DataContext != null)
                {
                    // When SubmitDataContext returns false, the method returns false at once. The
                    // finally block still commits the transaction and closes the connection.
                    if (!SubmitDataContext(messageDisp))
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Needs DataContext.Transaction to have been set by PreSaveData or StartTrans.
                // This line runs only when SubmitDataContext throws, so DataContext is not null
                // here.
                DataContext.Transaction.Rollback();
                isRollback = true;
                return false;
            }
            finally
            {
                // Runs on every path, including a false return. It clears IsEdit and sets
                // _isInvalidResetOfActiveCell even when the save failed.
                if (this.DataContext != null)
                {
                    // トランザクション確定（ロールバックした時は確定しない）
                    if (!isRollback)
                    {
                        DataContext.Transaction.Commit();
                    }
                    if (DataContext.Connection.State == ConnectionState.Open)
                    {
                        this.DataContext.Connection.Close();
                    }
                }
                this.IsEdit = false;
                this._isInvalidResetOfActiveCell = true;
            }


            return true;
        }

        /// <summary>
        /// 登録前データチェック後、保存作業を行う。成功してもメッセージは表示せず
        /// </summary>
        protected virtual bool SaveNextData()
        {
            return _SaveNextData();
        }
        /// <summary>
        /// 登録前データチェック後、保存作業を行う
        /// </summary>
        protected virtual bool _SaveNextData()
        {
            // Unlike _SaveData, this neither commits nor closes, so the transaction stays open for
            // more submits. The return value of SubmitDataContext is not checked, so only an
            // exception gives false. BeforeSaveData or EndTrans must end the transaction later.
            try
            {
                if (this.DataContext != null)
                {
                    SubmitDataContext(false);
                }
            }
            catch (Exception)
            {
                DataContext.Transaction.Rollback();
                return false;
            }

            this.IsEdit = false;
            return true;
        }


        /// <summary>
        /// Commits the open transaction and closes the connection, in the same steps as EndTrans.
        /// It is meant for after every table has been written through _SaveNextData.
        /// </summary>
        protected virtual void BeforeSaveData()
        {

            if (this.DataContext != null)
            {
                // トランザクション確定[コミットは、すべてのテーブルに登録と削除後にする。]
                DataContext.Transaction.Commit();
                if (DataContext.Connection.State == ConnectionState.Open)
                {
                    this.DataContext.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Does the same as PreSaveData but returns nothing, and any failure reaches the caller as
        /// the original exception.
        /// </summary>
        protected void StartTrans()
        {
            try
            {

                if (DataContext.Connection.State == ConnectionState.Closed)
                {
                    DataContext.Connection.Open();
                }

                DataContext.Transaction = DataContext.Connection.BeginTransaction();

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Throws if no transaction was started, because Transaction is read without a null check.
        /// </summary>
        protected void EndTrans()
        {
            if (this.DataContext != null)
            {
                // トランザクション確定[コミットは、すべてのテーブルに登録と削除後にする。]
                DataContext.Transaction.Commit();
                if (DataContext.Connection.State == ConnectionState.Open)
                {
                    DataContext.Connection.Close();
                }
            }
        }


        #endregion


        #region 帳票印刷用処理

        /// <summary>
        /// Runs the report synchronously before handing its document to the viewer, then shows the
        /// form modelessly. That form is not disposed here.
        /// </summary>
        public void CreatePreviewViewer(GrapeCity.ActiveReports.SectionReport rpt)
        {
            FrmPrintPreview FrmPrint = new FrmPrintPreview();
            FrmPrint.PrintCustomInfo = this.PrintCustomInfo;
            FrmPrint.ControlBox = true;

            rpt.Run();
            FrmPrint.Viewer.Document = rpt.Document;

            FrmPrint.Show();
        }

        /// <summary>
        /// Shown modally, and the using block disposes the form once the dialog closes.
        /// InitializeViewer and _PrintDialog come from the base class.
        /// </summary>
        public void CreatePreviewViewerDocument(GrapeCity.ActiveReports.Document.SectionDocument doc)
        {
            using (FrmPrintPreview FrmPrint = new FrmPrintPreview())
            {
                FrmPrint.PrintCustomInfo = this.PrintCustomInfo;
                FrmPrint.ControlBox = true;

                InitializeViewer(FrmPrint.Viewer, false);

                FrmPrint.Viewer.Document = doc;
                FrmPrint.ViewPrintDialog = _PrintDialog;
                FrmPrint.ShowDialog(this);
            }
        }

        /// <summary>
        /// Scales for A3 and leaves _tempIsReduce as it is.
        /// </summary>
        public void SetIsReduce(GrapeCity.ActiveReports.SectionReport rpt)
        {
            SetIsReduceBySize(rpt, Data.Enums.PRINT_PAPER_SIZE.A3);
        }

        public void SetIsReduce(GrapeCity.ActiveReports.SectionReport rpt, Data.Enums.PRINT_PAPER_SIZE size)
        {
            _tempIsReduce = true;
            SetIsReduceBySize(rpt, size);
        }

        /// <summary>
        /// Sets the paper to Custom and resizes it so the report's PrintWidth fits. The name of the
        /// previous printer is cleared from the document first.
        /// </summary>
        public void SetIsReduceBySize(GrapeCity.ActiveReports.SectionReport rpt, Data.Enums.PRINT_PAPER_SIZE size)
        {
            string strdefPrinter = rpt.Document.Printer.PrinterName;

            rpt.Document.Printer.PrinterName = "";

            rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;


            float originalPaperWidth;
            // Sizes are in inches. A3 is 16.53 by 11.69, and any size other than A4 or A3E uses
            // these values. The first number is the long side, checked in landscape; the second is
            // the short side, checked in portrait.
            float originalPaperHeight = 16.53f;  //インチ

            float originalWidth = 11.69f;

            if (size == Data.Enums.PRINT_PAPER_SIZE.A4)
            {
                originalPaperHeight = 11.69f;  // A4 横
                originalWidth = 8.26f;
            }
            else if (size == Data.Enums.PRINT_PAPER_SIZE.A3E)
            {
                originalPaperHeight = 14.33f;  // A3 縦
                originalWidth = 10.11f;
            }


            // In landscape the width is checked against the long side less the top and bottom
            // margins. Example: A3, margins 1 in total, PrintWidth 20 gives 15.53/20 = 0.78, below
            // 1. The height becomes 21, and a width of 16.53 on a height of 11.69 scales to 16.53
            // × 21/11.69 ≈ 29.69.
            if (rpt.PageSettings.Orientation == GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape)
            {
                if ((originalPaperHeight - (rpt.PageSettings.Margins.Top + rpt.PageSettings.Margins.Bottom)) / rpt.PrintWidth < 1.0f)
                {
                    originalPaperWidth = rpt.PageSettings.PaperHeight;

                    rpt.PageSettings.PaperHeight = (rpt.PrintWidth + (rpt.PageSettings.Margins.Top + rpt.PageSettings.Margins.Bottom));
                    rpt.PageSettings.PaperWidth = (float)(rpt.PageSettings.PaperWidth * (rpt.PageSettings.PaperHeight / originalPaperWidth));

                }
                else
                {
                    // The content fits here, so the height is reset to the chosen size's long side
                    // and the width is scaled by the same ratio.
                    originalPaperWidth = rpt.PageSettings.PaperHeight;

                    rpt.PageSettings.PaperHeight = originalPaperHeight;
                    rpt.PageSettings.PaperWidth = (float)(rpt.PageSettings.PaperWidth * (rpt.PageSettings.PaperHeight / originalPaperWidth));

                }
            }
            else
            {
                // In portrait the paper width becomes PrintWidth plus the left and right margins,
                // and the height is that width times 1.4. Example: PrintWidth 7.5 with margins 0.5
                // + 0.5 gives 8.5 by 11.9. With _tempIsReduce set, this happens only when the
                // content is wider than the short side less those margins.
                if (_tempIsReduce)
                {
                    if ((originalWidth - (rpt.PageSettings.Margins.Left + rpt.PageSettings.Margins.Right)) / rpt.PrintWidth < 1.0F)
                    {

                        rpt.PageSettings.PaperWidth = (rpt.PrintWidth + (rpt.PageSettings.Margins.Left + rpt.PageSettings.Margins.Right));
                        rpt.PageSettings.PaperHeight = rpt.PageSettings.PaperWidth * 1.4f;
                    }
                }
                else
                {
                    rpt.PageSettings.PaperWidth = (rpt.PrintWidth + (rpt.PageSettings.Margins.Left + rpt.PageSettings.Margins.Right));
                    rpt.PageSettings.PaperHeight = rpt.PageSettings.PaperWidth * 1.4f;
                }
            }
        }
        #endregion

        #region PaseCSV

        /// <summary>
        /// Encodes the text with Encoding.Default and reads it back with the same encoding.
        /// TextFieldParser then turns each record into one array of fields. Any exception is
        /// swallowed, so the caller gets the rows read before the failure, which may be none.
        /// </summary>
        public List<string[]> PaseCSV(string data, string delimit)
        {
            List<string[]> content = new List<string[]>();

            try
            {
                byte[] word_array = System.Text.Encoding.Default.GetBytes(data);

                MemoryStream stream = new MemoryStream(word_array);

                using (Microsoft.VisualBasic.FileIO.TextFieldParser ms = new Microsoft.VisualBasic.FileIO.TextFieldParser(stream, System.Text.Encoding.Default))
                {
                    //区切り文字を指定する
                    ms.SetDelimiters(delimit);

                    while (!ms.EndOfData)
                    {
                        //1行づつフィールドに格納する。
                        content.Add(ms.ReadFields());
                    }
                }
            }
            catch
            {
            }
            return content.ToList();
        }

        #region 年組教科タイトル選択処理

        /// <summary>
        /// Copies the cached selection values into _CurrentSettingValues. If any getter throws, the
        /// error is wrapped in an ApplicationException with the original as its inner exception.
        /// Values copied before the failing one stay assigned.
        /// </summary>
        protected virtual void SetCurrentSettingValues()
        {
            try
            {
                _CurrentSettingValues.Nendo = this.GetCacheOfNendo;
                _CurrentSettingValues.GakkiseiCd = this.GetCacheOfGakkiseiCd;
                _CurrentSettingValues.ClassName = this.GetClassName;
                _CurrentSettingValues.TeacherName = this.GetTeacherName;
                _CurrentSettingValues.GakunenCd = this.GetGakunenCd;
                _CurrentSettingValues.GakkiCd = this.GetGakkiCd;
                _CurrentSettingValues.AppRecodeData = this.GetAppRecodeData;
                _CurrentSettingValues.SyuanMode = this.GetCacheOfSyuanMode;

                _CurrentSettingValues.TukiCd = this.GetTukiCd;
                _CurrentSettingValues.TukiName = this.GetTukiName;
                _CurrentSettingValues.KyokaCd = this.GetKyokaCd;
                _CurrentSettingValues.KyokaName = this.GetKyokaName;

            }
            catch (Exception ex)
            {
                throw new ApplicationException("パラメータの取得に失敗しました。", ex);
            }
        }

        /// <summary>
        /// Writes directly into the hosted WPF header.
        /// </summary>
        protected void UpdateTitle(string title, string info)
        {
            _uctlHeaderTitle.SetTitle = title;
            _uctlHeaderTitle.SetInfomation = info;
        }

        protected string MakeTitleInfo(int[] list)
        {
            List<string> tilteInfo = new List<string>();
            foreach (int itemCd in list)
            {
                if (itemCd == (int)SELECT_ITEM_KEY.GAKUNEN_CD)
                {
                    tilteInfo.Add(this.GetGakunenName);
                }
                else if (itemCd == (int)SELECT_ITEM_KEY.GAKKI_CD)
                {
                    tilteInfo.Add(this.GetGakkiName);
                }
                else if (itemCd == (int)SELECT_ITEM_KEY.KYOKA_CD)
                {
                    tilteInfo.Add(this.GetKyokaName);
                }
                else if (itemCd == (int)SELECT_ITEM_KEY.TUKI_CD)
                {
                    tilteInfo.Add(this.GetTukiName);
                }

            }


            //【1学年前期国語】
            if (tilteInfo.Count() > 0)
            {
                string[] ssss = tilteInfo.ToArray();
                return "【" + string.Join("　", ssss) + "】";
            }
            else
            {
                return "";
            }
        }


        #endregion
        #endregion

        #region 設定画面遷移
        /// <summary>
        /// Acts only when INIT_FLAG is 0. It shows the message and then opens the initial settings
        /// page, passing 0.
        /// </summary>
        protected void RedirectSettingPage(RightNaviBase rightNavi, bool isJido, bool isJyunkyo, bool isTangen)
        {
            if (_quatetoCache.INIT_FLAG == 0)
            {
                ShowInformationMessage("週案用の初期設定が完了しておりません。\n初期設定画面へ移動します？");
                rightNavi.ShowSettiPage(Data.Enums.SETTEI_PAGE_CD.INIT_SETTEI, 0);
            }
        }
        #endregion



        #region Windows フォーム デザイナで生成されたコード
        #region Control Declaration

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel pnlSubHeader;
        protected Infragistics.Win.Misc.UltraLabel ulblTitle;
        protected System.Windows.Forms.Panel pnlSubControl;
        #endregion


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base control's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSubHeader = new System.Windows.Forms.Panel();
            this.ulblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSubControl = new System.Windows.Forms.Panel();
            this.pnlSubHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.Add(this.ulblTitle);
            this.pnlSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlSubHeader.Name = "pnlSubHeader";
            this.pnlSubHeader.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.pnlSubHeader.Size = new System.Drawing.Size(712, 30);
            this.pnlSubHeader.TabIndex = 2;
            // 
            // ulblTitle
            // 
            this.ulblTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ulblTitle.Location = new System.Drawing.Point(4, 4);
            this.ulblTitle.Name = "ulblTitle";
            this.ulblTitle.Padding = new System.Drawing.Size(2, 2);
            this.ulblTitle.Size = new System.Drawing.Size(683, 23);
            this.ulblTitle.TabIndex = 1;
            this.ulblTitle.Text = "見出し";
            this.ulblTitle.Visible = false;
            // 
            // pnlSubControl
            // 
            this.pnlSubControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubControl.Location = new System.Drawing.Point(0, 30);
            this.pnlSubControl.Name = "pnlSubControl";
            this.pnlSubControl.Size = new System.Drawing.Size(712, 30);
            this.pnlSubControl.TabIndex = 3;
            // 
            // SubContentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSubControl);
            this.Controls.Add(this.pnlSubHeader);
            this.Name = "SubContentBase";
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }

    public partial class SubNoGridBase : SubContentBase
    {
        #region 宣言部
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The body panel is docked to Fill while the header and control panels are docked to Top.
        /// Its child index puts it at the front of the z-order, so it is docked last and takes the
        /// space left below those panels.
        /// </summary>
        protected System.Windows.Forms.Panel pnlSubBody;
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's own container, then calls SubContentBase.Dispose, which
            // disposes the base container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSubBody = new System.Windows.Forms.Panel();
            this.pnlSubHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.SetChildIndex(this.ulblTitle, 0);
            // 
            // pnlSubBody
            // 
            this.pnlSubBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubBody.Location = new System.Drawing.Point(0, 68);
            this.pnlSubBody.Name = "pnlSubBody";
            this.pnlSubBody.Size = new System.Drawing.Size(712, 504);
            this.pnlSubBody.TabIndex = 5;
            // 
            // SubNoGridBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSubBody);
            this.Name = "SubNoGridBase";
            this.Controls.SetChildIndex(this.pnlSubHeader, 0);
            this.Controls.SetChildIndex(this.pnlSubControl, 0);
            this.Controls.SetChildIndex(this.pnlSubBody, 0);
            this.pnlSubHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
