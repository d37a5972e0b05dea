/*
 * Extension methods on string for slicing, validating, width and kana conversion, and vertical
 * text layout for reports. The slicing helpers (Left, Right, RemoveRev, SplitNum) handle a
 * negative length before touching the string. The kana, width and case conversions all go through
 * InnerLCMapString, which calls the Win32 LCMapString twice: once to size the output and once to
 * fill an unmanaged buffer. ParseHiragana widens its input through that same path, asks the IME
 * for a reverse conversion, and then passes the IME's answer through ToHiragana. The
 * vertical-layout, truncation and label helpers catch exceptions and return whatever they had
 * built so far.
 */
using jalteVo.Logic.Utils;
using static jalteVo.Logic.Utils.Win32API;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace jalteVo.Logic.Extensions
{
    /// <summary>
    /// String拡張メソッド
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 文字列が数値と見なせる場合は真
        /// </summary>
        /// <param name="source">文字列</param>
        /// <returns>真の場合は数値と見なせる</returns>
        public static bool IsNumeric(this string source)
        {
            // Parsing uses the current culture's number format, so inputs such as "1,000" or "1.5"
            // depend on it; null or empty input gives false.
            double result = 0;
            return double.TryParse(source, out result);
        }
        /// <summary>
        /// 文字列がファイル名として有効であるか否か
        /// </summary>
        /// <param name="source">文字列</param>
        /// <returns>真の場合は有効</returns>
        public static bool IsEffectiveFileName(this string source)
        {
            // Returns false at the first character of source that the platform forbids in file
            // names; an empty string passes.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                if (source.IndexOf(c) >= 0) return false;
            }

            return true;
        }

        /// <summary>
        /// valueの左部分を抜き出す
        /// </summary>
        /// <param name="source">値</param>
        /// <param name="length">取り出す長さ</param>
        /// <returns>左部分</returns>
        public static string Left(this string source, int length)
        {
            // null の場合は空文字
            if (source == null) return "";

            // 取り出す長さが指定されていない場合は空文字
            if (length < 0) return "";

            // A length at or beyond the string's length returns the string whole, so Left("abc",
            // 5) gives "abc" instead of throwing.
            if (source.Length <= length)
            {
                return source;
            }
            else
            {
                return source.Substring(0, length);
            }
        }

        /// <summary>
        /// valueの抜き出す長さで改行文字入れる
        /// </summary>
        /// <param name="source">値</param>
        /// <param name="length">取り出す長さ</param>
        /// <returns>改行あれ</returns>
        public static string SplitNum(this string source, int length)
        {
            // 取り出す長さが指定されていない場合は空文字
            if (length < 0) return "";

            // Unlike Left, there is no null check here, so source must be non-null.
            if (source.Length <= length)
            {
                return source;
            }
            else
            {
                // Builds the result in chunks of length characters, each followed by "\n", the
                // last one included. For example, "abcdefg" with length 3 gives "abc\ndef\ng\n",
                // because the conditional expression shortens the final chunk to the 1 remaining
                // character.
                string result = null;
                int i = 0;
                do
                {
                    result = result + source.Substring(i, source.Length < i + length ? source.Length - i : length) + "\n";
                    i = i + length;
                } while (source.Length > i);
                return result;
            }
        }

        /// <summary>
        /// valueの右部分を抜き出す
        /// </summary>
        /// <param name="source">値</param>
        /// <param name="length">取り出す長さ</param>
        /// <returns>右部分</returns>
        public static string Right(this string source, int length)
        {
            // 取り出す長さが指定されていない場合は空文字
            if (length < 0) return "";

            // For example, Right("abcdef", 2) takes Substring(4, 2), which is "ef"; a length of at
            // least the string's length returns the string whole.
            if (source.Length <= length)
            {
                return source;
            }
            else
            {
                return source.Substring(source.Length - length, length);
            }
        }

        /// <summary>
        /// 文字列の右部分を削除する
        /// </summary>
        /// <param name="source">文字列</param>
        /// <param name="length">削除する長さ</param>
        /// <returns>左部分の文字列</returns>
        public static string RemoveRev(this string source, int length)
        {
            // 削除する長さが指定されていない場合は引数の文字列のまま返す
            if (length < 0) return source;

            // 削除する長さが文字列以上の場合は空文字
            if (source.Length <= length)
            {
                // For example, RemoveRev("abc", 3) gives "" here.
                return "";
            }

            // For example, RemoveRev("abcdef", 2) calls Remove(4) and gives "abcd".
            return source.Remove(source.Length - length);
        }

        /// <summary>
        /// 数字以外は切る
        /// </summary>
        /// <param name="source">数字以外で構成されている文字列</param>
        /// <returns>数字の文字列</returns>
        public static string TrimString(this string source)
        {
            // Walks the copy and removes each non-digit. The index advances only on a digit,
            // because Remove shifts the next character into position i. For example, "a1-2"
            // becomes "12". char.IsDigit also accepts other Unicode decimal digits, such as
            // full-width ones.
            string str = string.Copy(source);
            int i = 0;
            while (i < str.Length)
            {
                if (char.IsDigit(str[i]))
                {
                    i++;
                }
                else
                {
                    str = str.Remove(i, 1);
                }
            }

            return str;
        }

        /// <summary>
        /// Unicodeの文字列をUTF8変換する
        /// </summary>
        /// <param name="source">Unicode文字列</param>
        /// <returns>UTF8文字列</returns>
        public static string ConvertUnicodeToUtf8(this string source)
        {
            // Converts the UTF-16 bytes to UTF-8 bytes and then decodes those back into an
            // ordinary .NET string.
            return Encoding.UTF8.GetString(Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(source)));
        }

        /// <summary>
        /// 文字列を漢字に変換を試みます。
        /// </summary>
        /// <param name="source">文字列(ひらがな)</param>
        /// <returns>漢字へ変換した文字列</returns>
        /// <remarks>IMEのForm2を使用</remarks>
        public static string ParseHiragana(this string source)
        {
            // The handles and pointers start at zero so that the finally block can tell which
            // resources were obtained and release only those.
            uint hImc = 0;
            uint hIme = 0;
            uint hKeyboard = 0;
            IntPtr buffPtr = IntPtr.Zero;
            IntPtr convKbnPtr = IntPtr.Zero;
            string result = null;
            try
            {
                // IMEのウィンドウハンドル
                hIme = IME.ImmGetDefaultIMEWnd(0);
                // 入力コンテキスト
                hImc = IME.ImmGetContext(hIme);
                // キーボードの識別子
                hKeyboard = IME.GetKeyboardLayout(0);

                // 先頭に何か記号を入れておく。
                // こうしないと、逆変換の結果の先頭が「ゃ」とかそういう文字の時に挙動がおかしくなることがあるようだ
                source = "！" + source;

                // The input, including the prepended symbol, is converted to full width before it
                // is sent to the IME.
                source = ToFullWidth(source);

                // 読みの候補リストの取得（バッファサイズは一旦0で問い合わせ呼出）
                uint buffSize = IME.ImmGetConversionList(hKeyboard, hImc, source,
                        buffPtr, 0, IME.ImmGetConversionListFlag.GCL_REVERSECONVERSION);

                // The first call, made with a zero buffer size, returns the number of bytes the
                // candidate list needs. A zero here means there is no list, and result stays null.
                if (buffSize > 0)
                {
                    // バッファを確保
                    buffPtr = Marshal.AllocHGlobal((int)buffSize);
                    // This managed array mirrors the unmanaged buffer byte for byte; the candidate
                    // text is sliced out of it below.
                    byte[] buff = new byte[buffSize];

                    // 読みの候補リストの取得（確保したバッファサイズで呼出）
                    buffSize = IME.ImmGetConversionList(hKeyboard, hImc, source,
                        buffPtr, buffSize, IME.ImmGetConversionListFlag.GCL_REVERSECONVERSION);

                    // もし読みの候補が1件以上あれば（読みに復元出来たら)
                    int CCOUNT = Marshal.ReadInt32(buffPtr, 8);
                    // The buffer holds a CANDIDATELIST structure: offset 8 is the candidate count,
                    // and offset 24 is the byte offset of the first candidate string, measured
                    // from the start of the list.
                    if (CCOUNT > 0)
                    {
                        int offset = Marshal.ReadInt32(buffPtr, 24);
                        Marshal.Copy(buffPtr, buff, 0, buff.GetLength(0));
                        // Only the first candidate is used. The bytes from its offset to the end
                        // of the list are copied into a new unmanaged block, so that
                        // PtrToStringAuto reads from the start of that candidate up to its
                        // terminator.
                        convKbnPtr = Marshal.AllocHGlobal((int)(buffSize - offset));

                        Marshal.Copy(buff, offset, convKbnPtr, (int)(buffSize - offset));
                        result = Marshal.PtrToStringAuto(convKbnPtr);
                        // Substring(1) drops the leading character that comes from the prepended
                        // symbol, and the rest is normalized to full-width hiragana.
                        result = result.Substring(1).ToHiragana();
                    }

                }

            }
            finally
            {
                // Both unmanaged blocks and the input context are released even when one of the
                // calls throws.
                if (buffPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(buffPtr);
                }
                if (convKbnPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(convKbnPtr);
                }
                // 上記で取得したコンテキストを開放
                if (hImc != 0)
                {
                    IME.ImmReleaseContext(hIme, hImc);
                }
            }
            // Returns null when the IME reports no buffer size or no candidates.
            return result;
        }

        /// <summary>
        /// 文字列を平仮名(ひらがな)にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>ひらがな化された文字列</returns>
        public static string ToHiragana(this string source)
        {
            // Combining the hiragana flag with the full-width flag means half-width katakana in
            // the input also ends up as full-width hiragana.
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_HIRAGANA | Strings.LcMapStringMapFlag.LCMAP_FULLWIDTH);
        }

        /// <summary>
        /// 文字列を片仮名(カタカナ)にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>カタカナ化された文字列</returns>
        public static string ToFullKatakana(this string source)
        {
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_KATAKANA | Strings.LcMapStringMapFlag.LCMAP_FULLWIDTH);
        }

        /// <summary>
        /// 文字列を半角カタカナにする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>半角カタカナ化された文字列</returns>
        public static string ToHalfKatakana(this string source)
        {
            // Half-width output is paired with katakana because LCMapString provides half-width
            // forms only for katakana, not for hiragana.
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_KATAKANA | Strings.LcMapStringMapFlag.LCMAP_HALFWIDTH);
        }

        /// <summary>
        /// 文字列を全角にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>全角化された文字列</returns>
        public static string ToFullWidth(this string source)
        {
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_FULLWIDTH);
        }

        /// <summary>
        /// 文字列を半角にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>半角化された文字列</returns>
        public static string ToHalfWidth(this string source)
        {
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_HALFWIDTH);
        }

        /// <summary>
        /// 文字列を小文字にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>小文字化された文字列</returns>
        public static string ToLowerCase(this string source)
        {
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_LOWERCASE);
        }

        /// <summary>
        /// 文字列を大文字にする
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <returns>大文字化された文字列</returns>
        public static string ToUpperCase(this string source)
        {
            return InnerLCMapString(
                source,
                Strings.LcMapStringMapFlag.LCMAP_UPPERCASE);
        }

        /// <summary>
        /// 文字列の変換を Win32API をたたいて行う。
        /// </summary>
        /// <param name="source">変換する文字列</param>
        /// <param name="dwMapFlags">変換オプション</param>
        /// <returns>変換された文字列</returns>
        private static string InnerLCMapString(string source, Strings.LcMapStringMapFlag dwMapFlags)
        {
            // Both calls pass -1 as the source length, so the string is treated as null-terminated
            // and the returned count includes the terminator.
            IntPtr lpDestStr = IntPtr.Zero;
            string result = null;
            int cchDest = 0;

            // 変換後の文字列を格納するに必要なサイズを取得する
            cchDest = Strings.LCMapString(0, dwMapFlags, source, -1, lpDestStr, 0);

            // A returned size of zero means the sizing call failed; the method then returns null
            // without allocating anything.
            if (cchDest > 0)
            {
                try
                {
                    // 出力用のメモリを確保
                    lpDestStr = Marshal.AllocHGlobal(cchDest * 2 + 1);

                    // 文字列の変換を行う
                    if (Strings.LCMapString(
                        0,
                        dwMapFlags,
                        source,
                        -1,
                        lpDestStr,
                        cchDest + 1) > 0)
                    {
                        // 戻り値用の変数に格納する
                        result = Marshal.PtrToStringAuto(lpDestStr);
                    }
                }
                finally
                {
                    // 確保したメモリの解除
                    if (lpDestStr != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(lpDestStr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 1ずつずらした文字列を作成
        /// </summary>
        /// <param name="source">文字列</param>
        /// <returns>縦書き文字列</returns>
        public static string VerticalWrite(this string source)
        {
            // Enumerates text elements rather than chars, so a surrogate pair, or a base character
            // with its combining marks, stays together on one line.
            TextElementEnumerator mozi = System.Globalization.StringInfo.GetTextElementEnumerator(source);
            StringBuilder str = new StringBuilder();
            try{
                while (true){
                    if (!mozi.MoveNext()) break;
                    str.Append(mozi.Current);
                    str.Append("\r\n");
                }
                // After the characters are stacked, long-vowel marks and full-width hyphens are
                // replaced with a vertical bar so that they run along the column.
                str.Replace("ー", "｜");
                str.Replace("－", "｜");
            }catch{
            }
            return str.ToString();
        }

       /// <summary>
       /// 縦書き：１行の文字列を整形
       /// </summary>
       /// <param name="source">文字列</param>
       /// <param name="line">１行の表示数</param>
       /// <returns>整形された縦書き文字列</returns>
       public static string VerticalWriteMulti(this string source, int line, int length)
        {
           string str = null;
            try{
                string[]LineText = new string[line];
                if(source != null){
                    // 文字数にたりないはスペースを入れる
                    if(source.Length <= line * length){
                        // Padding with full-width spaces keeps every Substring below in range when
                        // the input is shorter than the grid.
                        source = source.PadRight(line * length + 2, '　');
                    }
                    // 文字数チェック
                    for (int i = 0; i < line; i++){
                        LineText[i] = source.Substring(i*length,length);
                    }
                    // ２行の処理
                    for (int i = 0; i < length; i++){
                        for (int j = line - 1; j >= 0; j--){
                            str += LineText[j][i];
                        }
                        str += "\r\n";
                    }
                    str = str.Replace("ー", "｜");
                    str = str.Replace("－", "｜");
                }
            }catch {
            }
            // Returns null when source is null.
            return str;
        }

        /// <summary>
        /// 文書トランケート
        /// </summary>
        /// <param name="source">文書</param>
        /// <param name="length">制限の長さ</param>
        /// <returns>整形した文書</returns>
        public static string TruncateText(this string source, int length){
            // Newlines are removed before the length check. Text longer than length is then cut to
            // length characters and "..." is appended, so "abcdef" with length 4 gives "abcd...".
            // Null input becomes "".
            try{
                source = source ?? "";
                source = source.Replace("\n", "");
                source = length < source.Length? source.Substring(0, length)+"..." : source;
            }catch {
            }
            return source;
        }

        /// <summary>
        /// 時間名表示方法(家庭学習帳票)
        /// </summary>
        /// <param name="source">コード</param>
        /// <returns>時間名</returns>
        public static string ToJigenNameOfHome(this string source)
        {
            // Each known code maps to a label that ends in a full-width colon, and shorter names
            // are padded with full-width spaces so the labels line up. Any other value, null
            // included, is returned unchanged.
            try{
                switch (source){
                        case "朝の時間":
                            source = "朝の時間：";
                        break;
                        case "1":
                            source = "１時限目：";
                        break;
                        case "2":
                            source = "２時限目：";
                        break;
                        case "3":
                            source = "３時限目：";
                        break;
                        case "4":
                            source = "４時限目：";
                        break;
                        case "5":
                            source = "５時限目：";
                        break;
                        case "6":
                            source = "６時限目：";
                        break;
                        case "その他":
                            source = "その他　：";
                        break;
                        case "帯時間":
                            source = "帯時間　：";
                        break;
                    }
            }catch {
            }
            return source;
        }
    }
}
