/*
 * Extension methods on any object that work through reflection: they copy same-named properties
 * between two objects of one type, read or write a single property by name, call a method by name,
 * make a recursive deep copy, and test for null or DBNull. CopyFromObject and SetPropertyValue
 * swallow every exception raised while assigning. The "Direct" variants let reflection exceptions
 * reach the caller. GetPropertyValue and InvokeMethod return null when the member is not found.
 * DeepCopy and DeepCopyItem call each other to walk arrays, property values and IList elements.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using System.Linq;
using System.Reflection.Emit;
using System.Linq.Expressions;

namespace jalteVo.Logic.Extensions
{
    /// <summary>
    /// Objectクラスの拡張メソッド
    /// </summary>
    public static class ObjectExtensions
    {
        #region プロパティ情報アクセスのための拡張メソッド
        /// <summary>
        /// 指定されたオブジェクトのプロパティ情報を取得し、指定されたオブジェクトの同名の情報を代入する
        /// リフレクション使用のため若干低速
        /// </summary>
        /// <param name="obj">変更対象のオブジェクト</param>
        /// <param name="source">値取得元のオブジェクト</param>
        /// <param name="ignoreMembers">除外メンバ</param>
        public static void CopyFromObject(this Object obj, Object source, string[] ignoreMembers)
        {
            // The runtime types must match exactly, so a source whose type derives from obj's type
            // makes this return without copying anything.
            if (!obj.GetType().Equals(source.GetType()))
            {
                return;
            }

            // A null exclusion list means nothing is excluded; the empty array lets the Any check
            // below run without a null test.
            if(ignoreMembers == null)
            {
                ignoreMembers = new string[] { };
            }
            // Only the public properties of obj's runtime type are visited.
            foreach (PropertyInfo pi in obj.GetType().GetProperties())
            {
                try
                {
                    // Only properties with both a getter and a setter are copied, and names are
                    // compared case-sensitively with the exclusion list.
                    if (pi.CanWrite && pi.CanRead &&
                        !ignoreMembers.Any(q => q == pi.Name))
                    {

                        // The value is assigned as-is, so reference-type properties end up sharing
                        // one instance between obj and source. A failure here skips only this
                        // property; the loop goes on with the rest.
                        pi.SetValue(obj, pi.GetValue(source, null), null);
                    }
                }
                catch
                {
                    // 例外が発生しても無視
                }
            }
        }

        /// <summary>
        /// 指定されたオブジェクトのプロパティ情報を取得し、指定されたオブジェクトへ代入を行う
        /// リフレクション使用のため若干低速
        /// </summary>
        /// <param name="obj">代入先のオブジェクト</param>
        /// <param name="propertyName">代入するプロパティ名</param>
        /// <param name="propertyValue">代入する値</param>
        public static void SetPropertyValue(this Object obj, string propertyName, Object propertyValue)
        {
            PropertyInfo sourceInfo;
            //指定オブジェクトのメンバ情報取得
            sourceInfo = obj.GetType().GetProperty(propertyName);
            // A missing property is a silent no-op, just as a failed assignment inside the try is.
            if (sourceInfo == null)
            {
                //取得できなければ、何もしない
                return;
            }
            
            try
            {
                //オブジェクトへ値を代入する
                if (propertyValue != null)
                {
                    // Only int or short values are converted, by formatting them with ToString and
                    // parsing the text back into the property's type. Any other value type is
                    // assigned unchanged.
                    if (propertyValue.GetType().Equals(typeof(int)) ||
                        propertyValue.GetType().Equals(typeof(short)))
                    {
                        if(sourceInfo.PropertyType.Equals(typeof(short)) ||
                            sourceInfo.PropertyType.Equals(typeof(short?)))
                        {
                            // For example, the int 42 becomes "42" and then short 42, so the
                            // setter gets the exact type it expects.
                            sourceInfo.SetValue(obj, short.Parse(propertyValue.ToString()), null);
                        }
                        else if (sourceInfo.PropertyType.Equals(typeof(int?)) ||
                            sourceInfo.PropertyType.Equals(typeof(int)))
                        {
                            sourceInfo.SetValue(obj, int.Parse(propertyValue.ToString()), null);
                        }
                        else if(sourceInfo.PropertyType.Equals(typeof(byte)) ||
                            sourceInfo.PropertyType.Equals(typeof(byte?)))
                        {
                            // A value outside 0 to 255, such as 300, makes byte.Parse throw; the
                            // catch below swallows it and the property keeps its old value.
                            sourceInfo.SetValue(obj, byte.Parse(propertyValue.ToString()), null);
                        }
                        else
                        {
                            // An int or short going to a property of another type, such as long,
                            // is passed unconverted; if SetValue rejects it, the catch swallows
                            // that.
                            sourceInfo.SetValue(obj, propertyValue, null);
                        }
                    }
                    else
                    {
                        sourceInfo.SetValue(obj, propertyValue, null);
                    }
                }
                else
                {
                    // A null value is passed straight to the setter; any failure is ignored like
                    // the others.
                    sourceInfo.SetValue(obj, propertyValue, null);
                }
            }
            catch
            {
                //例外が発生しても無視
            }
        }

        /// <summary>
        /// 直接オブジェクトから値を代入する
        /// リフレクション使用なので低速
        /// </summary>
        /// <param name="obj">代入先のオブジェクト</param>
        /// <param name="propertyName">代入するプロパティ名</param>
        /// <param name="propertyValue">代入する値</param>
        public static void SetPropertyValueDirect(this Object obj, string propertyName, Object propertyValue)
        {
            // 値を代入
            obj.GetType().
                InvokeMember(
                    propertyName,
                    BindingFlags.SetProperty,
                    null,
                    obj,
                    new Object[] { propertyValue });
        }
        /// <summary>
        /// 指定されたオブジェクトのプロパティ情報を取得し、指定されたオブジェクトから値を取得する
        /// リフレクション使用のため若干低速
        /// </summary>
        /// <param name="obj">値の取得を行うオブジェクト</param>
        /// <param name="propertyName">値を取得するプロパティ名</param>
        public static Object GetPropertyValue(this Object obj, string propertyName)
        {
            PropertyInfo sourceInfo;
            //指定オブジェクトのプロパティ情報取得
            sourceInfo = obj.GetType().GetProperty(propertyName);
            // A null result means either that no such public property exists or that its value is
            // null; callers cannot tell these apart. An exception thrown by the getter is not
            // caught here.
            if (sourceInfo != null)
            {
                return sourceInfo.GetValue(obj, null);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 直接オブジェクトから値を取得する
        /// リフレクション使用なので低速
        /// </summary>
        /// <param name="obj">値の取得を行うオブジェクト</param>
        /// <param name="propertyName">値を取得するプロパティ名</param>
        /// <returns>取得した値</returns>
        public static Object GetPropertyValueDirect(this Object obj, string propertyName)
        {
            // Unlike GetPropertyValue, a missing member surfaces as an exception instead of null.
            return obj.GetType().
                InvokeMember(
                    propertyName,
                    BindingFlags.GetProperty,
                    null,
                    obj,
                    null);
        }

        /// <summary>
        /// 指定メソッドの実行を行う
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="param">引数</param>
        /// <returns>戻り値</returns>
        public static Object InvokeMethod(this Object obj, string methodName, Object[] param)
        {
            //メソッドを取得し実行
            MethodInfo mi = obj.GetType().GetMethod(methodName);
            // A missing method yields null, which looks the same as a method that returned null.
            // The param array must fit the method's parameters, or Invoke throws.
            if (mi != null)
            {
                return mi.Invoke(obj, param);
            }
            return null;
        }
        /// <summary>
        /// 指定メソッドの実行を行う
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="param">引数</param>
        /// <returns>戻り値</returns>
        public static Object InvokeMethodDirect(this Object obj, string methodName, Object[] param)
        {
            //直接実行
            return obj.GetType().InvokeMember(
                methodName,
                BindingFlags.InvokeMethod,
                null,
                obj,
                param
                );

        }

        
        /// <summary>
        /// オブジェクトをディープコピーする
        /// </summary>
        /// <typeparam name="T">対象型</typeparam>
        /// <param name="target">ディープコピー対象オブジェクト</param>
        /// <returns>ディープコピーされた対象型のオブジェクト</returns>
        public static T DeepCopy<T>(this T target)
        {
            // The copy is built from the compile-time type T, while DeepCopyItem uses each nested
            // value's runtime type.
            Type argType = typeof(T);

            return (T)DeepCopy(target, argType);
        }


        /// <summary>
        /// Object型のDeepCopy
        /// </summary>
        /// <param name="target">コピー対象オブジェクト</param>
        /// <param name="t">型</param>
        /// <returns>コピーされたオブジェクト</returns>
        public static object DeepCopy(this object target,Type t)
        {
            // 配列は要素ごとにコピーする
            if (t.IsArray)
            {
                Array source = (Array)target;
                // A new array with the same element type and length is filled element by element.
                // For example, an int[3] becomes a new int[3], and nested arrays are copied
                // recursively through DeepCopyItem.
                Array copyArray = Array.CreateInstance(t.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copyArray.SetValue(DeepCopyItem(source.GetValue(i)), i);
                }
                return copyArray;
            }

            // 引数なしのコンストラクタがない型は、コンストラクタを呼ばずに作成する
            object result = t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : FormatterServices.GetUninitializedObject(t);

            // Only public properties are copied. State held only in fields keeps whatever the
            // constructor, or the uninitialized allocation, left in the new object.
            var properties = t.GetProperties();

            foreach (var propertyInfo in properties)
            {
                // Indexers such as a list's Item property are skipped, because they need
                // arguments; list contents are copied separately after this loop.
                if (propertyInfo.CanRead && propertyInfo.CanWrite && propertyInfo.GetIndexParameters().Length == 0)
                {
                    var type = propertyInfo.PropertyType;

                    // Value types, structs included, are copied by value. A struct's own
                    // reference-type members are still shared with the original.
                    if (type.IsValueType || type == typeof(string))
                    {
                        var value = propertyInfo.GetValue(target, null);
                        propertyInfo.SetValue(result, value, null);
                    }
                    else if (type.IsClass || type.IsInterface)
                    {

                        var value = propertyInfo.GetValue(target, null);
                        // Reference-type values are copied recursively using their runtime type.
                        var copyValue = DeepCopyItem(value);

                        propertyInfo.SetValue(result, copyValue, null);
                    }
                    else
                    {
                        // A property type that is neither a value type, a class nor an interface
                        // stops the whole copy with an exception.
                        throw new Exception();
                    }
                }
            }

            // リストは要素もコピーする
            if (target is IList)
            {
                // The copy starts empty after parameterless construction, so adding each copied
                // element rebuilds the list. For a List<string> {"a","b"}, the writable Capacity
                // property has already been copied above, and Add then appends "a" and "b".
                foreach (var item in (IList)target)
                {
                    ((IList)result).Add(DeepCopyItem(item));
                }
            }

            return result;
        }

        /// <summary>
        /// 配列・リストの要素やプロパティの値のDeepCopy（値型と文字列はそのまま）
        /// </summary>
        /// <param name="item">コピー対象の値</param>
        /// <returns>コピーされた値</returns>
        private static object DeepCopyItem(object item)
        {
            // Null, strings and value types are returned unchanged; every other value goes back
            // through DeepCopy with its own runtime type.
            return item == null || item is string || item.GetType().IsValueType ? item : DeepCopy(item, item.GetType());
        }

        /// <summary>
        /// DBNullまたはNullを判定する
        /// </summary>
        /// <param name="target">判定対象</param>
        /// <returns>DBNullまたはNullの判定結果</returns>
        public static bool IsNullValue(this object target)
        {
            bool isNullValue = false;
            
            // object.Equals accepts a null target without throwing, and compares against the
            // single DBNull.Value instance.
            if (object.Equals(target, System.DBNull.Value))
            {
                //DBNullのインスタンスの場合
                isNullValue = true;
            }
            else if (target == null)
            {
                //Nullのインスタンスの場合
                isNullValue = true;
            }

            // Only null or DBNull give true; an empty string or zero gives false.
            return isNullValue;
        }

        /// <summary>
        /// 文字列にDBNull、Nullを変換する
        /// </summary>
        /// <param name="target">判定対象</param>
        /// <param name="nullToEmpty">DBNullまたはNullを空白文字に変換する</param>
        /// <returns>文字列(若しくは空白文字かNullを返す</returns>
        public static string ToNullOrString(this object target, bool nullToEmpty = false)
        {
            string result;

            // Null and DBNull are handled alike: nullToEmpty decides between "" and null.
            if (object.Equals(target, System.DBNull.Value))
            {
                //DBNullのインスタンスの場合
                result = nullToEmpty ? "" : null;
            }
            else if (target == null)
            {
                //Nullのインスタンスの場合
                result = nullToEmpty ? "" : null;
            }
            else
            {
                // Any other value becomes its ToString text, so 5 becomes "5".
                result = target.ToString();
            }

            return result;
        }
        #endregion

    }
}
