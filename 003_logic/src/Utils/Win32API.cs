/*
 * Wraps native Windows and ZIP library functions in nested static classes, one per area: string
 * mapping through LCMapString, IME state and reverse conversion through imm32, the application
 * icon through SHGetFileInfo, OS version text, ZIP compression and extraction, plus raw
 * MessageBeep and BitBlt declarations. Native calls that fill a caller-sized buffer use two calls:
 * first they ask for the needed size with a zero length, then they allocate unmanaged memory, call
 * again, copy the result into a managed string and free the memory in a finally block. The IME
 * reverse conversion reuses the string wrappers and passes its result through the full-width
 * conversion. The ZIP wrappers share one static lock and turn any nonzero library return into an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using GrapeCity.ActiveReports;

namespace jalteVo.Logic.Utils
{
    /// <summary>
    /// Only the nested ZIP wrapper keeps state, its static lock object; everything else is
    /// stateless declarations and static helpers.
    /// </summary>
    public static class Win32API
    {
        #region 文字列関連

        /// <summary>
        /// 東アジアにおける絵文字等に対応した文字列の変換用クラス
        /// （東アジア以外も変換出来ます）
        /// </summary>
        public static class Strings
        {
            #region API宣言

            /// <summary>
            /// MapString関数の変換方法の指定用定数
            /// http://msdn.microsoft.com/ja-jp/library/dd318698.aspx　より
            /// </summary>
            [Flags]
            public enum LcMapStringMapFlag : uint
            {
                /// <summary>小文字に変換します。</summary>
                LCMAP_LOWERCASE = 0x00000100,
                /// <summary>大文字に変換します。</summary>
                LCMAP_UPPERCASE = 0x00000200,
                /// <summary>カタカナからひらがなに変換します。</summary>
                LCMAP_HIRAGANA = 0x00100000,
                /// <summary>ひらがなからカタカナに変換します。</summary>
                LCMAP_KATAKANA = 0x00200000,
                /// <summary>全角から半角に変換します。</summary>
                LCMAP_HALFWIDTH = 0x00400000,
                /// <summary>半角から全角に変換します。</summary>
                LCMAP_FULLWIDTH = 0x00800000,
            }

            /// <summary>
            /// 文字列の変換を行います。(専ら文字列の全半角変換に使用)
            /// http://msdn.microsoft.com/ja-jp/library/dd318698.aspx　より
            /// </summary>
            /// <param name="Locale">ロケール識別子。東アジア圏にターゲットを絞る場合は、LANG_JAPANESE のような LANG_ で始まる定数 または MAKELCID によってロケール識別子を返す、いずれかの値</param>
            /// <param name="dwMapFlags">必要な文字列の変換方法を指定します。 上記 LcMapStringMapFlag を参照。</param>
            /// <param name="lpSrcStr">変換する文字列へのポインタ</param>
            /// <param name="cchSrc">lpSrcStr に格納されている文字数</param>
            /// <param name="lpDestStr">変換後の文字列を受け取るバッファへのポインタ。cchDest=0 の場合、NULL でも可。</param>
            /// <param name="cchDest">lpDestStr の文字数。0 ならば必要なバッファサイズを返します。</param>
            /// <returns>変換された文字数</returns>
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            public static extern int LCMapString(uint Locale, LcMapStringMapFlag dwMapFlags,
                string lpSrcStr, int cchSrc, IntPtr lpDestStr, int cchDest);


            #endregion

            #region 公開メソッド

            /// <summary>
            /// 文字列のカタカナをひらがなに変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            /// <remarks>いわゆる「半カナ」と呼ばれる「ｳｨ」などの文字も「うぃ」と正確に変換する。</remarks>
            public static string ConvHiragana(string sourceString)
            {
                // All six public conversions delegate to innerLCMapString with a single flag, so
                // they share its result rules: an empty string whenever the size query returns
                // zero, allocation throws or the second call reports zero characters.
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_HIRAGANA);
            }

            /// <summary>
            /// 文字列のひらがなをカタカナに変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            public static string ConvKatakana(string sourceString)
            {
                // Both kana directions go through the same native mapping, so half-width katakana
                // input is also mapped as the remarks on ConvHiragana describe.
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_KATAKANA);
            }

            /// <summary>
            /// 文字列の全角文字を半角に変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            /// <remarks>いわゆる絵文字やその他の文字も正確に変換出来ます。
            /// （この絵文字のコードポイントを調べるサイトに私が絵文字を投稿した所
            /// 「半角に変換される」のプロパティが正しく表示されました。
            /// http://www.fileformat.info/info/unicode/char/1f47b/index.htm ）</remarks>
            public static string ConvHalfWidth(string sourceString)
            {
                // Width conversion applies to letters, digits, symbols and kana alike; for example
                // full-width "ＡＢ１" comes back as "AB1".
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_HALFWIDTH);
            }

            /// <summary>
            /// 文字列の半角文字を全角に変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            /// <remarks>いわゆる絵文字やその他の文字も正確に変換出来ます。</remarks>
            public static string ConvFullWidth(string sourceString)
            {
                // The reverse of ConvHalfWidth; half-width katakana such as "ｱ" becomes "ア".
                // GetReverseConversion passes its IME result through this method.
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_FULLWIDTH);
            }

            /// <summary>
            /// 文字列の大文字を小文字に変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            public static string ConvLowerCase(string sourceString)
            {
                // Case mapping here uses the OS table with locale 0 supplied by innerLCMapString,
                // not the culture of the current thread.
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_LOWERCASE);
            }

            /// <summary>
            /// 文字列の小文字を大文字に変換します。
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <returns>変換された文字列</returns>
            public static string ConvUpperCase(string sourceString)
            {
                // Same path as ConvLowerCase with the opposite flag.
                return innerLCMapString(sourceString, LcMapStringMapFlag.LCMAP_UPPERCASE);
            }

            #endregion

            #region 非公開メソッド

            /// <summary>
            /// 文字列変換のメイン処理(プライベート処理)
            /// </summary>
            /// <param name="sourceString">変換対象文字列</param>
            /// <param name="lcMapFlags">変換方法の指定用定数</param>
            /// <returns>変換された文字列</returns>
            private static string innerLCMapString(string sourceString, LcMapStringMapFlag lcMapFlags)
            {
                // Stays IntPtr.Zero until AllocHGlobal succeeds; the finally block relies on that
                // to free only memory that was actually allocated.
                IntPtr destTextPtr = IntPtr.Zero;		// 引渡変数用のポインタ
                // Returned unchanged on every failure path, so callers get an empty string and
                // never a null from this method.
                string destText = "";

                try
                {
                    //変換先のバッファの必要文字数を求める。
                    int wSize;
                    // Size query: cchSrc -1 makes the source be read up to its terminating null,
                    // and cchDest 0 means nothing is written. The return counts characters
                    // including that null, so "abc" gives 4.
                    wSize = LCMapString(0,									// ロケール識別子)
                        lcMapFlags,// 文字列の変換方法を指定します。
                        sourceString,// 変換対象文字列
                        -1,											// lpSrcStr に格納されている文字数 - 1ならすべて処理
                        destTextPtr,							// 変換後の文字列へのポインタ - この場合NULLでもよい
                        0);										// lpDestStr のバッファのサイズ - 必要バッファサイズを返す

                    // LCMapString returns 0 on failure, so a non-positive size skips allocation
                    // and leaves the empty result.
                    if (wSize > 0)
                    {
                        //メモリ確保
                        try
                        {
                            // Two bytes per UTF-16 character plus one; for wSize 4 that is 9
                            // bytes. The converted text is later read back with PtrToStringAuto,
                            // which stops at the first null character.
                            destTextPtr = Marshal.AllocHGlobal((wSize * 2) + 1);
                        }
                        catch
                        {
                            // An allocation failure is swallowed. The finally block still runs,
                            // finds the pointer zero and frees nothing.
                            return destText;
                        }

                        //文字列を変換
                        if (LCMapString(0,			// ロケール識別子)
                            lcMapFlags,			// 文字列の変換方法を指定します。
                            sourceString,		// 変換対象文字列
                            -1,				// lpSrcStr に格納されている文字数 - 1ならすべて処理
                            destTextPtr,			// 変換された文字列を受け取るバッファへのポインタ。
                            wSize + 1) > 0)		// lpDestStr のバッファのサイズ。0 を渡した場合は lpDestStr の文字数を返すので、このように戻り値を指定して下さい。
                        {
                            //変換達成
                            destText = Marshal.PtrToStringAuto(destTextPtr);
                        }
                    }
                }

                finally
                {
                    // Runs on every exit, including the early return inside the allocation catch,
                    // so the unmanaged buffer is released before the method returns.
                    if (destTextPtr != IntPtr.Zero) { Marshal.FreeHGlobal(destTextPtr); }
                }
                return destText;
            }


            #endregion
        }

        #endregion 文字列関連

        #region IME関連

        /// <summary>
        /// よく利用する入力システム(IME)の機能
        /// </summary>
        public static class IME
        {
            #region API宣言

            /// <summary>
            /// ImmGetConversionList関数の第6引数に指定可能な値
            /// </summary>
            [Flags]
            public enum ImmGetConversionListFlag : uint
            {
                /// <summary>宛先文字列は入力対象文字列を変換した候補のリスト、宛先文字列に格納される値は変換後の文字列を表す CANDIDATELIST 構造体へのポインタです。</summary>
                GCL_CONVERSION = 0x00000001,
                /// <summary>宛先文字列は入力対象文字列を逆変換して得た候補のリスト、宛先文字列に格納される値は逆変換後の文字列を表す CANDIDATELIST 構造体へのポインタです。</summary>
                GCL_REVERSECONVERSION = 0x00000002,
            }

            /// <summary>
            /// CANDIDATELIST構造体
            /// </summary>
            public struct CANDIDATELIST
            {
                /// <summary>
                /// Field order fixes the byte offsets that GetReverseConversion reads directly. Six
                /// 4-byte fields come first, so dwCount sits at offset 8 and the first dwOffset
                /// entry at offset 24.
                /// </summary>
                public uint dwSize;		// 本構造体のサイズ
                public uint dwStyle;	// 各パラメータが表す意味を示すスタイル
                public uint dwCount;	// 候補文字列の個数
                public uint dwSelection;	// 現在選択されている文字列のインデックス
                public uint dwPageStart;	// リストビューの現在表示されている 1 ページ目に対応するインデックス
                public uint dwPageSize;	// 1 ページ当りの表示可能最大文字列数
                                        // 実際には最大で 1024 個ある可変長のオフセットへのポインタだが固定長の配列で表わす。
                                        // 使用時は本パラメータをそのまま使用せず「構造体へのポインタ + 構造体のサイズ」の位置からオフセットとして読み込んで使うこと。
                [MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)]
                public uint[] dwOffset;	// 候補文字列の位置
            }

            /// <summary>
            /// GCS_* の定数指定による各項目のbit指定
            /// http://msdn.microsoft.com/ja-jp/library/dd317900.aspx
            /// </summary>
            [Flags]
            public enum ImmGetCompositionStringIndex : uint
            {
                /// <summary>
                /// Members are bit flags that can be ORed together; IsImeInput passes GCS_COMPSTR
                /// alone.
                /// </summary>
                GCS_COMPATTR = 0x0010,
                GCS_COMCLAUSE = 0x0020,
                GCS_COMPREADATTR = 0x0002,
                GCS_COMPREADCLAUSE = 0x0004,
                GCS_COMPREADSTR = 0x0001,
                GCS_COMPSTR = 0x0008,
                GCS_CURSORPOS = 0x0080,
                GCS_DELTASTART = 0x0100,
                GCS_RESULTCLAUSE = 0x1000,
                GCS_RESULTREADCLAUSE = 0x0400,
                GCS_RESULTREADSTR = 0x0200,
                GCS_RESULTSTR = 0x0800,
            }

            /// <summary>
            /// ウインドウメッセージの Hex Id - 変換状態
            /// </summary>
            public enum WM_IME : int
            {
                /// <summary>変換状態 - http://msdn.microsoft.com/ja-jp/library/dd374666.aspx</summary>
                COMPOSITION = 271,     // &H10F
            }

            /// <summary>
            /// 呼び出し先のウィンドウのハンドルを取得します。
            /// </summary>
            /// <param name="hWnd">Get the window handle from this window</param>
            /// <returns>ime input calling window; 0 is failed.</returns>
            [DllImport("imm32", CharSet = CharSet.Ansi)]
            public static extern uint ImmGetDefaultIMEWnd(uint hWnd);

            /// <summary>
            /// 呼び出し先のIMEコンテキストを取得します。
            /// http://msdn.microsoft.com/ja-jp/library/dd318565.aspx
            /// </summary>
            /// <param name="hWnd">Get the window handle from this window</param>
            /// <returns>IME Context; 0 is failed.</returns>
            [DllImport("imm32", CharSet = CharSet.Ansi)]
            public static extern uint ImmGetContext(uint hWnd);

            /// <summary>
            /// 現在のキーボードのレイアウトを取得する
            /// </summary>
            /// <param name="idThread">スレッド識別子。現在のスレッド用のキーボード レイアウトを取得するには 0 を指定</param>
            /// <returns>キーボード レイアウトのハンドル</returns>
            [DllImport("user32")]
            public static extern uint GetKeyboardLayout(uint idThread);

            /// <summary>
            /// IMEの状態を調べます。
            /// http://msdn.microsoft.com/ja-jp/library/dd318568.aspx
            /// </summary>
            /// <param name="hIMC">imm32.ImmGetContext() で取得する関数の引数</param>
            /// <returns>IMEの状態(0なら入力モードではない)</returns>
            [DllImport("imm32", CharSet = CharSet.Ansi)]
            public static extern uint ImmGetOpenStatus(uint hIMC);

            /// <summary>
            /// 入力対象文字列を変換した候補のリスト、又は、逆変換して得た候補のリストを取得
            /// </summary>
            /// <param name="hKL">キーボードのレイアウトのハンドル - 上記 imm32.GetKeyboardLayout 等で取得可能</param>
            /// <param name="hIMC">入力コンテキスト</param>
            /// <param name="lpsz">入力対象文字列</param>
            /// <param name="lpCandidateList">結果を受け取るバッファへのポインタ</param>
            /// <param name="dwBufLen">宛先文字列のバッファサイズ(バイト単位)。0 を指定すると取得するのに必要なサイズを返す。</param>
            /// <param name="uFlag">上記 ImmGetConversionListFlag 参照</param>
            /// <returns>引数 dwBufLen に 0 を指定された場合のみ、取得するために必要なサイズを返す。</returns>
            [DllImport("imm32", CharSet = CharSet.Unicode)]
            public static extern uint ImmGetConversionList(uint hKL, uint hIMC, string lpsz,
                IntPtr lpCandidateList, uint dwBufLen, ImmGetConversionListFlag uFlag);

            /// <summary>
            /// 文字列の変換を依頼する。
            /// 文字列の確定、もしくは変換途中の文字列を取得する
            /// ☆実装上、文字列取得の処理が追加で必要。
            /// http://msdn.microsoft.com/ja-jp/library/dd318583.aspx より
            /// </summary>
            /// <param name="hIMC">imm32.ImmGetContext() で取得する関数の引数</param>
            /// <param name="dwIndex">ImmGetCompositionStringIndex の 1 つ以上</param>
            /// <param name="lpBuf">結果文字列へのポインタ。</param>
            /// <param name="dwBufLen">結果文字列のバッファサイズ</param>
            [DllImport("Imm32")]
            public static extern uint ImmGetCompositionString(uint hIMC, ImmGetCompositionStringIndex dwIndex,
                IntPtr lpBuf, uint dwBufLen);

            /// <summary>
            /// hIMC で指定された入力コンテキストを解放する
            /// http://msdn.microsoft.com/ja-jp/library/dd318575.aspx
            /// </summary>
            /// <param name="hWnd">Get the window handle from this window</param>
            /// <param name="hIMC">imm32.ImmGetContext() で取得する関数の引数</param>
            /// <returns>失敗した場合は NULL。</returns>
            [DllImport("imm32", CharSet = CharSet.Ansi)]
            public static extern uint ImmReleaseContext(uint hWnd, uint hIMC);

            #endregion

            #region 公開メソッド

            /// <summary>
            /// 指定したコントロールがIME入力中かどうか
            /// </summary>
            /// <param name="c">確認するコントロール</param>
            /// <returns>IME入力中ならtrue、でなければfalse</returns>
            public static bool IsImeInput(global::System.Windows.Forms.Control c)
            {
                // A control without a native window has no input context, and reading Handle would
                // create one, so the check returns false before touching Handle.
                if (c.IsHandleCreated == false) { return false; }

                // hWnd and hImc start at zero so the finally block can tell whether a context was
                // obtained and which window to release it for.
                uint hWnd = 0;
                uint hImc = 0;

                try
                {
                    // The handle is narrowed to 32 bits to match the uint parameters of the imm32
                    // declarations above.
                    hWnd = (uint)c.Handle.ToInt64();

                    // A zero context is possible. The finally block releases only a nonzero one,
                    // pairing each obtained context with one ImmReleaseContext.
                    hImc = ImmGetContext(hWnd);	// IMEの入力コンテキストを取得

                    // With a null buffer and zero length, ImmGetCompositionString returns the byte
                    // size of the current composition string. Any nonzero size therefore means
                    // text is still being composed and has not yet been committed.
                    return ImmGetCompositionString(hImc,
                        ImmGetCompositionStringIndex.GCS_COMPSTR,
                        IntPtr.Zero, 0) != 0;

                }
                catch { return false; }
                finally
                {
                    // Runs after the return value has been computed, so the context is released
                    // even though the method returns from inside the try.
                    if (hImc != 0) { ImmReleaseContext(hWnd, hImc); }
                }
            }

            /// <summary>
            /// 文字列を逆変換(？)した結果の文字列を返す。
            /// </summary>
            /// <param name="sourceString">変換元文字列 sourceString</param>
            /// <returns>逆変換した結果文字列</returns>
            /// <remarks>例えば「博多」を入力したければ「ハカタ」を入力して「博多」と変換すれば良い。
            /// このメソッドに「博多」を引数にすると、「ハカタ」と返してくれる。</remarks>
            public static string GetReverseConversion(string sourceString)
            {
                // Both handles start at zero so the outer finally block releases a context only if
                // one was obtained.
                uint hWnd = 0;
                uint hIMC = 0;

                try
                {
                    // The context comes from the default IME window rather than from a control, so
                    // this method needs no form or control argument.
                    hWnd = ImmGetDefaultIMEWnd(0);
                    hIMC = ImmGetContext(hWnd);	// IMEの入力コンテキストを取得
                    // idThread 0 takes the keyboard layout of the calling thread, which selects
                    // the IME that performs the reverse conversion.
                    uint hKL = GetKeyboardLayout(0);
                    // A "!" is put in front of the input, and at the end Substring(1) drops one
                    // leading character, which the note there takes to be this prefix. For
                    // example, "博多" is sent as "!博多".
                    sourceString = "!" + sourceString;

                    // 取得する必要サイズを取得
                    uint dwSize;
                    // Doubles as the result buffer after allocation; until then it is the null
                    // buffer that makes the first call only report a size.
                    IntPtr lpCandidateList = IntPtr.Zero;
                    try
                    {
                        // With dwBufLen 0 the call writes nothing and returns the number of bytes
                        // the whole CANDIDATELIST block needs.
                        dwSize = ImmGetConversionList(hKL, hIMC, sourceString, lpCandidateList, 0, ImmGetConversionListFlag.GCL_REVERSECONVERSION);
                        // dwSize is unsigned, so this test fires only on zero. A zero size, or an
                        // exception from the query, ends the method with an empty string.
                        if (dwSize <= 0) { return ""; }
                    }
                    catch
                    {
                        return "";
                    }

                    // サイズ分をメモリ確保して結果を格納
                    IntPtr ptr = IntPtr.Zero;
                    // Receives a managed copy of the whole returned block so the candidate text
                    // can be sliced out by byte offset.
                    byte[] src = null;
                    try
                    {
                        // Allocates exactly the size reported by the first call and passes that
                        // size again so the IME can fill the list. The return of the second call
                        // replaces dwSize and bounds the final copy.
                        lpCandidateList = Marshal.AllocHGlobal((int)dwSize);
                        src = new byte[dwSize];

                        dwSize = ImmGetConversionList(hKL, hIMC, sourceString, lpCandidateList, dwSize, ImmGetConversionListFlag.GCL_REVERSECONVERSION);

                        // Reads dwCount at byte offset 8. With zero candidates the method skips
                        // the extraction and falls through to the final empty return.
                        int listCount = Marshal.ReadInt32(lpCandidateList, 8);

                        if (listCount > 0)
                        {
                            // CANDIDATELIST構造体から必要な情報だけを取り出す
                            int ofs = Marshal.ReadInt32(lpCandidateList, 24);
                            // ofs is read at offset 24, which is dwOffset[0]: the byte offset of
                            // the first candidate from the start of the block. Only that first
                            // candidate is used. The whole block is copied into src first, so the
                            // slice can start at ofs.
                            Marshal.Copy(lpCandidateList, src, 0, src.GetLength(0));
                            // The new buffer holds the bytes from ofs to dwSize; for example
                            // dwSize 64 and ofs 28 give a 36-byte buffer that starts with the
                            // first candidate.
                            ptr = Marshal.AllocHGlobal((int)(dwSize - ofs));
                            Marshal.Copy(src, ofs, ptr, (int)(dwSize - ofs));

                            // PtrToStringAuto stops at the null that ends the first candidate.
                            // After the leading character is dropped, ConvFullWidth widens the
                            // reading, so half-width kana from the IME come back full-width.
                            return Strings.ConvFullWidth(Marshal.PtrToStringAuto(ptr).Substring(1));	// 頭の!を削る
                        }
                    }
                    finally
                    {
                        // Both unmanaged blocks are freed on every path, including the return just
                        // above, because the returned string is already a managed copy by then.
                        if (lpCandidateList != IntPtr.Zero) { Marshal.FreeHGlobal(lpCandidateList); }
                        if (ptr != IntPtr.Zero) { Marshal.FreeHGlobal(ptr); }
                    }
                }
                finally
                {
                    // Releases the IME context after the buffers are gone, also on the early empty
                    // returns from the size query.
                    if (hIMC != 0) { ImmReleaseContext(hWnd, hIMC); }
                }

                // Reached when the IME returns a list with no candidates.
                return "";
            }

            #endregion
        }

        #endregion IME関連

        #region Shell32.dll関連

        /// <summary>
        /// Asks the shell for the icon shown for the running executable.
        /// </summary>
        public static class Shell
        {
            /// <summary>
            /// Mirrors the native SHFILEINFO layout. The display and type names are fixed inline
            /// buffers of 260 and 80 characters, so they count toward the Marshal.SizeOf value
            /// passed as cbSizeFileInfo.
            /// </summary>
            public struct SHFILEINFO
            {
                /// <summary>
                /// Receives the icon handle when SHGFI_ICON is requested; GetApplicationIcon wraps
                /// it with Icon.FromHandle.
                /// </summary>
                public IntPtr hIcon;
                public IntPtr iIcon;
                public uint dwAttributes;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string szDisplayName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
                public string szTypeName;
            }

            /// <summary>
            /// SHGFI_LARGEICON is zero, so the large icon is chosen whenever SHGFI_SMALLICON is not
            /// set. GetApplicationIcon passes SHGFI_ICON alone and therefore gets the large icon.
            /// </summary>
            [Flags]
            public enum SHGetFileInfoFlags : uint
            {
                SHGFI_LARGEICON = 0,
                SHGFI_SMALLICON = 0x000000001,
                SHGFI_ICON = 0x000000100,
            }

            [global::System.Runtime.InteropServices.DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
            public static extern IntPtr SHGetFileInfo(
                string pszPath,
                uint dwFileAttributes,
                ref SHFILEINFO psfi,
                uint cbSizeFileInfo,
                SHGetFileInfoFlags uFlags);

            public static Icon GetApplicationIcon()
            {
                var shinfo = new SHFILEINFO();
                // Marshal.SizeOf tells the shell how large the structure is. The path is the entry
                // assembly's file, so the icon belongs to the executable that started the process.
                var extractResult = SHGetFileInfo(global::System.Reflection.Assembly.GetEntryAssembly().Location, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGetFileInfoFlags.SHGFI_ICON);
                // A zero return means the shell could not supply the information, and the method
                // returns null instead of wrapping an unset handle.
                return extractResult != IntPtr.Zero ? Icon.FromHandle(shinfo.hIcon) : null;
            }
        }

        #endregion // Shell32.dll関連

        #region mscorlib.dll関連

        /// <summary>
        /// Builds a readable OS description from the version structure, using GetProductInfo for
        /// major version 6, and declares the window-menu functions.
        /// </summary>
        public static class System
        {
            /// <summary>
            /// Platform ID
            /// </summary>
            public enum PlatformId : uint
            {
                /// <summary>VER_PLATFORM_WIN32s</summary>
                VER_PLATFORM_WIN32s = 0,
                /// <summary>VER_PLATFORM_WIN32_WINDOWS</summary>
                VER_PLATFORM_WIN32_WINDOWS = 1,
                /// <summary>VER_PLATFORM_WIN32_NT</summary>
                VER_PLATFORM_WIN32_NT = 2,
            }

            /// <summary>
            /// Sequential layout keeps the fields in native order so GetVersionEx can fill them in
            /// place. The native side reads dwOSVersionInfoSize to decide how much of the structure
            /// to fill, which is why GetOsVersion sets it before each call.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct OSVERSIONINFOEX
            {
                // The OSVersionInfoSize field must be set to Marshal.SizeOf(T)
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;

                /// <summary>
                /// An inline 128-character buffer for the service pack text, appended verbatim as
                /// the last part of GetOsVersion's result.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                public string szCSDVersion;

                /// <summary>
                /// Passed to GetProductInfo as the service pack numbers in the major-version-6
                /// branch.
                /// </summary>
                public Int16 wServicePackMajor;
                public Int16 wServicePackMinor;
                /// <summary>
                /// Tested against SuiteMask bits to pick the edition suffix for versions 5.0, 5.1
                /// and 5.2.
                /// </summary>
                public Int16 wSuiteMask;

                public byte wProductType;
                public byte wReserved;
            }

            /// <summary>
            /// 	Specifies the edition of the operating system (OS) for Windows Server 2008, Windows
            ///     Server 2008 R2, Windows Home Server, Windows Vista, and Windows XP Professional
            ///     x64 Edition. This member can be one of the following values. 
            /// </summary>
            public enum ReturnedProductType : uint
            {
                /// <summary>
                /// Only these five product types get a named edition in GetOsVersion; any other
                /// value GetProductInfo returns yields " Unknown Edition".
                /// </summary>
                PRODUCT_BUSINESS = 6,
                PRODUCT_ENTERPRISE = 4,
                PRODUCT_HOME_BASIC = 2,
                PRODUCT_HOME_PREMIUM = 3,
                PRODUCT_ULTIMATE = 1,
                PRODUCT_UNDEFINED = 0
            }

            /// <summary>
            /// Backed by short so its values can be masked against the Int16 wSuiteMask without
            /// widening.
            /// </summary>
            [Flags]
            public enum SuiteMask : short
            {
                /// <summary>VER_SUITE_PERSONAL -  Windos XP Home Edition is installed.</summary>
                VER_SUITE_PERSONAL = 0x00000200,
                /// <summary>VER_SUITE_DATACENTER - Windows Server 2003, Datacenter Edition, or Windows 2000 Datacenter Server is installed.</summary>
                VER_SUITE_DATACENTER = 0x00000080,
                /// <summary>VER_SUITE_ENTERPRISE - Windows Server 2003, Enterprise Edition, or Windows 2000 Advanced Server is installed. Refer to the Remarks section for more information about this bit flag.</summary>
                VER_SUITE_ENTERPRISE = 0x00000002,
                /// <summary>VER_SUITE_BLADE - Windows Server 2003, Web Edition is installed.</summary>
                VER_SUITE_BLADE = 0x00000400,
            }

            /// <summary>
            /// MF_BYCOMMAND tells RemoveMenu that nPosition is a command identifier rather than a
            /// position.
            /// </summary>
            public enum REMOVEMENUFLAGS : uint
            {
                MF_BYCOMMAND = 0
            }

            /// <summary>
            /// SC_CLOSE is the command identifier of the Close item in a window menu.
            /// </summary>
            public enum SYSMENUITEM : uint
            {
                SC_CLOSE = 0xF060
            }


            /// <summary>
            /// Windows OSバージョン取得メソッド
            /// </summary>
            /// <returns>
            /// OSバージョン(文字列)
            ///  - 出力形式 <c>{OSバージョン} (Platform {OSプラットフォーム} Version {メジャーバージョン}.{マイナーバージョン} Build {ビルド番号}) {サービスパック名}</c>
            ///  - 特定SKU製品の場合 - <c> {SKU製品エデション名}</c>が付加される
            /// <list type="table">
            /// <listheader>
            /// <term>OSバージョン</term>
            /// <description>取得できる値</description>
            /// </listheader>
            /// <item>
            /// <term>メジャーバージョン</term>
            /// <description>OSのメジャーバージョンを返却</description>
            /// </item>
            /// <item>
            /// <term>マイナーバージョン</term>
            /// <description>OSのマイナーバージョンを返却</description></item>
            /// <item>
            /// <term>OSプラットフォーム</term>
            /// <description>OSのプラットフォームを返却(Win32Windows | Win32NT)</description></item>
            /// <item>
            /// <term>ビルド番号</term>
            /// <description>OSのビルド番号を返却</description></item>
            /// <item>
            /// <term>サービスパック名</term>
            /// <description>OSのサービスパック名を返却(例: "Service Pack1")</description></item>
            /// <item>
            /// <term>OSバージョン</term>
            /// <description>以下のいずれかのOS名(サービスパック情報(存在する場合)は除く - 上記参照)
            ///  - "Windows 95"
            ///  - "Windows 98"
            ///  - "Windows 98 Second Edition"
            ///  - "Windows Me"
            ///  - "Windows NT 4.0"
            ///  - "Windows 2000"
            ///  - "Windows XP"
            ///  - "Windows Server 2003"
            ///  - "Windows Vista"
            /// </description></item>
            /// <item>
            /// <term>{SKU製品エデション名}</term>
            /// <description>以下のいずれかのSKU製品エデション名(存在しない場合は空文字列) ※全てのバージョンではない
            ///  - "Datacenter Server"
            ///  - "Advanced Server"
            ///  - "Server"
            ///  - "Home Edition"
            ///  - "Professional"
            ///  - "Datacenter Edition"
            ///  - "Enterprise Edition"
            ///  - "Web Edition"
            ///  - "Standard Edition"
            ///  - "Ultimate Edition"
            ///  - "Home Basic Edition"
            ///  - "Home Premium Edition"
            ///  - "Enterprise Edition"
            ///  - "Ultimate Edition"
            ///  - "Business Edition"
            ///  - "Home Premium Edition"
            ///  - "Home Basic Edition"
            ///  - Windows Vista/2003にはこれ以外にも存在するみたいだが・・ とりあえずばっさり切り捨てました</description></item></list>
            /// </returns>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2101:SpecifyMarshalingForPInvokeStringArguments")]
            [DllImport("kernel32.dll", EntryPoint = "GetVersionExA")]
            public static extern int GetVersionEx(ref OSVERSIONINFOEX o);

            /// <summary>
            /// Returns the product type for the given OS and service pack version through the out
            /// parameter; GetOsVersion calls it only for major version 6.
            /// </summary>
            [DllImport("Kernel32.dll")]
            public static extern bool GetProductInfo(
             int dwOSMajorVersion,
             int dwOSMinorVersion,
             int dwSpMajorVersion,
             int dwSpMinorVersion,
             out UInt32 pdwReturnedProductType);

            /// <summary>
            /// With bRevert 0 this returns a handle to the window menu, which RemoveMenu can then
            /// change.
            /// </summary>
            [DllImport("USER32.DLL")]
            public static extern IntPtr GetSystemMenu(IntPtr hWnd, UInt32 bRevert);

            [DllImport("USER32.DLL")]
            public static extern UInt32 RemoveMenu(IntPtr hMenu, UInt32 nPosition,
                                                    UInt32 wFlags);

            public static string GetOsVersion()
            {
                OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
                // First attempt uses the larger size value. If that call reports failure (zero),
                // it is retried with 148, which the comment below ties to Windows 95.
                osVersionInfo.dwOSVersionInfoSize = 156;
                int result = GetVersionEx(ref osVersionInfo);

                // win95の場合リトライ
                if (result == 0)
                {
                    osVersionInfo.dwOSVersionInfoSize = 148;
                    GetVersionEx(ref osVersionInfo);
                }

                // These defaults survive whenever the platform id is neither 1 nor 2, as in a
                // zero-initialized structure.
                string strOsVersion = "Unknown Windows";
                string strOsPlatform = "Unknown Platform";

                // Written only by GetProductInfo in the major-version-6 branch.
                UInt32 returnedProductType = 0;
                // Platform id 1 is the Win32 Windows line and 2 the NT line; each branch sets the
                // platform text first and then narrows down the version.
                switch (osVersionInfo.dwPlatformId)
                {
                    case (int)PlatformId.VER_PLATFORM_WIN32_WINDOWS:
                        strOsPlatform = "Win32Windows";
                        // Only major version 4 is mapped in this line: minor 0, 10 and 90 give 95,
                        // 98 and Me, and other minors keep "Unknown Windows".
                        if (osVersionInfo.dwMajorVersion == 4)
                        {
                            switch (osVersionInfo.dwMinorVersion)
                            {
                                case 0:
                                    strOsVersion = "Windows 95";
                                    break;
                                case 10:
                                    // Second Edition is recognised by a service pack string of "A"
                                    // once spaces are removed, so " A " qualifies as well.
                                    if (osVersionInfo.szCSDVersion.Length > 0 && osVersionInfo.szCSDVersion.Replace(" ", "") == "A")
                                    {
                                        strOsVersion = "Windows 98 Second Edition";
                                    }
                                    else
                                    {
                                        strOsVersion = "Windows 98";
                                    }
                                    break;
                                case 90:
                                    strOsVersion = "Windows Me";
                                    break;
                            }
                        }
                        break;
                    case (int)PlatformId.VER_PLATFORM_WIN32_NT:
                        strOsPlatform = "Win32NT";
                        // NT line: major 4 gives NT 4.0, major 5 is split by minor version, and
                        // major 6 gets an edition from GetProductInfo. Any other major keeps
                        // "Unknown Windows" without an edition suffix.
                        if (osVersionInfo.dwMajorVersion == 4)
                        {
                            strOsVersion = "Windows NT 4.0";
                        }
                        else if (osVersionInfo.dwMajorVersion == 5)
                        {
                            switch (osVersionInfo.dwMinorVersion)
                            {
                                case 0:
                                    strOsVersion = "Windows 2000";

                                    // Datacenter is tested before Enterprise, so a mask with both
                                    // bits reports Datacenter Server; with neither bit, " Server"
                                    // is appended.
                                    if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_DATACENTER) == (short)SuiteMask.VER_SUITE_DATACENTER)
                                    {
                                        strOsVersion += " Datacenter Server";
                                    }
                                    else if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_ENTERPRISE) == (short)SuiteMask.VER_SUITE_ENTERPRISE)
                                    {
                                        strOsVersion += " Advanced Server";
                                    }
                                    else
                                    {
                                        strOsVersion += " Server";
                                    }
                                    break;
                                case 1:
                                    strOsVersion = "Windows XP";
                                    // Only the PERSONAL bit decides: any mask without it is
                                    // reported as Professional.
                                    if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_PERSONAL) == (short)SuiteMask.VER_SUITE_PERSONAL)
                                    {
                                        strOsVersion += " Home Edition";
                                    }
                                    else
                                    {
                                        strOsVersion += " Professional";
                                    }
                                    break;
                                case 2:
                                    // Same priority order as 5.0 with BLADE added last:
                                    // Datacenter, then Enterprise, then Web, otherwise Standard.
                                    strOsVersion = "Windows Server 2003";
                                    // Suite判別
                                    if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_DATACENTER) == (short)SuiteMask.VER_SUITE_DATACENTER)
                                    {
                                        strOsVersion += " Datacenter Edition";
                                    }
                                    else if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_ENTERPRISE) == (short)SuiteMask.VER_SUITE_ENTERPRISE)
                                    {
                                        strOsVersion += " Enterprise Edition";
                                    }
                                    else if ((osVersionInfo.wSuiteMask & (short)SuiteMask.VER_SUITE_BLADE) == (short)SuiteMask.VER_SUITE_BLADE)
                                    {
                                        strOsVersion += " Web Edition";
                                    }
                                    else
                                    {
                                        strOsVersion += " Standard Edition";
                                    }
                                    break;
                            }
                        }
                        else if (osVersionInfo.dwMajorVersion == 6)
                        {
                            // Only minor 0 is named. For other minors the text stays "Unknown
                            // Windows", but the edition lookup below still appends a suffix, for
                            // example "Unknown Windows Ultimate Edition".
                            switch (osVersionInfo.dwMinorVersion)
                            {
                                case 0:
                                    // Windows Vistaの場合
                                    strOsVersion = "Windows Vista";
                                    break;
                            }

                            // product infoを取得
                            returnedProductType = 0;
                            // The Int16 service pack fields widen implicitly to int. When
                            // GetProductInfo returns false, no edition suffix is appended at all.
                            if (GetProductInfo(osVersionInfo.dwMajorVersion,
                                osVersionInfo.dwMinorVersion, osVersionInfo.wServicePackMajor,
                                osVersionInfo.wServicePackMinor, out returnedProductType))
                            {
                                switch (returnedProductType)
                                {
                                    case (uint)ReturnedProductType.PRODUCT_ENTERPRISE:
                                        strOsVersion += " Enterprise Edition";
                                        break;
                                    case (uint)ReturnedProductType.PRODUCT_ULTIMATE:
                                        strOsVersion += " Ultimate Edition";
                                        break;
                                    case (uint)ReturnedProductType.PRODUCT_BUSINESS:
                                        strOsVersion += " Business Edition";
                                        break;
                                    case (uint)ReturnedProductType.PRODUCT_HOME_PREMIUM:
                                        strOsVersion += " Home Premium Edition";
                                        break;
                                    case (uint)ReturnedProductType.PRODUCT_HOME_BASIC:
                                        strOsVersion += " Home Basic Edition";
                                        break;
                                    default:
                                        strOsVersion += " Unknown Edition";
                                        break;
                                }
                            }
                        }
                        break;
                }

                // Example: platform 2, major 5, minor 1, build 2600, no PERSONAL bit and CSD
                // "Service Pack 3" give "Windows XP Professional (Platform Win32NT Version 5.1
                // Build 2600) Service Pack 3". An empty CSD string leaves a trailing space.
                return String.Format("{0} (Platform {1} Version {2}.{3} Build {4}) {5}",
                  strOsVersion, strOsPlatform,
                  osVersionInfo.dwMajorVersion,
                  osVersionInfo.dwMinorVersion,
                  osVersionInfo.dwBuildNumber,
                  osVersionInfo.szCSDVersion);
            }
        }

        #endregion // mscorlib.dll関連

        #region zip32j.dll関連

        /// <summary>
        /// ZIP圧縮 解凍
        /// </summary>
        public static class ZipLib
        {
            // lock object
            private static readonly object m_oLockObject = new object();


            [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            private static extern bool PostMessage(
                  IntPtr hWnd,          // 送信先ウィンドウのハンドル
                  uint Msg,             //    送信するメッセージ
                  IntPtr wParam,        //    メッセージの最初のパラメータ
                  IntPtr lParam         //    メッセージの 2 番目のパラメータ
            );

            [DllImport("user32.dll")]
            private static extern IntPtr FindWindow(
                string lpClassName, // クラス名
                string lpWindowName // ウィンドウ名
            );

            /// <summary>
            /// Zip and UnZip take the whole command as one string and write their text output into
            /// the StringBuilder, up to dwSize characters. Each caller passes a fresh builder of
            /// capacity 1024 and that Capacity.
            /// </summary>
            [DllImport("ZIP32J.DLL", CharSet = CharSet.Ansi)]
            private static extern int Zip(
                  IntPtr hwnd,
                  string szCmdLine,
                  global::System.Text.StringBuilder szOutput,
                  int dwSize
                  );
            [DllImport("UNZIP32.DLL", CharSet = CharSet.Ansi)]
            private static extern int UnZip(
                 IntPtr hwnd,
                 string szCmdLine,
                 global::System.Text.StringBuilder szOutput,
                 int dwSize
                 );



            /// <summary>
            /// ファイルをZIP形式で圧縮する
            /// </summary>
            /// <param name="aryFilePath">圧縮したいファイルパスを設定したリスト</param>
            /// <param name="sZipFilePath">ZIPファイルパス</param>
            public static void fnCompressFiles(List<string> aryFilePath, string sZipFilePath)
            {
                // Every public method locks the same static object, so calls into the two native
                // DLLs from different threads run one after another.
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder(1024);
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);

                    // The archive path comes first, then each input path in double quotes. For
                    // example, files C:\a\x.txt and C:\b\y.txt into C:\out.zip give -q -j
                    // "C:\out.zip" "C:\a\x.txt" "C:\b\y.txt".
                    buf.AppendFormat("-q -j \"{0}\"", sZipFilePath);
                    foreach (string p in aryFilePath)
                    {
                        buf.AppendFormat(" \"{0}\"", p);
                    }

                    string command = buf.ToString();

                    // No owner window is passed; the return code and the captured output go to
                    // fnCheckZipResult, which throws on anything but 0.
                    int r = Zip(IntPtr.Zero, command, sb, sb.Capacity);
                    fnCheckZipResult(r, sb);
                }
            }

            /// <summary>
            /// ファイルをZIP形式で圧縮する
            /// このメソッドはパスワード保護がかかる
            /// </summary>
            /// <param name="aryFilePath">圧縮したいファイルパスを設定したリスト</param>
            /// <param name="sZipFilePath">ZIPファイルパス</param>
            /// <param name="sPassword">解凍時に必要なパスワード</param>
            public static void fnCompressFilesWithPassword(List<string> aryFilePath, string sZipFilePath, string sPassword)
            {
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder(1024);
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);

                    // Same command as fnCompressFiles, with -P and the password inserted ahead of
                    // the archive path and not enclosed in quotes.
                    buf.AppendFormat("-q -j -P {0} \"{1}\"", sPassword, sZipFilePath);
                    foreach (string p in aryFilePath)
                    {
                        buf.AppendFormat(" \"{0}\"", p);
                    }

                    string command = buf.ToString();

                    int r = Zip(IntPtr.Zero, command, sb, sb.Capacity);
                    fnCheckZipResult(r, sb);
                }
            }

            /// <summary>
            /// フォルダをZIP形式で圧縮する
            /// </summary>
            /// <param name="sFolderPath">圧縮したいフォルダパス</param>
            /// <param name="sZipFilePath">ZIPファイルパス</param>
            public static void fnCompressFolder(string sFolderPath, string sZipFilePath)
            {
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);
                    try
                    {
                        // For folder C:\work\data and archive C:\out\a.zip the command is -r -q
                        // "C:\out\a.zip" "C:\work"\ "C:\work\data\*": the quoted parent followed
                        // by a backslash comes before the wildcard folder pattern.
                        // Directory.GetParent returns null for a root such as C:\, and reading
                        // FullName then throws before the DLL is called.
                        string command = string.Format(@"-r -q ""{0}"" ""{1}""\ ""{2}\*""",
                             sZipFilePath,
                             global::System.IO.Directory.GetParent(sFolderPath).FullName,
                             sFolderPath);
                        int r = Zip(IntPtr.Zero, command, sb, sb.Capacity);
                        fnCheckZipResult(r, sb);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            /// <summary>
            /// フォルダをZIP形式で圧縮する
            /// このメソッドはパスワード保護がかかる
            /// </summary>
            /// <param name="sFolderPath">圧縮したいフォルダパス</param>
            /// <param name="sZipFilePath">ZIPファイルパス</param>
            /// <param name="sPassword">解凍時に必要なパスワード</param>
            public static void fnCompressFolderWithPassword(string sFolderPath, string sZipFilePath, string sPassword)
            {
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);

                    // Same layout as fnCompressFolder, with -P and the unquoted password placed
                    // before the archive path; the same root-folder case throws here too.
                    string command = string.Format(@"-r -q -P {0} ""{1}"" ""{2}""\ ""{3}\*""",
                        sPassword,
                         sZipFilePath,
                         global::System.IO.Directory.GetParent(sFolderPath).FullName,
                         sFolderPath);

                    int r = Zip(IntPtr.Zero, command, sb, sb.Capacity);
                    fnCheckZipResult(r, sb);
                }
            }


            /// <summary>
            /// ZIPファイルを解凍する
            /// </summary>
            /// <param name="sZipFilePath">解凍したいZIP形式のファイルパス</param>
            /// <param name="sDustFolder">解凍先のフォルダパス</param>
            public static void fnExtract(string sZipFilePath, string sDustFolder)
            {
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);
                    // The destination is quoted with a trailing backslash, and *.* follows as the
                    // file pattern. For example C:\in.zip into C:\dest gives -x -o -q "C:\in.zip"
                    // "C:\dest\" *.*.
                    string command = string.Format("-x -o -q \"{0}\" \"{1}\\\" *.*", sZipFilePath, sDustFolder);
                    int r = UnZip(IntPtr.Zero, command, sb, sb.Capacity);
                    fnCheckZipResult(r, sb);
                }
            }

            /// <summary>
            /// パスワード付きZIPファイルを解凍する
            /// </summary>
            /// <param name="sZipFilePath">解凍したいZIP形式のファイルパス</param>
            /// <param name="sDustFolder">解凍先のフォルダパス</param>
            /// <param name="sPassword">解凍するためのパスワード</param>
            public static void fnExtractWithPassword(string sZipFilePath, string sDustFolder, string sPassword)
            {
                lock (m_oLockObject)
                {
                    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(1024);
                    // Same command as fnExtract, with -P and the password between the flags and
                    // the archive path.
                    string command = string.Format("-x -o -q -P {0} \"{1}\" \"{2}\\\" *.*", sPassword, sZipFilePath, sDustFolder);
                    int r = UnZip(IntPtr.Zero, command, sb, sb.Capacity);
                    fnCheckZipResult(r, sb);
                }
            }

            /// <summary>
            ///  圧縮・解凍の結果を捕捉する
            /// </summary>
            /// <param name="iZipRtn">結果エラーコード</param>
            /// <param name="sbZipOutputString">圧縮・解凍結果の文字列</param>
            private static void fnCheckZipResult(int iZipRtn, global::System.Text.StringBuilder sbZipOutputString)
            {
                //0の場合は正常終了
                if (iZipRtn == 0) return;

                // The message carries the numeric return code and whatever text the DLL wrote into
                // the output buffer, so callers see the library's own diagnostics.
                string stMessage = string.Format("ZIP圧縮/解凍処理に失敗:\nエラーコード={0}:\n{1}",
                    iZipRtn, sbZipOutputString);
                // The exception is the only failure signal; on success the ZIP methods return
                // nothing.
                throw new global::System.ApplicationException(stMessage);
            }

        }

        #endregion zip32j.dll関連

        #region user32.dll関連

        /// <summary>
        /// Declares MessageBeep with the standard sound types. MB_MINUS_ONE is 0xFFFFFFFF, which is
        /// -1 as a signed value and requests the simple beep.
        /// </summary>
        public static class Error
        {
            public enum MessageBeepType : uint
            {
                MB_OK =               0x00000000,
                MB_ICONHAND =         0x00000010,
                MB_ICONQUESTION =     0x00000020,
                MB_ICONEXCLAMATION =  0x00000030,
                MB_ICONASTERISK =     0x00000040,
                MB_MINUS_ONE =        0xFFFFFFFF
            }

            [DllImport("user32")]
            public static extern int MessageBeep(MessageBeepType nType);
        }

        #endregion // user32.dll関連

        #region gdi32

        #region 画像関連

        /// <summary>
        /// Exposes BitBlt and its raster-operation codes. Each member is one complete operation
        /// code: SRCCOPY copies the source unchanged, while BLACKNESS and WHITENESS fill the
        /// destination and ignore the source.
        /// </summary>
        public static class Graphics
        {
            [Flags]
            public enum BitBltRop : uint
            {
                BLACKNESS = 0x42,
                DSTINVERT = 0x550009,
                MERGECOPY = 0xC000CA,
                MERGEPAINT = 0xBB0226,
                NOTSRCCOPY = 0x330008,
                PATCOPY = 0xF00021,
                PATINVERT = 0x5A0049,
                PATPAINT = 0xFB0A09,
                SRCAND = 0x8800c6,
                SRCCOPY = 0xCC0020,
                SRCERASE = 0x440328,
                SRCINVERT = 0x660046,
                SRCPAINT = 0xEE0086,
                WHITENESS = 0xFF0062
            }

            /// <summary>
            /// Copies an nWidth by nHeight rectangle from hObjSource at (nXSrc, nYSrc) to hObject
            /// at (nXDest, nYDest), combining pixels as dwRop specifies. SetLastError lets callers
            /// read the failure code through Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
            public static extern long BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc, BitBltRop dwRop);
        }
        #endregion // 画像関連

        #endregion gdi32
    }
}
