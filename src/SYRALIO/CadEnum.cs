namespace SYRALIO
{
    /// <summary>
    /// 出力先のCAD
    /// </summary>
    public enum CadEnum
    {
        Jww,
        AutoCad,
        DynaCad
    }
}
