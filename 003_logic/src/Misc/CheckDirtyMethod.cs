namespace jalteVo.Logic.Misc
{
    /// <summary>
    /// パラメーターが何も返り値がないデリゲート
    /// </summary>
    public delegate void CheckDirtyMethod();
}
