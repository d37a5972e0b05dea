/*
 * Builds the week lists used by the weekly plan screens, and fetches and filters the plan rows
 * shown for one week. GetSyuanWeekList and GetSyuListData turn the selected term setting into one
 * or more term codes. Each code goes to an internal builder that walks Monday to Monday across
 * that term, numbering weeks so they carry on from earlier terms. The resulting week list and
 * setting.SelectedIndexOfWeekList then feed GetSyuNo, GetInvalidNoOfWeek, GetDateOfWeek and the
 * grid builder, which all start from the Monday of the selected entry via FirstDayOfThisWeek. The
 * database reads share one retry loop around SqlCeException, with counters passed by reference to
 * Util.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Xml.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using System.Windows.Forms;
using System.Globalization;
using TeacherEntities = jalteVo.Data.TeacherEntities;

namespace jalteVo.Logic.Logics
{
	/// <summary>
	/// 週案共通ロジックのためのクラス
	/// </summary>
	public partial class SyuanLogic : SyuanBaseLogic
	{
		/// <summary>
		/// 予定一覧シートのリストを取得します。
		/// </summary>
		/// <param name="gakkiStartEndDataList"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public List<SyuanWeekData> GetSyuanWeekList(List<GakkiStartEndData> gakkiStartEndDataList, CurrentSettingValues setting)
		{
			//週数取得
			List<SyuanWeekData> list = new List<SyuanWeekData>();

			//週数取得
			if (setting.GakkiCd == (int)EDatas.eGakki.doukan)
			{
				// For EDatas.eGakki.doukan the result joins several terms' weeks in order: three
				// terms under GAKKI_TYPE_3 and two otherwise. Any other code yields only that
				// term's weeks.
				if (setting.GakkiseiCd == (int)GAKKISEI_TYPE.GAKKI_TYPE_3)
				{
					list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, (int)EDatas.eGakki.ikki));
					list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, (int)EDatas.eGakki.nikki));
					list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, (int)EDatas.eGakki.sanki));
				}
				else
				{
					list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, (int)EDatas.eGakki.zenki));
					list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, (int)EDatas.eGakki.koki));
				}
			}
			else
			{
				list.AddRange(this.GetSyuanWeekListOfInternal(gakkiStartEndDataList, setting.GakkiCd));
			}

			return list;
		}

		/// <summary>
		/// 予定一覧シートのリストを取得します。
		/// </summary>
		/// <param name="gakkiStartEndDataList"></param>
		/// <param name="gakkiCd"></param>
		/// <returns></returns>
		public List<SyuanWeekData> GetSyuanWeekListOfInternal(List<GakkiStartEndData> gakkiStartEndDataList, int gakkiCd)
		{
			//予定一覧リスト
			List<SyuanWeekData> list = new List<SyuanWeekData>();

			//週数開始箇所を取得
			int weekNo = 1;
			//学期開始日、終了日
			DateTime sDt = gakkiStartEndDataList[gakkiCd - 1].START_DATE;
			// The list is read by position, so entry gakkiCd - 1 must hold that term. Codes 4 and
			// 5 also read positions 5 and 6 for skip ranges, so the list must be ordered by code
			// and long enough to reach them.
			DateTime eDt = gakkiStartEndDataList[gakkiCd - 1].END_DATE;
			DateTime sDtWeek = this.FirstDayOfThisWeek(gakkiStartEndDataList[gakkiCd - 1].START_DATE);
			DateTime eDtWeek = gakkiStartEndDataList[gakkiCd - 1].END_DATE;
			// yasumiWeekNum is filled only for code 5 and is subtracted from the number carried
			// over from the previous term.
			int yasumiWeekNum = 0;
			//週が重複しないための調整（前学期のみ）
			switch (gakkiCd)
			{
				case 1:
					weekNo = 1; break;
				case 2:
					// Numbering continues after the previous term: if position 0 has SYU_COUNT 15,
					// code 2 starts at week 16.
					weekNo = gakkiStartEndDataList[gakkiCd - 2].SYU_COUNT;
					weekNo++;
					break;
				case 3:
					// Code 3 adds the first two counts, so 15 and 14 give a start of week 30.
					weekNo = gakkiStartEndDataList[gakkiCd - 3].SYU_COUNT; //前学期の週数
					weekNo += gakkiStartEndDataList[gakkiCd - 2].SYU_COUNT; //前学期の週数
					weekNo++;
					break;
				case 4:
					weekNo = 1; break;
				case 5:
					if (gakkiCd == 5)
					{
						TimeSpan diff = new TimeSpan();
						// If position 3 has SYU_COUNT 20 and GetSyuanWeekNumberByYasumi returns 2
						// for the range at position 5, code 5 starts at week 19.
						diff = gakkiStartEndDataList[5].END_DATE - gakkiStartEndDataList[5].START_DATE;
						yasumiWeekNum = this.GetSyuanWeekNumberByYasumi(gakkiStartEndDataList[5].START_DATE, diff.Days);
					}
					weekNo = gakkiStartEndDataList[gakkiCd - 2].SYU_COUNT - yasumiWeekNum; //前学期の週数
					weekNo++;
					break;
				default:
					weekNo = gakkiStartEndDataList[gakkiCd - 2].SYU_COUNT + 1; //前学期の週数
					break;
			}
			// curDate is reassigned on every pass before it is used, so its initial value never
			// reaches a label.
			DateTime curDate = DateTime.Today;
			//月曜毎に週数をインクリメント
			for (DateTime j = sDtWeek; j <= eDtWeek; j = j.AddDays(7))
			{
				//冬休・春休はスキップ
				//2学期を読み込むとき、冬休みならスキップ
				if (gakkiCd == 4)
				{
					// For code 4, a Monday is skipped only when both it and the next Monday fall
					// inside the range at position 5, so a week that merely starts or ends in that
					// range is kept. Skipped weeks don't advance weekNo.
					if (
						gakkiStartEndDataList[5].START_DATE <= j &&
						gakkiStartEndDataList[5].END_DATE >= j &&
						gakkiStartEndDataList[5].START_DATE <= j.AddDays(7) &&
						gakkiStartEndDataList[5].END_DATE >= j.AddDays(7)
						)
					{
						continue;
					}
				}
				//3学期を読み込むとき、春休みならスキップ
				if (gakkiCd == 5)
				{
					// Same rule for code 5, against the range at position 6.
					if (
						gakkiStartEndDataList[6].START_DATE <= j &&
						gakkiStartEndDataList[6].END_DATE >= j &&
						gakkiStartEndDataList[6].START_DATE <= j.AddDays(7) &&
						gakkiStartEndDataList[6].END_DATE >= j.AddDays(7)
						)
					{
						continue;
					}
				}
				//Ｂの場合は同監居る学期に割り当てますので気にしない
				SyuanWeekData data = new SyuanWeekData();
				data.GAKKI_CD = gakkiCd;
				data.SYU_NO = weekNo;

				//週の開始日は月曜とはかぎらないので調整
				if (j < sDt)
				{
					// Only the first pass can have j before the term start, because j begins at
					// the Monday on or before it. START_DATE keeps that Monday, but the label uses
					// the real start day, so a term starting on a Wednesday shows that Wednesday.
					data.START_DATE = sDtWeek;
					curDate = sDt;
				}
				else
				{
					data.START_DATE = j;
					curDate = j;
				}
				//週の終了日は日曜とはかぎらないので調整
				if (j.AddDays(6) > eDt)
					data.END_DATE = eDt;
				else
					data.END_DATE = j.AddDays(6);

				// The end date is clamped to the term end, so the last entry can be shorter than
				// seven days. Because the loop runs while j <= eDtWeek, a term ending on a Monday
				// gets a final one-day week.
				data.DISP_DATA = string.Format("第{0}週 {1}～{2}", weekNo, curDate.ToString("M月d日"), data.END_DATE.ToString("M月d日"));
				list.Add(data);

				weekNo++;
			}

			return list;
		}

		/// <summary>
		/// 行事予定表の選択リスト用
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public List<TopSyuanSyuData> GetSyuListData(
			TeacherEntities.TeacherDataContext dc
			, CurrentSettingValues setting
			)
		{
			//週数取得
			List<TopSyuanSyuData> list = new List<TopSyuanSyuData>();

			//週数取得
			if (setting.GakkiCd == (int)EDatas.eGakki.doukan)
			{
				// Splits the selected term the same way as GetSyuanWeekList, but here each part
				// loads its term settings from dc.
				if (setting.GakkiseiCd == (int)GAKKISEI_TYPE.GAKKI_TYPE_3)
				{
					list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, (int)EDatas.eGakki.ikki));
					list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, (int)EDatas.eGakki.nikki));
					list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, (int)EDatas.eGakki.sanki));
				}
				else
				{
					list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, (int)EDatas.eGakki.zenki));
					list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, (int)EDatas.eGakki.koki));
				}
			}
			else
			{
				list.AddRange(this.GetSyuListDataInTernal(dc, setting.Nendo, setting.GakkiCd));
			}

			return list;
		}


		/// <summary>
		/// 行事予定表の選択リスト用
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="nendo"></param>
		/// <param name="gakkiCd"></param>
		/// <returns></returns>
		public List<TopSyuanSyuData> GetSyuListDataInTernal(
			TeacherEntities.TeacherDataContext dc
			, int nendo
			, int gakkiCd
			)
		{
			//学期設定取得
			List<GakkiStartEndData> gakkiSettingList = new List<GakkiStartEndData>();
			// The settings are queried on every call, so the doukan path reads them once per term.
			// The positional indexing rules match GetSyuanWeekListOfInternal.
			gakkiSettingList = GetGakkiSettingList(dc);

			//週数開始箇所を取得
			int weekNo = 1;
			//学期開始日、終了日
			DateTime sDt = gakkiSettingList[gakkiCd - 1].START_DATE;
			DateTime eDt = gakkiSettingList[gakkiCd - 1].END_DATE;
			DateTime sDtWeek = this.FirstDayOfThisWeek(gakkiSettingList[gakkiCd - 1].START_DATE);
			DateTime eDtWeek = gakkiSettingList[gakkiCd - 1].END_DATE;
			//週が重複しないための調整（前学期のみ）
			switch (gakkiCd)
			{
				case 1:
					weekNo = 1; break;
				case 2:
				case 3:
					{
						// Codes 2 and 3 share one branch. Code 2 takes the previous count plus
						// one, and code 3 also adds the count two positions back, giving the same
						// start as the other builder.
						weekNo = gakkiSettingList[gakkiCd - 2].SYU_COUNT + 1;
						if (gakkiCd == 3)
						{
							weekNo += gakkiSettingList[gakkiCd - 3].SYU_COUNT;
						}
						break;
					}
				case 4:
					weekNo = 1; break;
				case 5:
					// Code 5 keeps the full carried-over count here; the skipped weeks are
					// subtracted only in the label text.
					weekNo = gakkiSettingList[gakkiCd - 2].SYU_COUNT + 1;
					break;
				default:
					weekNo = gakkiSettingList[gakkiCd - 2].SYU_COUNT + 1;
					break;
			}
			DateTime curDate = DateTime.Today;
			List<TopSyuanSyuData> list = new List<TopSyuanSyuData>();
			int yasumiWeekNum = 0;
			if (gakkiCd == 5)
			{
				TimeSpan diff = new TimeSpan();
				diff = gakkiSettingList[5].END_DATE - gakkiSettingList[5].START_DATE;
				yasumiWeekNum = this.GetSyuanWeekNumber(gakkiSettingList[5].START_DATE, diff.Days);
			}
			//月曜毎に週数をインクリメント
			for (DateTime j = sDtWeek; j < eDtWeek; j = j.AddDays(7))
			{
				//冬休・春休はスキップ
				//2学期を読み込むとき、冬休みならスキップ
				if (gakkiCd == 4)
				{
					// Weeks are skipped by the same rule as in the other builder: both Mondays
					// must fall inside the range.
					if (
						gakkiSettingList[5].START_DATE <= j &&
						gakkiSettingList[5].END_DATE >= j &&
						gakkiSettingList[5].START_DATE <= j.AddDays(7) &&
						gakkiSettingList[5].END_DATE >= j.AddDays(7)
						)
					{
						continue;
					}
				}
				//3学期を読み込むとき、春休みならスキップ
				if (gakkiCd == 5)
				{
					if (
						gakkiSettingList[6].START_DATE <= j &&
						gakkiSettingList[6].END_DATE >= j &&
						gakkiSettingList[6].START_DATE <= j.AddDays(7) &&
						gakkiSettingList[6].END_DATE >= j.AddDays(7)
						)
					{
						continue;
					}
				}

				//Ｂの場合は同監居る学期に割り当てますので気にしない
				TopSyuanSyuData data = new TopSyuanSyuData();
				data.GAKKI_CD = gakkiCd;
				data.SYU_NO = weekNo;

				//週の開始日は月曜とはかぎらないので調整
				if (j < sDt)
				{
					data.START_DATE = sDtWeek;
					curDate = sDt;
				}
				else
				{
					data.START_DATE = j;
					curDate = j;
				}
				//週の終了日は日曜とはかぎらないので調整
				if (j.AddDays(6) > eDt)
					data.END_DATE = eDt;
				else
					data.END_DATE = j.AddDays(6);

				// SYU_NO keeps the unreduced number while the label shows weekNo minus
				// yasumiWeekNum, so SYU_NO 22 with yasumiWeekNum 2 is labelled as week 20. The
				// loop runs while j < eDtWeek, so a term ending exactly on a Monday gets no entry
				// for that day.
				data.DISP_DATA = string.Format(
					"（第{0}週） {1} ～ {2}"
					, weekNo - yasumiWeekNum
					, curDate.ToString("M月d日")
					, data.END_DATE.ToString("M月d日")
					);
				list.Add(data);

				weekNo++;
			}

			return list;
		}

		/// <summary>
		/// 引数の日付をその週の月曜日の日付にして返します。
		/// ※時刻がそのままに引き継がれるため注意して使ってください。
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public DateTime FirstDayOfThisWeek(DateTime d)
		{
			// DayOfWeek counts Sunday as 0. Monday gives 0 and Wednesday gives -2. Sunday gives 1,
			// which becomes -6, so a Sunday maps to the Monday before it.
			int num = 1 - (int)d.DayOfWeek;
			if (num > 0)
			{
				num -= 7;
			}
			return d.AddDays(num);
		}

		/// <summary>
		/// リストから指定された索引の通し番号を返します。
		/// </summary>
		/// <param name="syuanWeekList"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public int GetSyuNo(List<SyuanWeekData> syuanWeekList, int index)
		{
			// Returns -1 when index is past the end. A negative index or a null list throws inside
			// the try and also yields -1.
			int result = -1;
			try
			{
				if (syuanWeekList.Count > index)
				{
					result = syuanWeekList[index].SYU_NO;

				}
			}
			catch
			{

			}
			return result;
		}

		/// <summary>
		/// 非表示にするべき曜日リストを返す 学期設定に対応
		/// 例：学期開始が火曜日で終了が金曜日の場合 1,6,7 を返す
		/// </summary>
		public List<int> GetInvalidNoOfWeek(List<SyuanWeekData> syuanWeekList, List<GakkiStartEndData> gakkiSettingList, CurrentSettingValues setting)
		{
			List<int> weekResult = new List<int>();
			// Any exception, such as a selected index outside the list, is swallowed, and the days
			// collected so far are returned (possibly none).
			try
			{
				//>>>>>>>週の初めの日を取得
				DateTime dtStart = this.FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
				//<<<<<<<週の初めの日を取得

				//対象学期リスト生成
				int[] gakkiCds = GetListGakkiCode(setting.GakkiseiCd, setting.GakkiCd);

				for (int i = 1; i <= 7; i++)
				{
					bool chk = false;
					// Days are numbered 1 for Monday through 7 for Sunday, counted from the Monday
					// of the selected week.
					DateTime curDate = dtStart.AddDays(i - 1); // 処理中の日付

					//指定された学期を調べる
					foreach (int gakkiCd in gakkiCds.ToList())
					{
						// A day is shown if it falls inclusively inside any term code from
						// GetListGakkiCode. A code with no matching setting is ignored.
						GakkiStartEndData gakkiSettingItem = gakkiSettingList.FirstOrDefault(q => q.GAKKI_CD == gakkiCd);
						if (gakkiSettingItem != null && curDate >= gakkiSettingItem.START_DATE && curDate <= gakkiSettingItem.END_DATE)
						{
							chk = true; //指定された学期の期間ならtrueにする
							break;
						}
					}

					//2学期を読み込むとき、冬休みなら
					if (setting.GakkiseiCd == (int)GAKKISEI_TYPE.GAKKI_TYPE_2)
					{
						//冬休を読み込まない
						if (chk)
						{
							// Under GAKKI_TYPE_2, a day inside a term is still hidden when it lies
							// in the huyuyasumi or haruyasumi range.
							GakkiStartEndData winitSettingItem = gakkiSettingList.FirstOrDefault(q => q.GAKKI_CD == (int)EDatas.eGakki.huyuyasumi);
							if (winitSettingItem != null && curDate >= winitSettingItem.START_DATE && curDate <= winitSettingItem.END_DATE)
							{
								chk = false;
							}
						}
						//春休を読み込まない
						if (chk)
						{
							GakkiStartEndData sprinitSettingItem = gakkiSettingList.FirstOrDefault(q => q.GAKKI_CD == (int)EDatas.eGakki.haruyasumi);
							if (sprinitSettingItem != null && curDate >= sprinitSettingItem.START_DATE && curDate <= sprinitSettingItem.END_DATE)
							{
								chk = false;
							}
						}
					}

					if (chk == false)
					{
						weekResult.Add(i); //非表示にするべきリストに追加
					}

				}//for

			}
			catch
			{
			}
			return weekResult;
		}

		/// <summary>
		/// 学期期間の週一覧を生成する
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="quatetoCache"></param>
		public void GetWeekList(TeacherEntities.TeacherDataContext dc, QuatetoCache quatetoCache)
		{
			//週数取得
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;
			CalendarWeekRule firstWeekRule = CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
			DayOfWeek firstDayOfWeek = DayOfWeek.Monday;
			//ある日の週@は、最後の週数を指す。
			int after = calendar.GetWeekOfYear(new DateTime(quatetoCache.NENDO.Value, 12, 31), firstWeekRule, firstDayOfWeek);
			int before = calendar.GetWeekOfYear(new DateTime(quatetoCache.NENDO.Value, 3, 31), firstWeekRule, firstDayOfWeek);
			int weekno = calendar.GetWeekOfYear(new DateTime(quatetoCache.NENDO.Value, 4, 1), firstWeekRule, firstDayOfWeek);
			// Adds the week of year of 31 December in the NENDO year to that of today's month and
			// day in the same year, using Monday-start weeks. It shows the sum in a message box
			// and returns nothing.
			after += calendar.GetWeekOfYear(new DateTime(quatetoCache.NENDO.Value, DateTime.Now.Month, DateTime.Now.Day), firstWeekRule, firstDayOfWeek);
			MessageBox.Show(after.ToString());
			return;
		}


		/// <summary>
		/// 選択中の週の日付リストを取得します。
		/// </summary>
		/// <param name="syuanWeekList"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public List<DateTime> GetDateOfWeek(List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
		{
			//週の開始日～終了日
			List<DateTime> result = new List<DateTime>();
			try
			{
				//曜日から日付を生成
				DateTime dtStart = this.FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
				// Always yields Monday to Sunday, even when the selected START_DATE is mid-week.
				// On an error, the dates added so far are returned.
				for (int i = 1; i <= 7; i++)
				{
					result.Add(dtStart.AddDays(i - 1));
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// 行事予定の日付から、週の期間の文字列（ファイル名用）を戻します。
		/// </summary>
		/// <param name="gridDataOfYotei">週の行事予定</param>
		/// <returns>例：4月6日～4月12日</returns>
		public string ToSyuanWeekKikan(GridDataOfYotei gridDataOfYotei)
		{
			// When the row comes from GetGridDataOfGyoujiYoteiXML, columns 1 and 7 are that week's
			// Monday and Sunday.
			return string.Format("{0:M月d日}～{1:M月d日}", gridDataOfYotei.YOTEI_DATE_1, gridDataOfYotei.YOTEI_DATE_7);
		}


		/// <summary>
		/// 週案データを取得します。
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public List<SyuanData> GetSyuanDateOfAll(TeacherEntities.TeacherDataContext dc, CurrentSettingValues setting)
		{
			//予定一覧リスト
			int sqlceRetryCnt = 0;
			// The retry counters persist across passes and are handed by reference to
			// Util.ShareLockAndThreadSleep, which may change them between attempts.
			int sqlceSleepTime = 0;
			List<SyuanData> retList = new List<SyuanData>();
			while (true)
			{
				// The list is recreated on each attempt, so a retry does not keep rows copied in a
				// failed pass.
				retList = new List<SyuanData>();
				try
				{
					//当初は自分の空想の授業を取得してましたが、先生の授業が見れないので、
					//混雑しますが、見れる対象の授業のみに変更します。
					List<int> checkKyoka = new List<int>();
					foreach (KyokaData d in setting.KyokaList.ToList())
					{
						checkKyoka.Add(d.KYOKA_CD);
					}
					// A row matches when any of its three subject code columns is in
					// setting.KyokaList; a null column compares as -1. The query runs at ToList,
					// inside the try.
					var pairs = from syuan in dc.SYUAN_DAT
								where
								  (checkKyoka.Contains(syuan.KYOKA_CD_1 == null ? -1 : syuan.KYOKA_CD_1.Value))
								  || (checkKyoka.Contains(syuan.KYOKA_CD_2 == null ? -1 : syuan.KYOKA_CD_2.Value))
								  || (checkKyoka.Contains(syuan.KYOKA_CD_3 == null ? -1 : syuan.KYOKA_CD_3.Value))
								select syuan;

					foreach (TeacherEntities.SYUAN_DAT item in pairs.ToList())
					{
						SyuanData cp = new SyuanData();
						cp.SYUAN_DATE = item.SYUAN_DATE;
						cp.JIGEN_CD = item.JIGEN_CD;
						cp.YOTEI_OR_JISSEKI = item.YOTEI_OR_JISSEKI_CD;
						cp.KYOKA_CD_1 = item.KYOKA_CD_1;
						cp.KYOKA_CD_2 = item.KYOKA_CD_2;
						cp.KYOKA_CD_3 = item.KYOKA_CD_3;
						cp.NAIYO = item.NAIYO;
						// A null KYUJITU_FLG raises InvalidOperationException here, which this
						// method does not catch.
						cp.KYUJITU_FLG = item.KYUJITU_FLG.Value;
						retList.Add(cp);
					}
				}
				catch (SqlCeException ex)
				{
					// For native error 25035, a true answer from either
					// Util.ShareLockAndThreadSleep or Util.RetryMessage restarts the loop. Any
					// other SqlCeException, or two false answers, ends the loop and returns the
					// rows copied before the failure. Non-SqlCe exceptions propagate.
					if (ex.NativeError == 25035)
					{
						if (Util.ShareLockAndThreadSleep(ref sqlceRetryCnt, ref sqlceSleepTime))
						{
							continue;
						}
						if (Util.RetryMessage())
						{
							continue;
						}
					}
				}
				break;
			}

			return retList;
		}


		/// <summary>
		/// 週案データを取得します。
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="gakkiStartEndDataList"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public List<SyuanData> GetSyuanDateOfAllWithGakkiSetteing(TeacherEntities.TeacherDataContext dc, List<GakkiStartEndData> gakkiStartEndDataList, CurrentSettingValues setting)
		{
			//予定一覧リスト
			int sqlceRetryCnt = 0;
			int sqlceSleepTime = 0;
			SyuanGetuanLogic logic;
			List<SyuanData> retList = new List<SyuanData>();
			while (true)
			{
				logic = new SyuanGetuanLogic();
				retList = new List<SyuanData>();
				try
				{
					//当初は自分の空想の授業を取得してましたが、先生の授業が見れないので、
					//混雑しますが、見れる対象の授業のみに変更します。
					List<int> checkKyoka = new List<int>();
					foreach (KyokaData d in setting.KyokaList.ToList())
					{
						checkKyoka.Add(d.KYOKA_CD);
					}
					var pairs = from syuan in dc.SYUAN_DAT
								where
								  (checkKyoka.Contains(syuan.KYOKA_CD_1 == null ? -1 : syuan.KYOKA_CD_1.Value))
								  || (checkKyoka.Contains(syuan.KYOKA_CD_2 == null ? -1 : syuan.KYOKA_CD_2.Value))
								  || (checkKyoka.Contains(syuan.KYOKA_CD_3 == null ? -1 : syuan.KYOKA_CD_3.Value))
								select syuan;

					foreach (TeacherEntities.SYUAN_DAT item in pairs.ToList())
					{
						// Each row's date is checked with validationDateOfSyuan against the term
						// list and setting before it is copied. A fresh SyuanGetuanLogic is made
						// per attempt.
						if (!logic.validationDateOfSyuan(item.SYUAN_DATE, gakkiStartEndDataList, setting))
						{
							continue;
						}
						SyuanData cp = new SyuanData();
						cp.SYUAN_DATE = item.SYUAN_DATE;
						cp.JIGEN_CD = item.JIGEN_CD;
						cp.YOTEI_OR_JISSEKI = item.YOTEI_OR_JISSEKI_CD;
						cp.KYOKA_CD_1 = item.KYOKA_CD_1;
						cp.KYOKA_CD_2 = item.KYOKA_CD_2;
						cp.KYOKA_CD_3 = item.KYOKA_CD_3;
						cp.NAIYO = item.NAIYO;
						cp.KYUJITU_FLG = item.KYUJITU_FLG.Value;
						retList.Add(cp);
					}
				}
				catch (SqlCeException ex)
				{
					if (ex.NativeError == 25035)
					{
						if (Util.ShareLockAndThreadSleep(ref sqlceRetryCnt, ref sqlceSleepTime))
						{
							continue;
						}
						if (Util.RetryMessage())
						{
							continue;
						}
					}
				}
				break;
			}

			return retList;
		}

		//週案
		//週を条件に週案データを抽出
		public List<SyuanData> GetSyuanDateOfWeek(List<SyuanData> syuanData, CurrentSettingValues setting)
		{
			//予定一覧リスト
			int sqlceRetryCnt = 0;
			int sqlceSleepTime = 0;
			List<SyuanData> retList = new List<SyuanData>();
			while (true)
			{
				retList = new List<SyuanData>();
				try
				{
					// Matching uses DateTime equality with setting.WeekDateList, so a date
					// carrying a time part misses a midnight entry. Hits are copied into new
					// SyuanData objects, so editing the result leaves the input items unchanged.
					var pairs = syuanData.Where(q => setting.WeekDateList.Contains(q.SYUAN_DATE)).ToList();

					//後のことなど考えていないので、これでクリアにします。
					//クリアしたら変えることになるかもしれません。
					foreach (SyuanData item in pairs.ToList())
					{
						SyuanData cp = new SyuanData();
						cp.SYUAN_DATE = item.SYUAN_DATE;
						cp.JIGEN_CD = item.JIGEN_CD;
						cp.YOTEI_OR_JISSEKI = item.YOTEI_OR_JISSEKI;
						cp.KYOKA_CD_1 = item.KYOKA_CD_1;
						cp.KYOKA_CD_2 = item.KYOKA_CD_2;
						cp.KYOKA_CD_3 = item.KYOKA_CD_3;

						cp.NAIYO = item.NAIYO;
						cp.KYUJITU_FLG = item.KYUJITU_FLG;
						retList.Add(cp);
					}

				}
				catch (SqlCeException ex)
				{
					if (ex.NativeError == 25035)
					{
						if (Util.ShareLockAndThreadSleep(ref sqlceRetryCnt, ref sqlceSleepTime))
						{
							continue;
						}
						if (Util.RetryMessage())
						{
							continue;
						}
					}
				}
				break;
			}
			return retList;
		}

		/// <summary>
		/// グリッド用の行事予定の週案データを取得します。
		/// </summary>
		/// <param name="xelm"></param>
		/// <param name="holidayList"></param>
		/// <param name="syuanWeekList"></param>
		/// <param name="setting"></param>
		/// <returns></returns>
		public GridDataOfYotei GetGridDataOfGyoujiYoteiXML(XElement xelm, List<HolidayData> holidayList, List<SyuanWeekData> syuanWeekList, CurrentSettingValues setting)
		{
			//予定一覧リスト
			int sqlceRetryCnt = 0;
			int sqlceSleepTime = 0;
			GridDataOfYotei retItem = new GridDataOfYotei();
			while (true)
			{
				retItem = new GridDataOfYotei();
				try
				{
					// Holds day numbers in the 1 (Monday) to 7 scheme used below; it is copied
					// before use.
					List<int> weekChk = setting.InvalidNoOfWeek.ToList();

					//>>>>>>>週の初めの日を取得
					DateTime dtStart = this.FirstDayOfThisWeek(syuanWeekList[setting.SelectedIndexOfWeekList].START_DATE);
					//<<<<<<<週の初めの日を取得

					retItem.KOUMOKU = toMid("行事\r\n予定", 5, 2);
					for (int i = 1; i <= 7; i++)
					{
						//>>>>>>>グリッドの列名をぶち込む
						string wkKeyNo = i.ToString();
						// Properties are set by name with a day suffix: on the third pass the
						// Wednesday fills BUTTON_3, YOTEI_DATE_3, NAIYO_3 and KYUJITU_FLG_3.
						DateTime curDate = dtStart.AddDays(i - 1); // 処理中の日付
						HolidayData holidayItem = holidayList.FirstOrDefault(q => q.HOLIDAY_DATE == curDate);
						// Each UserData element's YOTEI_DAT attribute goes through DateTime.Parse,
						// so a missing or unparseable attribute throws, and the SqlCeException
						// handler does not catch it.
						XElement cellEle = xelm.Elements("UserData").FirstOrDefault(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) == curDate);

						retItem.SetPropertyValue("BUTTON_" + wkKeyNo, "詳細入力");
						retItem.SetPropertyValue("YOTEI_DATE_" + wkKeyNo, curDate);
						retItem.SetPropertyValue("NAIYO_" + wkKeyNo,  holidayItem == null ? "" : holidayItem.HOLIDAY_NAME);
						// Defaults are set first: a listed holiday gives its name and a true flag,
						// otherwise the flag is true only on Saturday or Sunday. A matching XML
						// cell then overrides both, and its flag is true only for the text "1".
						retItem.SetPropertyValue("KYUJITU_FLG_" + wkKeyNo, holidayItem == null ? (curDate.DayOfWeek == DayOfWeek.Sunday || curDate.DayOfWeek == DayOfWeek.Saturday) : true);
						if (cellEle != null)
						{
							retItem.SetPropertyValue("NAIYO_" + wkKeyNo, cellEle.Attribute("NAIYO").Value);
							retItem.SetPropertyValue("KYUJITU_FLG_" + wkKeyNo, cellEle.Attribute("KYUJITU_FLG").Value == "1");
						}

						//日付けによっては非表示に対応
						bool chkWeek = weekChk.Contains(i);
						// Hidden days keep their date and flag and only their text is blanked.
						// Since this step runs last, it also clears holiday names and XML text.
						if (chkWeek)
						{
							retItem.SetPropertyValue("NAIYO_" + wkKeyNo, "");
						}

					}

				}
				catch (SqlCeException ex)
				{
					if (ex.NativeError == 25035)
					{
						if (Util.ShareLockAndThreadSleep(ref sqlceRetryCnt, ref sqlceSleepTime))
						{
							continue;
						}
						if (Util.RetryMessage())
						{
							continue;
						}
					}
				}
				break;
			}
			return retItem;
		}
	}
}
