/*
 * Exception carrying only a message, used by the update logic for its error texts.
 */
namespace jalteVo.Logic.Logics
{
    using System;

    /// <summary>
    /// 独自例外
    /// </summary>
    public class MyException : Exception
    {
        public MyException(string message)
            : base(message)
        {
        }
    }
}
