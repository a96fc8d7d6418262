namespace RcDesigner
{
    /// <summary>
    /// 通り芯・補助線のレイヤ名
    /// </summary>
    public enum LayerEnum
    {
        /// <summary>通り芯</summary>
        BaseLine,
        /// <summary>補助線</summary>
        SubLine
    }
}
